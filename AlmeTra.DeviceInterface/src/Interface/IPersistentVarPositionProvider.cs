using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.TextDocument;

namespace AlmeTra.DeviceInterface.Interface
{
    /// <summary>
    /// 保持型数据列表的的变量位置提供者
    /// </summary>
    [ReleasedInterfaceAttribute]
    public interface IPersistentVarPositionProvider
    {
        /// <summary>
        /// 初始化持久性VariablePositionProvider
        /// </summary>
        /// <param name="textDocument">文本描述</param>
        void Initialize(ITextDocument textDocument);

        /// <summary>
        /// 根据持久性变量名称确定其在信息数据列表中的位置
        /// </summary>
        /// <param name="sIdentifier">持久变量名称</param>
        /// <returns>持久参数行</returns>
        long GetVariablePosition(string sIdentifier);
    }
}
