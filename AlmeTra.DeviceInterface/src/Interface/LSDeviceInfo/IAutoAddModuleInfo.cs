namespace AlmeTra.DeviceInterface.Interface.LSDeviceInfo
{
    /// <summary>
    /// 自动添加从站设备信息
    /// </summary>
    public interface IAutoAddModuleInfo
    {
        /// <summary>
        /// 从站ID
        /// </summary>
        string SlaveID { get; }

        /// <summary>
        /// 从站支持的模块信息集合
        /// </summary>
        IAutoAddModuleSlaveInfo[] SlaveModuleInfo { get; }
    }

    /// <summary>
    /// 自动添加的从站设备信息
    /// </summary>
    public interface IAutoAddModuleSlaveInfo
    {
        /// <summary>
        /// 设备类型（模块类型固定为0，解码器和其他为2）
        /// </summary>
        int DevType { get; }

        /// <summary>
        /// 从站ID
        /// </summary>
        string DevID { get; }

        /// <summary>
        /// 设备版本
        /// </summary>
        string DevVersion { get; }

        /// <summary>
        /// 模块拓扑结构
        /// </summary>
        string DevInterFace { get; }

        /// <summary>
        /// 模块类型
        /// </summary>
        int ModuleType { get; }
    }
}
