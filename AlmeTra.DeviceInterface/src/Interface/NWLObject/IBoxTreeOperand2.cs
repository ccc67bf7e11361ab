/*
 * Adds a read-write flag to the base box tree operand that marks whether the operand acts as a
 * contact.
 */
using _3S.CoDeSys.Core.Components;

namespace AlmeTra.DeviceInterface.Interface.NWLObject
{
    [ReleasedInterfaceAttribute]
    public interface IBoxTreeOperand2 : _3S.CoDeSys.NWLObject.IBoxTreeOperand
    {
        /// <summary>
        /// 是不是触点
        /// </summary>
        bool IsContact
        {
            get;
            set;
        }
    }
}
