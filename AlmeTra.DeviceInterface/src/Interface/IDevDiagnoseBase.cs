namespace AlmeTra.DeviceInterface.Interface
{
    /// <summary>
    /// DiagnoseThreadStart starts a background thread. ReleaseResource is the matching teardown and
    /// should follow it.
    /// </summary>
    public interface IDevDiagnoseBase
    {
        /// <summary>
        /// 启动诊断线程
        /// </summary>
        void DiagnoseThreadStart();

        /// <summary>
        /// 释放资源
        /// </summary>
        void ReleaseResource();
    }
}
