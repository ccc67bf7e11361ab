namespace AlmeTra.DeviceInterface.Interface.LSDeviceInfo
{
    /// <summary>
    /// 从站设备信息文件解析接口
    /// </summary>
    public interface IDevInfoSlaveFileParser2 : IDevInfoSlaveFileParser
    {
        /// <summary>
        /// 获取自动添加的从站设备信息
        /// </summary>
        IAutoAddModuleInfo[] GetAutoAddSlaveModuleInfo();

        /// <summary>
        /// 从从站设备信息文件获取从站设备支持的扩展卡A名称
        /// </summary>
        /// <param name="sDevModel">当前从站设备的型号</param>
        /// <returns>扩展卡A名称</returns>
        string GetDevSupportDBExternCardA(string sDevModel);

        /// <summary>
        /// 从从站设备信息文件获取从站设备支持的扩展卡B名称
        /// </summary>
        /// <param name="sDevModel">当前从站设备的型号</param>
        /// <returns>扩展卡B名称</returns>
        string GetDevSupportDBExternCardB(string sDevModel);

        /// <summary>
        /// 从从站设备信息文件获取从站设备支持的COM名称
        /// </summary>
        /// <param name="sDevModel">当前从站设备的型号</param>
        /// <returns>COM名称</returns>
        string GetDevSupportSerialPort(string sDevModel);

        /// <summary>
        /// 从从站设备信息文件获取从站设备支持的COM名称
        /// </summary>
        /// <param name="sDevModel">当前从站设备的型号</param>
        /// <returns>COM名称</returns>
        string GetDevSupportCOMPort(string sDevModel);

        /// <summary>
        /// 是否支持多于3个的Modbus-TCP从站模块
        /// </summary>
        /// <param name="sDevModel">模块型号</param>
        /// <returns>解析值</returns>
        string GetDevSupportMutilModbusTCPSlave(string sDevModel);
    }
}
