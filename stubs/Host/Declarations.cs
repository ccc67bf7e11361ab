// Stand-in for the automation IDE host (_3S.* namespaces): types that the plug-ins' interfaces
// extend or name, declared without members, as the plug-ins call none of them. A namespace that
// the plug-ins import but use nothing of holds one empty marker type, so that it exists.
namespace _3S.CoDeSys.Core.LanguageModel
{
    public interface IVariable { }
    public interface IType { }
    public interface IArrayType : IType { }
    public enum TypeClass { }
    public enum Operator { }
    public interface ISignature2 { }
    public interface IStatement { }
    public interface IPreCompileContext { }
    public interface ICompileContext4 { }
}

namespace _3S.CoDeSys.OnlineManager
{
    public interface IVarRef { }
}

namespace _3S.CoDeSys.Core.Online
{
    public interface IOnlineApplication { }
    public interface IOnlineApplication2 : IOnlineApplication { }
    public interface IOnlineApplication3 : IOnlineApplication2 { }
    public interface IOnlineApplication4 : IOnlineApplication3 { }
    public interface IOnlineApplication5 : IOnlineApplication4 { }
    public interface IOnlineApplication6 : IOnlineApplication5 { }
    public interface IOnlineApplication7 : IOnlineApplication6 { }
    public interface IOnlineApplication8 : IOnlineApplication7 { }
    public interface IOnlineApplication9 : IOnlineApplication8 { }
    public interface IOnlineApplication10 : IOnlineApplication9 { }
    public interface IOnlineApplication11 : IOnlineApplication10 { }
    public interface IOnlineApplication12 : IOnlineApplication11 { }
    public interface IOnlineApplication13 : IOnlineApplication12 { }
    public interface IOnlineApplication14 : IOnlineApplication13 { }
    public interface IOnlineApplication15 : IOnlineApplication14 { }
    public interface IOnlineApplication16 : IOnlineApplication15 { }
    public interface IOnlineApplication17 : IOnlineApplication16 { }
    public interface IOnlineApplication18 : IOnlineApplication17 { }
    public interface IOnlineApplication19 : IOnlineApplication18 { }
    public interface IOnlineApplication20 : IOnlineApplication19 { }
    public interface IOnlineApplication21 : IOnlineApplication20 { }
    public interface IOnlineApplication22 : IOnlineApplication21 { }
}

namespace _3S.CoDeSys.NWLObject
{
    public interface IBoxTreeBox8 { }
    public interface IBoxTreeBranchTerminator { }
    public interface IBoxTreeVisitor4 { }
    public interface INWLImplementationObject2 { }
    public interface INetwork4 { }
    public interface IOperand5 { }
    public interface ISTSnippet { }
    public interface IBoxTreeOperand { }
    public interface INWLLanguageModelBuilder3 { }
}

namespace _3S.CoDeSys.GVLObject
{
    public interface IGVLObject { }
    public interface IGVLObject2 : IGVLObject { }
    public interface IPersistentGVLObject : IGVLObject { }
    public interface IPersistentGVLObject2 : IPersistentGVLObject { }
    public interface IPersistentGVLObject3 : IPersistentGVLObject2 { }
}

namespace _3S.CoDeSys.VarDeclObject { public interface IVarDeclObject { } }

namespace _3S.CoDeSys.ToolBox
{
    public interface IToolBoxCategory { }
    public interface IToolBoxItem { }
    public interface IHasToolBoxItems2 { }
}

namespace _3S.CoDeSys.WatchList { public interface IWatchListView9 { } }
namespace _3S.CoDeSys.SymbolConfigObject { public interface ISymbolConfigObject14 { } }
namespace _3S.CoDeSys.TextDocument { public interface ITextDocument { } }
namespace _3S.CoDeSys.ImplementationObject { public interface IImplementationObjectFactory { } }
namespace _3S.CoDeSys.AutoDeclare { public interface IInitValueDialogService { } }

namespace _3S.CoDeSys.DeviceEditor
{
    public interface IDeviceEditor { }
    public interface IEditorPage { }
}

namespace _3S.CoDeSys.Core.Commands { internal static class NamespaceMarker { } }
namespace _3S.CoDeSys.Core.DocumentModel { internal static class NamespaceMarker { } }
namespace _3S.CoDeSys.Core.Impl.SourcePositions { internal static class NamespaceMarker { } }
namespace _3S.CoDeSys.Core.Object { internal static class NamespaceMarker { } }
namespace _3S.CoDeSys.Core.PlugIn { internal static class NamespaceMarker { } }
namespace _3S.CoDeSys.Core.PostBuild { internal static class NamespaceMarker { } }
namespace _3S.CoDeSys.Core.UI { internal static class NamespaceMarker { } }
namespace _3S.CoDeSys.Core.Views { internal static class NamespaceMarker { } }
namespace _3S.CoDeSys.Core.Workspace { internal static class NamespaceMarker { } }
namespace _3S.CoDeSys.Utilities { internal static class NamespaceMarker { } }
