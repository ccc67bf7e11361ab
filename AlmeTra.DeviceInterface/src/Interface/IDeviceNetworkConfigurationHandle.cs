/*
 * Exposes one settable flag about adding the local bus by click.
 */
namespace AlmeTra.DeviceInterface.Interface
{
    public interface IDeviceNetworkConfigurationHandle
    {
        /// <summary>
        /// 是否选中本地总线
        /// </summary>
        bool AddLocalBusByClickMark { get; set; }
    }

}
