/*
 * Adds one RecoverData call that takes a list of variables and returns nothing. Every member of
 * versions 1 to 5 and of both GVL interfaces carries over.
 */
using System.Collections.Generic;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.Core.LanguageModel;
using _3S.CoDeSys.GVLObject;
using _3S.CoDeSys.VarDeclObject;

namespace AlmeTra.DeviceInterface.Interface
{
    [ReleasedInterface()]
    public interface IPersistentGVLObject6 : IPersistentGVLObject5, IPersistentGVLObject4, IPersistentGVLObject3, IPersistentGVLObject2, IPersistentGVLObject, IGVLObject2, IGVLObject
    {
        void RecoverData(List<IVariable> recoverVarList);
    }
}
