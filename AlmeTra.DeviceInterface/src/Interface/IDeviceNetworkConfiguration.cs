/*
 * Publishes two fixed GUIDs, one for the network plug-in's external interface and one for its
 * device tree view factory. Also declares the interface that plug-in offers: a disposal flag for
 * the configuration view, refresh calls for that view and for the device tree, and access to the
 * configuration IObject.
 */
using _3S.CoDeSys.Core.Objects;
using System;

namespace AlmeTra.DeviceInterface.Interface
{
    /// <summary>
    /// 设备树窗口Factory Guid
    /// </summary>
    public static class NetworkGuids
    {
        /// <summary>
        /// AlmeTra.Network插件对外Cla接口
        /// </summary>
        [System.ComponentModel.Description("AlmeTra.Network插件对外接口 Guid")]
        public static Guid IDeviceNetworkConfigurationGuid
        {
            get
            {
                // Every read parses a new Guid from the literal, so the value stays constant but
                // is not cached.
                return new Guid("{023390f0-44aa-4a11-bbfb-ca807273bbb0}");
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
                // Differs from LocalBusGuids.DeviceTreeViewFactoryGuid, so the two plug-ins' tree
                // view factories stay distinct.
                return new Guid("{bd584c72-a2b6-4fc5-ac5e-9af356e3d9f4}");
            }
        }
    }

    /// <summary>
    /// 设备树界面接口
    /// </summary>
    public interface IDeviceNetworkConfiguration
    {
        /// <summary>
        /// 指示设备组态界面是否需要释放
        /// </summary>
        [System.ComponentModel.Description("指示设备组态界面是否需要释放")]
        bool DeviceConfigurationViewNeedDispose { get; set; }

        /// <summary>
        /// 刷新设备组态界面
        /// </summary>
        [System.ComponentModel.Description("刷新设备组态界面")]
        void RefreshDeviceConfigutation();

        /// <summary>
        /// 刷新设备树界面
        /// </summary>
        [System.ComponentModel.Description("刷新设备树界面")]
        void RefreshDeviceTreeView();

        /// <summary>
        /// 获取设备组态界面Object对象
        /// </summary>
        /// <returns>Object对象</returns>
        [System.ComponentModel.Description("获取设备组态界面Object对象")]
        IObject GetNetworkConfigurationObject();
    }
}
