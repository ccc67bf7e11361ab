/*
 * Returns a Thread for an application GUID. ILMProviderService2 declares the same signature under
 * the differently cased name GetsavingThread, so an implementer of both supplies two methods.
 */
using System;
using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.ComponentModel;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.Core.Device;
using _3S.CoDeSys.Core.LanguageModel;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.Core.UI;

namespace AlmeTra.DeviceInterface.Interface
{
    public interface ILangaugeModelManager31
    {
        /// <summary>
        /// 当currentApp为null时将返回一个错误的guid
        /// 将会检测数据流是否变化，确保变化了真实改变需要保存的数据
        /// </summary>
        /// <param name="appGuid">app对应唯一的guid</param>
        /// <returns>返回 LMProvider 的保存线程</returns>
        System.Threading.Thread GetSavingThread(Guid appGuid);
    }
}
