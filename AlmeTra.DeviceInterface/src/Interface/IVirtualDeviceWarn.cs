using System.Collections.Generic;
using AlmeTra.DeviceInterface.Public;

namespace AlmeTra.DeviceInterface.Interface
{
    /// <summary>
    /// 此接口用于检测是否有虚拟设备
    /// </summary>
    public interface IVirtualDeviceWarn
    {
        /// <summary>
        /// 返回所有的虚拟设备信息，如果返回为NULL或者ERRORCOD，则没有虚拟设备
        /// </summary>
        /// <returns>返回所有的虚拟设备信息</returns>
        List<ErrorCode> GetVirtualDeviceWarn();
    }
}
