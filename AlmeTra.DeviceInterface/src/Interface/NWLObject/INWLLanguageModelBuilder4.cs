/*
 * Extends the language model builder with a factory for a statement built from an instance, a name
 * and a qualified-action-name switch.
 */
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.Core.LanguageModel;

namespace AlmeTra.DeviceInterface.Interface.NWLObject
{
    [ReleasedInterfaceAttribute]
    public interface INWLLanguageModelBuilder4 : _3S.CoDeSys.NWLObject.INWLLanguageModelBuilder3
    {
        IStatement CreateNotTypeAssertionStatement(string instance, string name, bool qualifiedActionName);
    }
}
