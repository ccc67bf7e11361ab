/*
 * A contract for HSIO configuration. Create and update take a device GUID, removal takes the
 * device object, warnings come back as strings, and a pin name selects the input filter.
 */
using _3S.CoDeSys.DeviceObject;
using System;
using System.Collections.Generic;

namespace AlmeTra.DeviceInterface.Interface
{
    public interface IHSIOClasss
    {
        /// <summary>
        /// 高速输入输出配置
        /// </summary>
        /// <param name="devguid">设备Guid</param>
        void CreatHSIODev(Guid devguid);
        //更新高速输入输出配置
        void UpdateHSIODev(Guid devguid);
        //删除高速输入输出配置
        void RemoveHSIODev(IDeviceObject _deviceobj);
        //获取HSIO冲突的信息
        List<string> GetHSIOWarnInfo();
        //特殊IO口配置位高速输入滤波
        void SetHsioInputFilter(String pinName);
    }
}
