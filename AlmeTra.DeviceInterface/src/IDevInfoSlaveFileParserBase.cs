using _3S.CoDeSys.DeviceObject;
using AlmeTra.DeviceInterface.Interface;

namespace AlmeTra.DeviceInterface
{
    /// <summary>
    /// Queries shared by every parser variant, mainly identifying the generic servo axis slave.
    /// </summary>
    public interface IDevInfoSlaveFileParserBase
	{
        /// <summary>
        /// 获取伺服的设备ID
        /// </summary>
        /// <returns></returns>
        IDevInfoIdentification GetSlaveGenericAxisIdentification();
        /// <summary>
        /// 与上一个方法不同的是，必须从PLC中获取Soem主站的xml版本号，而PLCconfig文件中，是没有Soem主站的版本信息的
        /// </summary>
        /// <returns></returns>
        IDevInfoIdentification GetSlaveGenericAxisIdentification(string sEtherCATMasterVersion);

        /// <summary>
        /// 根据设备型号 从设备信息XML中读取设备的样式图片RXEC-S5-P-32-40-N
        /// </summary>
        /// <param name="deviceName"></param>
        /// <returns></returns>
        string GetDevicePictureName(string strDevName);



    }

}
