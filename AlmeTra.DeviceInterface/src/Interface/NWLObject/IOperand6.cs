/*
 * Extends IOperand5 with a read-write flag that marks the operand as a coil.
 */
using _3S.CoDeSys.NWLObject;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.Core.Components;

namespace AlmeTra.DeviceInterface.Interface.NWLObject
{
    [ReleasedInterfaceAttribute]
    public interface IOperand6 : IOperand5
    {
        bool IsCoil
        {
            get;
            set;
        }
    }
}
