using System;
using _3S.CoDeSys.Core.Components;

namespace AlmeTra.DeviceInterface.Interface
{
    /// <summary>
    /// 移除绑定设备后，会调用此进口，移除掉梯形图中的变量和访问该设备的程序
    /// </summary>
    [ReleasedInterfaceAttribute]
    public interface IRemCOMAfterRemBDMod
    {
        /// <summary>
        /// 清理PLC程序上的变量和调用
        /// </summary>
        /// <param name="ProjectHandle"></param>
        /// <param name="ObjectGuid"></param>
        void RemoveCOMAfterRemoveBDModule(int ProjectHandle, Guid ObjectGuid);
    }
}
