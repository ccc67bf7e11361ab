/*
 * Declares fault states for watched device values and a settable handler property through which
 * value changes are reported.
 */
namespace AlmeTra.Device.Watch
{
    public enum FaultType
    {
        None,
        Information,
        Error,
        Offline,
    }

    public delegate void DeviceWatchValueChangedHandler(WatchValueChangedArgs args);
    public interface IDeviceWatchData
    {
        DeviceWatchValueChangedHandler OnWatchValueChanged{get;set;}
    }
}
