/*
 * A contract that returns a list of GUIDs for the null-module check and adds a module object from
 * a device description at an index and subindex.
 */
using _3S.CoDeSys.DeviceObject;
using System;
using System.Collections.Generic;

namespace AlmeTra.DeviceInterface.Interface
{
    /// <summary>
    /// 背板总线类
    /// </summary>
    public interface ICheckLocalBusVariable
    {
        /// <summary>
        /// 获取从站是否为空
        /// </summary>
        List<Guid> CheckModuleHasNull();

        void AddModuleObject(string EtherCatName,  IDeviceDescription deviceDescription, int index, int subIndex);
    }
}
