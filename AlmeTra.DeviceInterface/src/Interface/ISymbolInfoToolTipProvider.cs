using System;
using _3S.CoDeSys.Core.LanguageModel;

namespace AlmeTra.DeviceInterface.Interface
{
    /// <summary>
    /// 实例符号的变量提示提供者
    /// </summary>
    public interface ISymbolInfoToolTipProvider
    {
        /// <summary>
        /// 获取expression指定的变量的变量的提示
        /// </summary>
        /// <param name="pcc">编译容器</param>
        /// <param name="objectGuid">文本所属对象Id</param>
        /// <param name="sAccessPath">变量路径</param>
        /// <param name="bSuccess">是否成功获取类型</param>
        /// <returns>返回提示，例如：This is a SELLEZO module;value=1;addr=%IX0.1;name=module</returns>
        string CreateSymbolInfoToolTip(IPreCompileContext pcc, Guid objectGuid, string sAccessPath, out bool bSuccess);
    }

    /// <summary>
    /// 实例符号的变量提示提供者2
    /// </summary>
    public interface ISymbolInfoToolTipProvider2 : ISymbolInfoToolTipProvider
    {
        /// <summary>
        /// 获取expression指定的变量的变量的提示
        /// </summary>
        /// <param name="pcc">编译容器</param>
        /// <param name="objectGuid">文本所属对象Id</param>
        /// <param name="sAccessPath">变量路径</param>
        /// <param name="bSuccess">是否成功获取类型</param>
        /// <returns>返回提示，例如：This is a SELLEZO module;value=1;addr=%IX0.1;name=module</returns>
        string CreateSymbolInfoToolTipWithoutVarType(IPreCompileContext pcc, Guid objectGuid, string sAccessPath, out bool bSuccess);
    }
}
