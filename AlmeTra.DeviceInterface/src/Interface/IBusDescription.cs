using _3S.CoDeSys.DeviceObject;
using AlmeTra.DeviceInterface.Public;

namespace AlmeTra.DeviceInterface.Interface
{
    /// <summary>
    /// Describes one bus connection: which bus, which physical port, and which device.
    /// </summary>
    public interface IBusDescription
    {
        /// <summary>
        /// 运动总线类型
        /// </summary>
        DevBusType BusType { get; set; }
        /// <summary>
        /// 硬件连接接口
        /// </summary>
        CommunicationPortType ElectricInterfaceType { get; set; }
        /// <summary>
        /// 设备标识符
        /// </summary>
        IDevInfoIdentification DevIdentification { get; set; }
        
        /// <summary>
        /// 当前的通讯模式
        /// </summary>
        CommunicationMode CurrentCommMode { get; set; }

        /// <summary>
        /// 是否支持主站从站切换
        /// </summary>
        bool SupportMasterSlave { get; set; }
        /// <summary>
        /// 是否在组态界面显示硬件连接
        /// </summary>
        bool ShowNetwork { get; set; }
        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        IBusDescription ObjectClone();
    }
}
