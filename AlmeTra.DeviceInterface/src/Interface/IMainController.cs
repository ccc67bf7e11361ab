/*
 * Exposes a diagnosis controller and whether online values can be read.
 */
using _3S.CoDeSys.Core.Components;

namespace AlmeTra.DeviceInterface.Interface
{
    [ReleasedInterface]
    public interface IMainController
    {
        IDiagnosisController DiagnosisController { get;  }

        bool CanGetOnlineValue { get; }
    }
}
