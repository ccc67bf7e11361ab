namespace AlmeTra.DeviceInterface.Interface
{
    /// <summary>
    /// Pairs creating and removing compile event handlers. Each create should be matched by a
    /// remove so handlers are not registered twice.
    /// </summary>
    public interface  ICompileInterface
    {
        /// <summary>
        /// 创建编译事件
        /// </summary>
        void CreatCompileEvent();

        /// <summary>
        /// 移除编译事件
        /// </summary>
        void RemoveCompileEvent();
    }
}
