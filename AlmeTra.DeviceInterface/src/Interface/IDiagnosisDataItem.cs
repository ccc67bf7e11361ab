/*
 * A read-only diagnosis record: rack, slot, port and station numbers, device type and object, an
 * untyped payload and its timestamp.
 */
using System;
using _3S.CoDeSys.DeviceObject;
using AlmeTra.DeviceInterface.Public;

namespace AlmeTra.DeviceInterface.Interface
{
    public interface IDiagnosisDataItem
    {
        int RackNo { get; }
        int SlotNo { get; }
        int PortNo { get; }
        int StationNo { get; }

        DiagnosisDeviceType DeviceType { get; }

        IDeviceObject DiagnosisDeviceObject { get; }

        object DiagnosisData { get; }

        DateTime DiagnosisTime { get; }
    }
}
