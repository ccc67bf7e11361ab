using System;
using System.Collections.Generic;
using _3S.CoDeSys.Core.LanguageModel;
using _3S.CoDeSys.AutoDeclare;
using PELTELOR.CoDeSys.AutoDeclare;

namespace AlmeTra.DeviceInterface.Interface
{
    /// <summary>
    /// 变量注释的提供者
    /// </summary>
    public interface IVariableCommentProvider
    {
        /// <summary>
        /// 获取arrVar的每个成员的注释
        /// </summary>
        /// <param name="arrVar">数组变量</param>
        /// <param name="length">获取的注释的长度</param>
        /// <param name="startIndex">从指定的数组索引开始获取指定长度的注释，如果数组索引未指定，从第一个开始。</param>
        /// <returns>arrVar的每个成员的注释</returns>
        string[] GetArrayElementComment(IVariable arrVar, int length,params int[] startIndex); 
    }

    /// <summary>
    /// 变量注释的提供者2
    /// </summary>
    public interface IVariableCommentProvider2 : IVariableCommentProvider
    {
        /// <summary>
        /// 调整数组的注释
        /// </summary>
        /// <param name="oldComment">原有的注释</param>
        /// <param name="oldType">原数组类型</param>
        /// <param name="newType">新数组类型</param>
        /// <returns>调整后数组的注释</returns>
        string AdjustArrayComment(string oldComment, IArrayType oldType, IArrayType newType);

        /// <summary>
        /// 获取数组需要的注释
        /// </summary>
        /// <param name="expression">变量名</param>
        /// <param name="objectGuid">所在对象guid</param>
        /// <param name="startIndex">数组起始位置</param>
        /// <returns>数组的注释</returns>
        VariableCommentResult GetPatchCommentElementForArray(string expression, Guid objectGuid, params int[] startIndex);

        /// <summary>
        /// 获取自定义变量需要的注释
        /// </summary>
        /// <param name="expression">变量名</param>
        /// <param name="objectGuid">所在对象guid</param>
        /// <returns>自定义变量的注释</returns>
        VariableCommentResult GetPatchCommentElementForUserdef(string expression, Guid objectGuid);

        /// <summary>
        /// 获取数组的注释
        /// </summary>
        /// <param name="arrVar">变量</param>
        /// <param name="objectGuid">变量所在对象guid</param>
        /// <param name="startIndex">数组起始位置</param>
        /// <returns>数组的注释</returns>
        VariableComment GetArrayElementComment(IVariable arrVar, Guid objectGuid, params int[] startIndex);

        /// <summary>
        /// 获取实例符号的注释
        /// </summary>
        /// <param name="expre">实例名(示例：Mx308_Ce.I0.1)</param>
        /// <param name="objecGuid">变量所在对象guid</param>
        /// <returns>实例符号的注释</returns>
        List<VariableComment> GetInstanceSymbolTips(string expre, Guid objecGuid);
    }
}
