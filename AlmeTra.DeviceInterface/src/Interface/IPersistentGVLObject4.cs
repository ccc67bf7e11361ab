/*
 * Adds to the persistent GVL object a second IVarDeclObject together with its flag, its signature
 * and a setup call. Versions 4 to 7 each inherit all earlier ones, so an object implementing a
 * later version also satisfies every earlier interface.
 */
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.Core.LanguageModel;
using _3S.CoDeSys.GVLObject;
using _3S.CoDeSys.VarDeclObject;

namespace AlmeTra.DeviceInterface.Interface
{
    [ReleasedInterface()]
    public interface IPersistentGVLObject4 : IPersistentGVLObject3, IPersistentGVLObject2, IPersistentGVLObject, IGVLObject2, IGVLObject
    {
        /// <summary>
        /// 新的持久化对象，用于添加新功能块
        /// </summary>
        IVarDeclObject PersistentNewModuleInterface { get; set; }
        /// <summary>
        /// 保存工艺数据是否为新功能块，true为是
        /// </summary>
        bool NewModuleFlag { get; set; }
        /// <summary>
        /// 获取新的持久化对象的签名
        /// </summary>
        ISignature2 GetPersistentSignature { get; }
        /// <summary>
        /// 设置新的持久化对象属性
        /// </summary>
        void SetNewPersistentObj();
    }
}
