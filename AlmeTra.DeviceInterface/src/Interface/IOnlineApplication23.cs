/*
 * Gathers twenty-two earlier online application interfaces into one type and adds a batch read.
 * The batch read takes a list of variable references and a progress event handler, and returns an
 * array of IOnlineVarValue, each holding a value string and a VarRefState.
 */
using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.Core.Device;
using _3S.CoDeSys.Core.LanguageModel;
using _3S.CoDeSys.Core.Messages;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.Core.Online;
using _3S.CoDeSys.Core.UI;
using _3S.CoDeSys.OnlineManager;
using PELTELOR.CoDeSys.OnlineManager;
using System;
using System.Collections.Generic;

namespace AlmeTra.DeviceInterface.Interface
{
    /// <summary>
    /// An implementer must provide every member of all twenty-two base interfaces as well as the
    /// batch read.
    /// </summary>
    [ReleasedInterface]
    public interface IOnlineApplication23 : IOnlineApplication, IOnlineApplication2, IOnlineApplication3, IOnlineApplication4, IOnlineApplication5, IOnlineApplication6, IOnlineApplication7, IOnlineApplication8, IOnlineApplication9, IOnlineApplication10, IOnlineApplication11, IOnlineApplication12, IOnlineApplication13, IOnlineApplication14, IOnlineApplication15, IOnlineApplication16, IOnlineApplication17, IOnlineApplication18, IOnlineApplication19, IOnlineApplication20, IOnlineApplication21, IOnlineApplication22
    {
        /// <summary>
        /// 获取当前工程下所有工程下和WatchList中窗口下的变量的值
        /// </summary>
        IOnlineVarValue[] BatchReadOnlineVarValues(IList<IVarRef> readVars, EventHandler<BatchReadOnlineVarsProgressEventArgs> readProgressHandler);
    }
}
