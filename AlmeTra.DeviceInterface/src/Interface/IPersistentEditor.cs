/*
 * A single hook that updates the persistent editor's data source for the application GUID passed.
 */
using System;
using _3S.CoDeSys.Core.Components;
namespace AlmeTra.DeviceInterface.Interface
{
    [ReleasedInterface]
    public interface IPersistentEditor
    {
        /// <summary>
        /// 更新数据源
        /// </summary>
        /// <param name="ApplicationGuid"></param>
        void UpdatePerisistentEditor(Guid ApplicationGuid);
    }
}
