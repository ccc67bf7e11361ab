/*
 * Extends IDeviceObject16 with one COM device-number check that takes a boolean ChangeCOM argument
 * and returns a bool.
 */
using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.Core.Device;
using _3S.CoDeSys.Core.LanguageModel;
using _3S.CoDeSys.Core.Messages;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.Core.UI;
using _3S.CoDeSys.DeviceObject;

namespace AlmeTra.DeviceInterface.Interface
{
    [ReleasedInterface]
    public interface IDeviceObject17 : IDeviceObject16
    {
        bool CheckCOMDeviceNum(bool ChangeCOM);
    }
}
