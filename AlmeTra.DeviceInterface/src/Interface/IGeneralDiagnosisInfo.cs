/*
 * A read-only diagnosis record that carries a string in place of the untyped payload that
 * IDiagnosisDataItem holds.
 */
using _3S.CoDeSys.DeviceObject;
using System;
using AlmeTra.DeviceInterface.Public;

namespace AlmeTra.DeviceInterface.Interface
{
    public interface IGeneralDiagnosisInfo
    {
        DiagnosisDeviceType DeviceType { get; }
        IDeviceObject DiagnosisDeviceObject { get; }
        string DiagnosisString { get; }
        DateTime DiagnosisTime { get; }
    }
}
