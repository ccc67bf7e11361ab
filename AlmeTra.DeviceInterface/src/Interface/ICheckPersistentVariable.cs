/*
 * A contract for checking persistent variables. CheckVarAddr tests a proposed address for one
 * variable against the persistent object whose GUID is passed, and CheckAddressRepeat1 maps an
 * input list of variables to an output list.
 */
using System;
using System.Collections.Generic;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.Core.LanguageModel;
using _3S.CoDeSys.Core.Device;
using _3S.CoDeSys.Core.Objects;
using System.Windows.Forms;
using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.Messages;
using _3S.CoDeSys.Core.UI;
using _3S.CoDeSys.Core.Commands;
using _3S.CoDeSys.PlcLogicObject;
using _3S.CoDeSys.Core.PlugIn;

namespace AlmeTra.DeviceInterface.Interface
{
    [ReleasedInterface]
    public interface ICheckPersistentVariable
    {
        //检查重新分配的地址是否越界
        bool CheckVarAddr(IVariable var, string NewAddr,Guid persisObjGuid);
        List<IVariable> CheckAddressRepeat1(List<IVariable> varInPersistentObjList);
    }
}
