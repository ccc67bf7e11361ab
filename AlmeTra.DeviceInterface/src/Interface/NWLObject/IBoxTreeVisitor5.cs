/*
 * Extends the box tree visitor with a Visit overload for branch terminators, so visitors handle
 * them as a node kind of their own.
 */
using _3S.CoDeSys.NWLObject;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.Core.LanguageModel;
using _3S.CoDeSys.Core.Components;

namespace AlmeTra.DeviceInterface.Interface.NWLObject
{
    [ReleasedInterfaceAttribute]
    public interface IBoxTreeVisitor5 : IBoxTreeVisitor4
    {
        // 终止点还会分走LD/FBD/SFC，需要用到一个新的方法重载
        void Visit(IBoxTreeBranchTerminator terminator);       
    }
}
