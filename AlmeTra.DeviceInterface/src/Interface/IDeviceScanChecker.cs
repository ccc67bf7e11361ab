namespace AlmeTra.DeviceInterface.Interface
{
    /// <summary>
    /// Lets a device veto the scan command.
    /// </summary>
    public interface IDeviceScanChecker
    {
        /// <summary>
        /// 描述能否使用扫描
        /// </summary>
        /// <returns></returns>
        bool CanScan();
    }
}
