using _3S.CoDeSys.Core.LanguageModel;
using System;
using System.Collections.Generic;
using _3S.CoDeSys.Core.Components;

namespace AlmeTra.DeviceInterface.Interface
{
    /// <summary>
    /// 用户自定义数据类型成员变量提供者
    /// </summary>
    [ReleasedInterfaceAttribute]
    public interface IUsrtDefElementsProvider
    {
        /// <summary>
        /// 实例化一个IUserDefData实现类
        /// </summary>
        /// <returns>新的实现类</returns>
        IUserDefData CreatUserDefData();

        /// <summary>
        /// 获取某个对象的实例名称
        /// </summary>
        /// <param name="SignatureGuid">变量所属对象GUID</param>
        /// <param name="type">变量类型，用户可能用的类型</param>
        /// <param name="stInstancePath">内容的路径</param>
        /// <returns>变量列表</returns>
        List<IUserDefData> GetUserDefDatas(Guid SignatureGuid, IType type, string stInstancePath);
    }
}
