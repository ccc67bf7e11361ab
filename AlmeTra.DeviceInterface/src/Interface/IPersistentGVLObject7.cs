/*
 * Extends version 6 with a second set of members around FBInterface: recipe and initial-value
 * lists of IPersistentVarData, a signature, a setup call and recipe removal. It also adds an XML
 * export of the persistent GVL that reports an integer code through an out parameter.
 */
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.Core.LanguageModel;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.GVLObject;
using _3S.CoDeSys.VarDeclObject;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Xml.Serialization;

namespace AlmeTra.DeviceInterface.Interface
{
    [ReleasedInterface()]
    public interface IPersistentGVLObject7 : IPersistentGVLObject6, IPersistentGVLObject5, IPersistentGVLObject4, IPersistentGVLObject3, IPersistentGVLObject2, IPersistentGVLObject, IGVLObject2, IGVLObject
    {
        /// <summary>
        /// FB的持久化
        /// </summary>
        IVarDeclObject FBInterface { get; set; }

        /// <summary>
        /// FB的配方
        /// </summary>
        List<IPersistentVarData> FBReciepData { get; set; }

        /// <summary>
        /// FB的初始化值
        /// </summary>
        List<IPersistentVarData> FBInitData { get; set; }

        /// <summary>
        /// FB的持久化指令
        /// </summary>
        ISignature2 GetFBPersistentSignature { get; }

        void ClearNewModelLanguageModel();
        /// <summary>
        /// 获得持久化的pergvl的xml文件
        /// 增加歪果锁参数
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        string GetPersistentGVLXmlFile(Guid guid, string codeId, string dataId, out int INFOCODE);

        void RemoveFBReciep();

        /// <summary>
        /// By its name, the counterpart of SetNewPersistentObj from version 4, applied to
        /// FBInterface.
        /// </summary>
        void SetFBPersistentObj();
        /// <summary>
        /// 删除持久化配方
        /// </summary>
        /// <returns>是否有删除配方</returns>
        bool RemoveAllReciep();
        /// <summary>
        /// Returns nothing, unlike RemoveAllReciep, so callers get no sign of whether a recipe was
        /// removed.
        /// </summary>
        void RemoveNormalReciep();
    }
}
