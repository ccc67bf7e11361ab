/*
 * Adds a name, a GUID, an insert index and a clone method to the platform's device identification.
 */
using System;
using _3S.CoDeSys.Core.Device;

namespace AlmeTra.DeviceInterface.Interface
{
    public interface IDevInfoIdentification: IDeviceIdentification
    {
        string DeviceName { get; set; }
        Guid DevGuid { get; set; }
        int InsertIndex { get; set; }
        IDevInfoIdentification ObjectClone();
    }
}
