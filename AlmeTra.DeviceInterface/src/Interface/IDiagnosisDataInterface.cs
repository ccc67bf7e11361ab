/*
 * A diagnosis item that also reports which bus type it came from.
 */
using AlmeTra.DeviceInterface.Public;

namespace AlmeTra.DeviceInterface.Interface
{
    public interface IDiagnosisDataInterface : IDiagnosisDataItem
    {
        DiagnosisBusType BusType { get; }
    }
}
