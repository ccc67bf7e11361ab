/*
 * Adds a read-write collapsed state to a network on top of INetwork4.
 */
using _3S.CoDeSys.NWLObject;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.Core.Components;

namespace AlmeTra.DeviceInterface.Interface.NWLObject
{
    [ReleasedInterfaceAttribute]
    public interface INetwork5 : INetwork4
    {
        bool Collapsed { get; set; }
    }
}
