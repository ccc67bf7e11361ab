using _3S.CoDeSys.Core.Device;
using _3S.CoDeSys.DeviceObject;
using AlmeTra.DeviceInterface.Interface;

namespace AlmeTra.DeviceInterface
{
    /// <summary>
    /// Factory registered in the component model and reached through AppHandle.DevInfoSlaveFile.
    /// </summary>
    public interface IDevInfoSlaveFileParserFactory
    {
        /// <summary>
        /// Returns a parser over the device description data. The methods below come in two forms:
        /// those taking a device model name, and parameterless ones that answer for the parser's
        /// default device.
        /// </summary>
        IDevInfoSlaveFileParser CreateDeviceTreeParser();
    }
    /// <summary>
    /// Many "support" queries return a string or an int instead of a bool. Callers must read the
    /// value as the description file defines it, not just as present or absent.
    /// </summary>
    public interface IDevInfoSlaveFileParser: IDevInfoSlaveFileParserBase
    {
        /// <summary>
        /// 根据设备型号 从设备信息XML中读取设备的样式图片
        /// </summary>
        /// <param name="deviceName"></param>
        /// <param name="guid">设备guid</param>
        /// <returns></returns>
        string GetDevicePictureName2(string strDevName);
        /// <summary>
        /// 根据设备型号 从设备信息XML中读取设备支持的最大IO数
        /// </summary>
        /// <param name="deviceName"></param>
        /// <returns></returns>
        int GetMaxIONumber(string sDevModel);

        /// <summary>
        /// 根据设备型号 从设备信息XML中读取设备支持以太网轴的最大值
        /// </summary>
        /// <param name="deviceName"></param>
        /// <returns></returns>
        int GetMaxEtherCATAxisNumber(string sDevModel);

        /// <summary>
        /// 根据设备型号 从设备信息XML中读取设备类型
        /// </summary>
        /// <param name="deviceName"></param>
        /// <returns></returns>
        string GetDevType(string sDevModel);

        /// <summary>
        /// 根据从站型号集 和 主站版本 从设备信息XML中计算出轴个数
        /// </summary>
        /// <param name="addSlaveInfos"></param>
        /// <param name="identification"></param>
        /// <returns></returns>
        int GetAddAxisNum(IAddAxisSlaveInfo[] addSlaveInfos, IDeviceIdentification identification);
        /// <summary>
        /// 读取设备是否支持背板总线
        /// </summary>
        /// <param name="deviceName"></param>
        /// <param name="guid">设备guid</param>
        /// <returns></returns>
        bool GetDevSupportLocalBus(string sDevModel);


        /// <summary>
        /// 读取设备是否支持CanOpen
        /// </summary>
        /// <param name="deviceName"></param>
        /// <returns></returns>
        int GetDevSupportCanOpenBus(string sDevModel);
        /// <summary>
        /// 读取设备是否支持ETHERCAT
        /// </summary>
        /// <param name="deviceName"></param>
        /// <returns></returns>
        string GetDevSupportEtherCatBus(string sDevModel);
        /// <summary>
        /// 读取设备是否支持ETHERCAT第2主站（eni file特定用户使用)
        /// </summary>
        /// <param name="deviceName"></param>
        /// <returns></returns>
        string GetDevSupportEtherCatBus2(string sDevModel);
        /// <summary>
        /// 读取设备是否支持RS232
        /// </summary>
        /// <param name="deviceName"></param>
        /// <returns></returns>
        string GetDevSupportRS232(string sDevModel);
        /// <summary>
        /// 读取设备是否支持RS485通讯口1
        /// </summary>
        /// <param name="deviceName"></param>
        /// <returns></returns>
        string GetDevSupportRS485(string sDevModel);
        /// <summary>
        /// 读取设备是否支持RS485通讯口2
        /// </summary>
        /// <param name="deviceName"></param>
        /// <returns></returns>
        string GetDevSupportRS485_2(string sDevModel);
        /// <summary>
        /// 读取设备是否支持RS485通讯口3
        /// </summary>
        /// <param name="deviceName"></param>
        /// <returns></returns>
        string GetDevSupportRS485_3(string sDevModel);
        /// <summary>
        /// 读取设备的子网掩码
        /// </summary>
        /// <param name="sDevModel"></param>
        /// <returns></returns>
        string GetDevNetMask(string sDevModel);
        /// <summary>
        /// 读取以太网设备是否支持MODBUS输入过滤
        /// </summary>
        /// <param name="deviceName"></param>
        /// <returns></returns>
        bool GetDevSupportTCPModbus(string sDevModel);

        /// <summary>
        /// 读取设备是否支持从站EthernetIP
        /// </summary>
        /// <param name="deviceName"></param>
        /// <returns></returns>
        bool GetDevSupportEIP(string sDevModel);
        /// <summary>
        /// 读取设备是否支持主站EthernetIP
        /// </summary>
        /// <param name="deviceName"></param>
        /// <returns></returns>
        bool GetDevSupportEIP2(string sDevModel);

        /// <summary>
        /// 读取设备是否支持设备诊断
        /// </summary>
        /// <param name="deviceName"></param>
        /// <returns></returns>
        bool GetDevSupportDeviceDiagnosis(string sDevModel);
        /// <summary>
        /// 读取设备是否支持网络组态
        /// </summary>
        /// <param name="deviceName"></param>
        /// <returns></returns>
        bool GetDevSupportNetworkCfg(string sDevModel);
        /// <summary>
        /// 读取设备是否支持伺服扩展功能码
        /// </summary>
        /// <param name="deviceName"></param>
        /// <returns></returns>
        bool GetDevSupportServoFunCode(string sDevModel);
        /// <summary>
        /// 读取以太网设备是从XML还是从EniFile中获取变量。如果为真，从XML源获取所有IO点，为假从EniFile扫描
        /// </summary>
        /// <param name="deviceName"></param>
        /// <returns></returns>
        bool GetDevSupportEthercatAxis1027Cfg(string sDevModel);

        /// <summary>
        /// 获取设备支持本地总线方式,0 普通。 1 PLC
        /// </summary>
        /// <param name="deviceName"></param>
        /// <returns></returns>
        int GetDevSupportLocalBusType(string sDevModel);


        /// <summary>
        /// 读取设备是否支持启用编译限制
        /// </summary>
        /// <param name="deviceName"></param>
        /// <returns></returns>
        bool GetDevSupportCompileLimitEnable(string sDevModel);

        /// <summary>
        /// 读取设备是否支持设备信息设置
        /// </summary>
        /// <param name="deviceName"></param>
        /// <returns></returns>
        bool GetDevSupportDeviceInfoAndSetting(string sDevModel);

        /// <summary>
        /// 读取设备是否支持设备右键菜单设置
        /// </summary>
        /// <param name="deviceName"></param>
        /// <returns></returns>
        bool GetDevSupportContextMenuEnable(string sDevModel);
		
		/// <summary>
        /// 读取主站设备版本信息
        /// </summary>
        /// <param name="sDeviceName"></param>
        /// <param name="iType"></param>
        /// <param name="sID"></param>
        /// <param name="sVersion"></param>
        /// <returns></returns>
        bool GetMasterDeviceInfo(string sDeviceName, ref int iType, ref string sID, ref string sVersion);

        /// <summary>
        /// 是否支持可编程
        /// </summary>
        /// <param name="sDevModel"></param>
        /// <returns></returns>
        bool GetDevSupportLSPlugins(string sDevModel);

        /// <summary>
        /// Returns the slave entries that add axes. GetAddAxisNum uses the same shape, counting
        /// with AddCount per SlaveID.
        /// </summary>
        IAddAxisSlaveInfo[] GetAddAxisSlaveInfo();

        /// <summary>
        /// 获取默认设备名称
        /// </summary>
        /// <returns></returns>
        string GetDeviceName();
        /// <summary>  /////////在导出代码中有引用
        /// 读取IO支持最大数
        /// </summary>
        /// <param name="deviceName"></param>
        /// <returns></returns>
        int GetMaxIONumber();

        /// <summary>
        /// 读取设备最大EtherCAT轴数
        /// </summary>
        /// <param name="deviceName"></param>
        /// <returns></returns>
        int GetMaxEtherCATAxisNumber();

        /// <summary>
        /// 读取设备是否支持背板总线
        /// </summary>
        /// <param name="deviceName"></param>
        /// <returns></returns>
        bool GetDevSupportLocalBus();


        /// <summary>
        /// 读取设备是否支持CanOpen
        /// </summary>
        /// <param name="deviceName"></param>
        /// <returns></returns>
        int GetDevSupportCanOpen();
        /// <summary>
        /// 读取设备是否支持ETHERCAT
        /// </summary>
        /// <param name="deviceName"></param>
        /// <returns></returns>
        string GetDevSupportEtherCatBus();

        /// <summary>
        /// 读取设备是否支持ETHERCAT第2主站（eni file特定用户使用)
        /// </summary>
        /// <param name="deviceName"></param>
        /// <returns></returns>
        string GetDevSupportEtherCatBus2();

        /// <summary>
        /// 获取PLC类型
        /// </summary>
        /// <param name="deviceName"></param>
        /// <returns></returns>
        string[] GetPLCDeviceType();


        /// <summary>
        /// 是否支持可编程
        /// </summary>
        /// <param name="deviceName"></param>
        /// <returns></returns>
        bool GetDevSupportLSPlugins();

        /// <summary>
        /// 读取设备版本信息
        /// </summary>
        /// <param name="sDeviceName"></param>
        /// <param name="iType"></param>
        /// <param name="sID"></param>
        /// <param name="sVersion"></param>
        /// <returns></returns>
        bool GetMasterDeviceInfo(ref int iType, ref string sID, ref string sVersion);

        /// <summary>
        /// 读取M曲线触发点类型,不同的设备工具软件支持不同的触发类型，可通过修改xml文件来设定工具软件支持的类型
        /// </summary>
        /// <returns></returns>
        string GetSupportMTrgType();
        /// <summary>
        /// 获取设备组态是否支持TwinCat主站
        /// </summary>
        /// <returns></returns>
        bool GetSupportEtherCATMaster();

        /// <summary>
        /// 读取M曲线触发点类型,不同的设备工具软件支持不同的触发类型，可通过修改xml文件来设定工具软件支持的类型
        /// </summary>
        /// <returns></returns>
        int GetSupportMTrgTypeEx(string sDevModel);

        /// <summary>
        /// 获取设备组态是否支持TwinCat主站
        /// </summary>
        /// <returns></returns>
        bool GetSupportEtherCATMasterEx(string sDevModel);

        /// <summary>
        /// 是否支持可编程
        /// </summary>
        /// <param name="sDevModel"></param>
        /// <returns></returns>
        bool GetDevSupportLSPluginsEx(string sDevModel);


        /// <summary>
        /// 读取设备是否支持RS232
        /// </summary>
        /// <param name="deviceName"></param>
        /// <returns></returns>
        string GetDevSupportRS232();
        /// <summary>
        /// 读取设备是否支持RS485通讯口1
        /// </summary>
        /// <param name="deviceName"></param>
        /// <returns></returns>
        string GetDevSupportRS485();
        /// <summary>
        /// 读取设备是否支持RS485通讯口2
        /// </summary>
        /// <param name="deviceName"></param>
        /// <returns></returns>
        string GetDevSupportRS485_2();
        /// <summary>
        /// 读取设备是否支持RS485通讯口3
        /// </summary>
        /// <param name="deviceName"></param>
        /// <returns></returns>
        string GetDevSupportRS485_3();
        /// <summary>
        /// 读取以太网设备是否支持MODBUS输入过滤
        /// </summary>
        /// <param name="deviceName"></param>
        /// <returns></returns>
        bool GetDevSupportTCPModbus();

        /// <summary>
        /// 读取设备是否支持从站EthernetIP
        /// </summary>
        /// <param name="deviceName"></param>
        /// <returns></returns>
        bool GetDevSupportEIP();

        /// <summary>
        /// 读取设备是否支持主站EthernetIP
        /// </summary>
        /// <param name="deviceName"></param>
        /// <returns></returns>
        bool GetDevSupportEIP2();

        /// <summary>
        /// 读取设备是否支持设备诊断
        /// </summary>
        /// <param name="deviceName"></param>
        /// <returns></returns>
        bool GetDevSupportDeviceDiagnosis();
        /// <summary>
        /// 读取设备是否支持网络组态
        /// </summary>
        /// <param name="deviceName"></param>
        /// <returns></returns>
        bool GetDevSupportNetworkCfg();
        /// <summary>
        /// 读取设备是否支持伺服扩展功能码
        /// </summary>
        /// <param name="deviceName"></param>
        /// <returns></returns>
        bool GetDevSupportServoFunCode();
        /// <summary>
        /// 读取以太网设备是从XML还是从EniFile中获取变量。如果为真，从XML源获取所有IO点，为假从EniFile扫描
        /// </summary>
        /// <param name="deviceName"></param>
        /// <returns></returns>
        bool GetDevSupportEthercatAxis1027Cfg();
        /// <summary>
        /// 读取设备是否支持启用编译限制
        /// </summary>
        /// <param name="deviceName"></param>
        /// <returns></returns>
        bool GetDevSupportCompileLimitEnable();

        /// <summary>
        /// 读取设备是否支持设备信息设置
        /// </summary>
        /// <param name="deviceName"></param>
        /// <returns></returns>
        bool GetDevSupportDeviceInfoAndSetting();

        /// <summary>
        /// 读取设备是否支持设备右键菜单设置
        /// </summary>
        /// <param name="deviceName"></param>
        /// <returns></returns>
        bool GetDevSupportContextMenuEnable();

        /// <summary>
        /// 根据设备型号获取设备组态菜单的接口*设备名称
        /// </summary>
        /// <param name="devicename"></param>
        /// <returns></returns>
        IDevInfoIdentification GetDeviceIdentification(string devicename);

        /// <summary>
        /// The result is untyped, so callers must cast it to the type the implementation returns
        /// for that ID.
        /// </summary>
        object GetDeviceInfosById(string id);

        /// <summary>
        /// Maximum persistent data for the model, in the unit the device description uses.
        /// </summary>
        int GetMaxPersistent(string sDevModel);
        /// <summary>
        /// The persistent mode is an integer code defined by the device description.
        /// </summary>
        int GetPersistentMode(string sDevModel);
        /// <summary>
        /// Raw persistent-area information as a string from the description file.
        /// </summary>
        string GetPersistentInfo(string sDevModel);

        /// <summary>
        /// EtherNet/IP adapter and scanner support is returned as a string value, the same way as
        /// the other bus queries.
        /// </summary>
        string GetDevSupportEthernetIPAdapter(string sDevModel);
        string GetDevSupportEthernetIPScanner(string sDevModel);

        /// <summary>
        /// Description string of the backplane devices for the given model.
        /// </summary>
        string GetDevSupportLocalBusDeviceInfo(string sDevModel);
    }
}
