namespace AlmeTra.DeviceInterface.Interface
{
    /// <summary>
    /// Custom context menus are created and removed as a pair; RemoveContextMenuDesigner should
    /// undo CreatContextMenuDesigner.
    /// </summary>
    public interface IContextMenuDesigner
    {
        /// <summary>
        /// 创建自定义菜单
        /// </summary>
        void CreatContextMenuDesigner();

        /// <summary>
        /// 移除自定义菜单
        /// </summary>
        void RemoveContextMenuDesigner();
    }
}
