using _3S.CoDeSys.Core;
using System;
using _3S.CoDeSys.Core.Online;
using _3S.CoDeSys.Core.Components;

namespace AlmeTra.DeviceInterface.Interface
{
    /// <summary>
    /// 属性编辑器的辅助操作类
    /// </summary>
    [ReleasedInterfaceAttribute]
    public interface IPersistentVarListHelper
    {
        /// <summary>
        /// 获取PLC最大可用地址，此值等于PLC的系统配置大小减去系统变量区大小
        /// </summary>
        /// <returns>若在线则返回PLC的预留区域大小，不在线则返回-1</returns>
        int GetPLCMaxPersistentAddress();

        /// <summary>
        /// 获取应用程序中持久化参数区的设置
        /// </summary>
        /// <param name="plcDevGuid">应用程序内的PLC设备guid</param>
        /// <param name="nMode">模式</param>
        /// <param name="nMinAddr">开始地址</param>
        /// <param name="nMaxAddr">结束地址</param>
        /// <returns>true-成功；false-失败</returns>
        bool GetPersistentInfos(Guid plcDevGuid, out int nMode, out uint nMinAddr, out uint nMaxAddr);

        /// <summary>
        /// 设置持久化参数区的设置
        /// </summary>
        /// <param name="plcDevGuid">应用程序内PLC设备guid</param>
        /// <param name="nMode">模式</param>
        /// <param name="nMinAddr">开始地址</param>
        /// <param name="nMaxAddr">结束地址</param>
        /// <returns>true-成功；false-失败</returns>
        bool SePersistentInfos(Guid plcDevGuid, int nMode, uint nMinAddr, uint nMaxAddr);

        /// <summary>
        /// 登陆PLC之前确保PLC中的配置合法，
        /// 用户登陆PLC之前，如果PLC中的地址配置与工程的PLC设备中的地址配置有冲突，会自动修改冲突的地址以确保PLC地址配置的合法性
        /// 冲突的判断依据为：
        /// 1.状态变量区间与PLC已分配的地址区间有重叠
        /// 2.有不为零的变量初值在未分配地址的数据区域（CPU版本号为V1.4.0.1之前完全不考虑检查该项）
        /// </summary>
        /// <param name="onlineDevice">PLC设备</param>
        /// <returns>true-成功；false-失败</returns>
        bool CheckAndSetPersistentBeforeLogin(IOnlineDevice3 onlineDevice);

        /// <summary>
        /// 判断是否是新旧模式，此方法暂未使用
        /// </summary>
        /// <param name="onlineDevice"></param>
        /// <returns></returns>
        bool PLCPersistentVarIsNewMode(IOnlineDevice onlineDevice);

        /// <summary>
        /// 清除在线设备中指定数据区域
        /// </summary>
        /// <param name="onlineDevice">onlinePLC设备</param>
        /// <param name="nMinAddr">开始地址</param>
        /// <param name="nMaxAddr">结束地址</param>
        /// <returns></returns>
        bool ClearValues(IOnlineDevice onlineDevice, uint nMinAddr, uint nMaxAddr);
    }

    /// <summary>
    /// 属性编辑器的辅助操作类
    /// </summary>
    [ReleasedInterfaceAttribute]
    public interface IPersistentVarListHelper2 : IPersistentVarListHelper
    {
        /// <summary>
        /// 获取PLC保持型参数数据的分配区域守卫
        /// 通过此守卫，可以获取PLC保持型参数数据的分布情况
        /// </summary>
        /// <param name="mode">模型，0-不分保持非保持，1-分保持非保持</param>
        /// <returns>0-成功，1-失败</returns>
        int GetPersistentUsedArea(out byte mode);
    }

    /// <summary>
    /// 属性编辑器的辅助操作类3
    /// </summary>
    [ReleasedInterfaceAttribute]
    public interface IPersistentVarListHelper3 : IPersistentVarListHelper, IPersistentVarListHelper2
    {
        /// <summary>
        /// 获取自动更新系统分配地址的标志
        /// </summary>
        /// <param name="plcDevGuid">PLC设备的ID</param>
        /// <param name="bCheckFlag">输出获取到的标志</param>
        /// <returns>成功-true,失败-false</returns>
        bool GetAutoUpdateSystermAssignAddrFlag(Guid plcDevGuid, out bool bCheckFlag);

        /// <summary>
        /// 设置自动更新系统分配地址的标志
        /// </summary>
        /// <param name="plcDevGuid">PLC设备的ID</param>
        /// <param name="bCheckFlag">bCheckFlag</param>
        /// <returns>成功-true,失败-false</returns>
        bool SetAutoUpdateSystermAssignAddrFlag(Guid plcDevGuid, bool bCheckFlag);

        /// <summary>
        /// 获取检查持久化参数地址重复的标志
        /// </summary>
        /// <param name="plcDevGuid">PLC设备的ID</param>
        /// <param name="bCheckFlag">输出获取到的标志</param>
        /// <returns>true-成功；false-失败</returns>
        bool GetCheckPersistentVarAddrRepeatFlag(Guid plcDevGuid, out bool bCheckFlag);

        /// <summary>
        /// 获取检查持久化参数地址冲突的标志
        /// </summary>
        /// <param name="plcDevGuid">PLC设备的ID</param>
        /// <param name="bCheckFlag">输出获取到的标志</param>
        /// <returns>true-成功；false-失败</returns>
        bool GetCheckPersistentVarAddrAlignFlag(Guid plcDevGuid, out bool bCheckFlag);

        /// <summary>
        /// 设置检查持久化参数地址冲突的标志
        /// </summary>
        /// <param name="plcDevGuid">PLC设备的ID</param>
        /// <param name="bCheckFlag">输出获取到的标志</param>
        /// <returns>true-成功；false-失败</returns>
        bool SetCheckPersistentVarAddrAlignFlag(Guid plcDevGuid, bool bCheckFlag);
    }
}
