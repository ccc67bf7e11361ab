/*
 * Adds bulk operations on the persistent GVL's variables: clearing every address or every initial
 * value, plus a pair of methods for finding repeats and readdressing. GetRepeatVarList and
 * ModifyVarsAddress share the Dictionary<IVariable, string> shape, so the repeat map can be passed
 * straight back once each old address is replaced by a new one.
 */
using System.Collections.Generic;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.Core.LanguageModel;
using _3S.CoDeSys.GVLObject;
using _3S.CoDeSys.VarDeclObject;

namespace AlmeTra.DeviceInterface.Interface
{
    [ReleasedInterface()]
    public interface IPersistentGVLObject5 : IPersistentGVLObject4, IPersistentGVLObject3, IPersistentGVLObject2, IPersistentGVLObject, IGVLObject2, IGVLObject
    {
        /// <summary>
        /// 清除所有变量地址
        /// </summary>
        void ClearAllVarAddress();
        /// <summary>
        /// 清除所有变量的初值
        /// </summary>
        void ClearAllVarInitValue();
        /// <summary>
        /// 获取重复变量列表
        /// </summary>
        /// <returns>以变量和旧地址组成的列表</returns>
        Dictionary<IVariable, string> GetRepeatVarList();
        /// <summary>
        /// 批量修改变量的地址
        /// </summary>
        /// <param name="newAddrList">以变量和新地址组成的列表</param>
        void ModifyVarsAddress(Dictionary<IVariable, string> newAddrList);
    }
}
