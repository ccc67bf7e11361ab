/*
 * The same layout as the network GUIDs and interface, applied to the local-bus IO-module plug-in.
 * Two fixed GUIDs identify its external interface and its device tree view factory, and
 * ILocalBusConfiguration provides the configuration IObject, a disposal flag and refresh calls for
 * the backplane form and its tree.
 */
using _3S.CoDeSys.Core.Objects;
using System;

namespace AlmeTra.DeviceInterface.Interface
{
    public static class LocalBusGuids
    {
        /// <summary>
        /// IOmodule插件对外接口
        /// </summary>
        [System.ComponentModel.Description("IOmodule插件对外接口 Guid")]
        public static Guid ILocalBusConfigurationGuid
        {
            get
            {
                // Parsed anew on each read, like the other GUID properties.
                return new Guid("{5c3d9dc4-59db-4f00-8375-b7f4794649bc}");
            }
        }
        /// <summary>
        /// 设备树窗口Factory Guid
        /// </summary>
        [System.ComponentModel.Description("设备树窗口Factory Guid")]
        public static Guid DeviceTreeViewFactoryGuid
        {
            get
            {
                // Differs from NetworkGuids.DeviceTreeViewFactoryGuid, although both carry the
                // same description text.
                return new Guid("{11627c26-d8aa-486b-80fa-bee112dc4ac1}");
            }
        }
    }

    /// <summary>
    /// Mirrors IDeviceNetworkConfiguration, though its disposal flag is named NeedsDispose.
    /// </summary>
    public interface ILocalBusConfiguration
    {
        /// <summary>
        /// 获取设备组态界面Object对象
        /// </summary>
        /// <returns>Object对象</returns>
        [System.ComponentModel.Description("获取设备组态界面Object对象")]
        IObject GetLocalBusConfigurationObject();

        /// <summary>
        /// 指示设备组态界面是否需要释放
        /// </summary>
        [System.ComponentModel.Description("指示设备组态界面是否需要释放")]
        bool NeedsDispose { get; set; }

        /// <summary>
        /// 刷新背板界面
        /// </summary>
        [System.ComponentModel.Description("刷新背板界面")]
        void RefreshLocalBusForm();

        /// <summary>
        /// 刷新背板设备树界面
        /// </summary>
        [System.ComponentModel.Description("刷新背板设备树界面")]
        void RefreshLocalBusDeviceTreeView();
    }
}
