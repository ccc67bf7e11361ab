/*
 * Adds an Invoke overload that takes the owner window, variable, type, initial value, comment and
 * invoking object, and returns a string.
 */
using System.Windows.Forms;
using _3S.CoDeSys.AutoDeclare;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.Core.Objects;

namespace AlmeTra.DeviceInterface.Interface
{
    public interface IInitValueDialogService2  : IInitValueDialogService
    {
        string Invoke(IWin32Window owner, string stVariable, string stType, string stInitValue, string stComment, IMetaObjectStub invokedBy);
    }
}
