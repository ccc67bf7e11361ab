using System;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.Core.Online;
using _3S.CoDeSys.Core.LanguageModel;
using _3S.CoDeSys.Core.DocumentModel;
using _3S.CoDeSys.DeviceObject;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.Core.Workspace;
using _3S.CoDeSys.Core.Engine;
using System.Windows.Forms;
using _3S.CoDeSys.Core.Views;

namespace AlmeTra.DeviceInterface.Public
{
    #region IOModuleType

    /// <summary>
    /// IO模块类型
    /// </summary>
    [TypeGuid("{c4286384-e8d5-4b80-af54-f372934c8730}")]
    public enum IOModuleType
    {
        /// <summary>
        /// 数字量I/O
        /// </summary>
        Digital,

        /// <summary>
        /// 模拟量I/O
        /// </summary>
        Analog
    }
    #endregion

    #region SelbeNorPlcDevice

    /// <summary>
    /// SELLEZO PLC列表
    /// </summary>
    public enum SelbeNorPlcDevice
    {
        /// <summary>
        /// 空
        /// </summary>
        [DeviceInfo(ID = "0")]
        Null,

        /// <summary>
        /// PAC1000
        /// </summary>
        [DeviceInfo(ID = "109d 0230")]
        PAC1000,

        /// <summary>
        /// PAC1000-T
        /// </summary>
        [DeviceInfo(ID = "109d 0231")]
        PAC1000T,

        /// <summary>
        /// PAC1000-C
        /// </summary>
        [DeviceInfo(ID = "109d 0232")]
        PAC1000C,

        /// <summary>
        /// PAC1000-A
        /// </summary>
        [DeviceInfo(ID = "109d 0233")]
        PAC1000A,

        /// <summary>
        /// PAC2000
        /// </summary>
        [DeviceInfo(ID = "109d 0240")]
        PAC2000,

        /// <summary>
        /// PAC2000-T
        /// </summary>
        [DeviceInfo(ID = "109d 0241")]
        PAC2000T,

        /// <summary>
        /// PAC2000-C
        /// </summary>
        [DeviceInfo(ID = "109d 0242")]
        PAC2000C,

        /// <summary>
        /// PAC2000-A
        /// </summary>
        [DeviceInfo(ID = "109d 0243")]
        PAC2000A,

        /// <summary>
        /// PAC100-T
        /// </summary>
        [DeviceInfo(ID = "109d 0010")]
        PAC100T,

        /// <summary>
        /// PAC500-T
        /// </summary>
        [DeviceInfo(ID = "109d 0011")]
        PAC500T,

        /// <summary>
        /// PAC700-T
        /// </summary>
        [DeviceInfo(ID = "109d 0012")]
        PAC700T,

        /// <summary>
        /// LC2048
        /// </summary>
        [DeviceInfo(ID = "109d 0016")]
        LC2048,

        /// <summary>
        /// LC2064
        /// </summary>
        [DeviceInfo(ID = "109d 0017")]
        LC2064,

        /// <summary>
        /// LC2128
        /// </summary>
        [DeviceInfo(ID = "109d 0013")]
        LC2128,

        /// <summary>
        /// LC5128
        /// </summary>
        [DeviceInfo(ID = "109d 0018")]
        LC5128,

        /// <summary>
        /// LC5256
        /// </summary>
        [DeviceInfo(ID = "109d 0014")]
        LC5256,

        /// <summary>
        /// LC5256+IO
        /// </summary>
        [DeviceInfo(ID = "109d 0015")]
        LC5256IO,

        /// <summary>
        /// LC5128+IO
        /// </summary>
        [DeviceInfo(ID = "109d 001C")]
        LC5128IO,

        /// <summary>
        /// MC508
        /// </summary>
        [DeviceInfo(ID = "109d 020F")]
        MC508,

        /// <summary>
        /// MC516
        /// </summary>
        [DeviceInfo(ID = "109d 020D")]
        MC516,

        /// <summary>
        /// MC532
        /// </summary>
        [DeviceInfo(ID = "109d 020E")]
        MC532,

        /// <summary>
        /// MC508CS-RS
        /// </summary>
        [DeviceInfo(ID = "109d 0210")]
        MC508CS_RS,

        /// <summary>
        /// MC516CS-RS
        /// </summary>
        [DeviceInfo(ID = "109d 0211")]
        MC516CS_RS,

        /// <summary>
        /// MC532CS-RS
        /// </summary>
        [DeviceInfo(ID = "109d 0212")]
        MC532CS_RS,

        /// <summary>
        /// MC500CS-CN
        /// </summary>
        [DeviceInfo(ID = "109d 0213")]
        MC500CS_CN,

        /// <summary>
        /// UBX800
        /// </summary>
        [DeviceInfo(ID = "109d 0217")]
        UBX800,

        /// <summary>
        /// PMC600
        /// </summary>
        [DeviceInfo(ID = "109d 0207")]
        PMC600,

        /// <summary>
        /// PMC610
        /// </summary>
        [DeviceInfo(ID = "109d 0208")]
        PMC610,

        /// <summary>
        /// SELLEZO608
        /// </summary>
        [DeviceInfo(ID = "109d 0206")]
        SELLEZO608,

        /// <summary>
        /// ST632E
        /// </summary>
        [DeviceInfo(ID = "109d 0220")]
        ST632E,




        /// <summary>
        /// SELLEZO632E
        /// </summary>
        [DeviceInfo(ID = "109d 0202")]
        SELLEZO632E,


        /// <summary>
        /// SC508
        /// </summary>
        [DeviceInfo(ID = "109d 0501")]
        SC508,

        /// <summary>
        /// SC504
        /// </summary>
        [DeviceInfo(ID = "109d 0502")]
        SC504,

        /// <summary>
        /// LC1016
        /// </summary>
        [DeviceInfo(ID = "109d 0030")]
        LC1016,

        /// <summary>
        /// LC1032
        /// </summary>
        [DeviceInfo(ID = "109d 0031")]
        LC1032,

        /// <summary>
        /// LC1048
        /// </summary>
        [DeviceInfo(ID = "109d 0032")]
        LC1048,

        /// <summary>
        /// LC1032+MSG
        /// </summary>
        [DeviceInfo(ID = "109d 0033")]
        LC1032_MSG,

        /// <summary>
        /// SC2_C32A4DS
        /// </summary>
        [DeviceInfo(ID = "109d 0520")]
        SC2_C32A4DS,

        /// <summary>
        /// SC2_C32A6DS
        /// </summary>
        [DeviceInfo(ID = "109d 0521")]
        SC2_C32A6DS,

        /// <summary>
        /// SC2_C32A8DS
        /// </summary>
        [DeviceInfo(ID = "109d 0522")]
        SC2_C32A8DS,

        /// <summary>
        /// SC5U_60E32DS
        /// </summary>
        [DeviceInfo(ID = "109d 0006")]
        SC5U_60E32DS,

        /// <summary>
        /// SC5U_60E16DS
        /// </summary>
        [DeviceInfo(ID = "109d 0021")]
        SC5U_60E16DS,

        /// <summary>
        /// SC5U_60E8DS
        /// </summary>
        [DeviceInfo(ID = "109d 0022")]
        SC5U_60E8DS,

        /// <summary>
        /// SC5U_40E16DS
        /// </summary>
        [DeviceInfo(ID = "109d 0023")]
        SC5U_40E16DS,

        /// <summary>
        /// SC5U_40E8DS
        /// </summary>
        [DeviceInfo(ID = "109d 0024")]
        SC5U_40E8DS,

        /// <summary>
        /// SC5U_60E32S
        /// </summary>
        [DeviceInfo(ID = "109d 0025")]
        SC5U_60E32S,

        /// <summary>
        /// SC5U_60E16S
        /// </summary>
        [DeviceInfo(ID = "109d 0026")]
        SC5U_60E16S,

        /// <summary>
        /// SC5U_60E8S
        /// </summary>
        [DeviceInfo(ID = "109d 0027")]
        SC5U_60E8S,

        /// <summary>
        /// SC5U_40E16S
        /// </summary>
        [DeviceInfo(ID = "109d 0028")]
        SC5U_40E16S,

        /// <summary>
        /// SC5U_40E8S
        /// </summary>
        [DeviceInfo(ID = "109d 0029")]
        SC5U_40E8S,

        /// <summary>
        /// MC308CS
        /// </summary>
        [DeviceInfo(ID = "109d 0214")]
        MC308CS,

        /// <summary>
        /// MC316CS
        /// </summary>
        [DeviceInfo(ID = "109d 0215")]
        MC316CS,

        /// <summary>
        /// MC332CS
        /// </summary>
        [DeviceInfo(ID = "109d 0216")]
        MC332CS,

        /// <summary>
        /// MX308-CE
        /// </summary>
        [DeviceInfo(ID = "109d 020F")]
        MX308_CE,

        /// <summary>
        /// MX316-CE
        /// </summary>
        [DeviceInfo(ID = "109d 020D")]
        MX316_CE,

        /// <summary>
        /// SC5_32E32DS
        /// </summary>
        [DeviceInfo(ID = "109d 002A")]
        SC5_32E32DS,

        /// <summary>
        /// SC5_32E16DS
        /// </summary>
        [DeviceInfo(ID = "109d 002B")]
        SC5_32E16DS,

        /// <summary>
        /// SC5_32E8DS
        /// </summary>
        [DeviceInfo(ID = "109d 002C")]
        SC5_32E8DS,
    }
    #endregion

    #region ModuleDevice

    /// <summary>
    /// SELLEZO 模块列表
    /// </summary>
    public enum ModuleDevice
    {
        /// <summary>
        /// EM32DX-E1
        /// </summary>
        [DeviceInfo(ID = "4321_0000013000000011")]
        EM32DX_E1,

        /// <summary>
        /// EM32DI-E4
        /// </summary>
        [DeviceInfo(ID = "4321_0110005317092810")]
        EM32DI_E4,

        /// <summary>
        /// EM32DO-E4
        /// </summary>
        [DeviceInfo(ID = "4321_0110006318041310")]
        EM32DO_E4,

        /// <summary>
        /// EM32DX-E4-V30
        /// </summary>
        [DeviceInfo(ID = "4321_0110007318050210")]
        EM32DX_E4_V30,

        /// <summary>
        /// EM96DX-E1
        /// </summary>
        [DeviceInfo(ID = "4321_0120003320160516")]
        EM96DX_E1,

        /// <summary>
        /// EM02DP-E1
        /// </summary>
        [DeviceInfo(ID = "4321_0130201320160114")]
        EM02DP_E1,

        /// <summary>
        /// EM02DP-E1-N0402
        /// </summary>
        [DeviceInfo(ID = "4321_0130201320170703")]
        EM02DP_E1_N0402,

        /// <summary>
        /// EM03DE-E4
        /// </summary>
        [DeviceInfo(ID = "4321_0150003317060920")]
        EM03DE_E4,

        /// <summary>
        /// EM64DX-E1
        /// </summary>
        [DeviceInfo(ID = "4321_1110009319080210")]
        EM64DX_E1,

        /// <summary>
        /// EMI-X32A
        /// </summary>
        [DeviceInfo(ID = "4321_5110004321031710")]
        EMI_X32A,

        /// <summary>
        /// EMI-Z32A
        /// </summary>
        [DeviceInfo(ID = "4321_5110022321031710")]
        EMI_Z32A,

        /// <summary>
        /// EMI-Y32A
        /// </summary>
        [DeviceInfo(ID = "4321_5110040321031710")]
        EMI_Y32A,

        /// <summary>
        /// EMI-T03A
        /// </summary>
        [DeviceInfo(ID = "4321_5130300321031710")]
        EMI_T03A,

        /// <summary>
        /// EM06AX-E4
        /// </summary>
        [DeviceInfo(ID = "4321_0100004318122810")]
        EM06AX_E4,

        /// <summary>
        /// EM06AX-E1
        /// </summary>
        [DeviceInfo(ID = "4321_0100004320160315")]
        EM06AX_E1,

        /// <summary>
        /// EMI-R06A
        /// </summary>
        [DeviceInfo(ID = "4321_5100012321031710")]
        EMI_R06A,

        /// <summary>
        /// PM32EC-A0
        /// </summary>
        [DeviceInfo(ID = "4321_3140000320061010")]
        PM32EC_A0,

        /// <summary>
        /// PMI-W32A
        /// </summary>
        [DeviceInfo(ID = "4321_5140000320061010")]
        PMI_W32A,

        /// <summary>
        /// PM03JS-A0
        /// </summary>
        [DeviceInfo(ID = "4321_3150000320061010")]
        PM03JS_A0,

        /// <summary>
        /// EM06DP-E1
        /// </summary>
        [DeviceInfo(ID = "4321_4180601320010608")]
        EM06DP_E1,
    }
    #endregion

    #region DevType

    /// <summary>
    /// 设备类型
    /// </summary>
    [TypeGuid("{5e7e887b-67b4-4910-96f2-7e9eef0d6208}")]
    public enum DevType
    {
        /// <summary>
        /// 插槽
        /// </summary>
        Slot,

        /// <summary>
        /// Ethercat总线
        /// </summary>
        Ethercat,

        /// <summary>
        /// Modbus-TCP总线
        /// </summary>
        ModbusTcp,

        /// <summary>
        /// 空
        /// </summary>
        Null= -1
    }
    #endregion

    #region DevBusType

    /// <summary>
    /// 设备类型
    /// </summary>
    [TypeGuid("{f7a62f30-84e3-4752-8811-20e17451b963}")]
    public enum DevBusType
    {
        /// <summary>
        /// Modbus-CN
        /// </summary>
        Modbus = 1,

        /// <summary>
        /// EtherCAT
        /// </summary>
        EtherCAT = 2,

        /// <summary>
        /// 以太网
        /// </summary>
        Ethernet = 3,

        /// <summary>
        /// LocalSnot
        /// </summary>
        LocalSnot = 4,

        /// <summary>
        /// 空
        /// </summary>
        Null = 0

    }
    #endregion

    #region EtherCATType

    /// <summary>
    /// 模块类型
    /// </summary>
    [TypeGuid("{0dfa2c71-f5b9-4146-a464-9ef3a5e356ec}")]
    public enum EtherCATType
    {
        /// <summary>
        /// 输入
        /// </summary>
        Input,

        /// <summary>
        /// 输出
        /// </summary>
        Output
    }
    #endregion

    #region EtherCATGeneralType

    /// <summary>
    /// 模块类型
    /// </summary>
    [TypeGuid("{955c69d6-085f-448e-89a1-fd1e538479cd}")]
    public enum EtherCATGeneralType
    {
        /// <summary>
        /// CoE
        /// </summary>
        CoE,

        /// <summary>
        /// SoE
        /// </summary>
        SoE
    }
    #endregion

    #region Grades

    /// <summary>
    /// 日志等级
    /// </summary>
    public enum Grades
    {
        /// <summary>
        /// 错误
        /// </summary>
        Error,

        /// <summary>
        /// 警告
        /// </summary>
        Warn,

        /// <summary>
        /// 信息
        /// </summary>
        Info
    }
    #endregion

    #region CommunicationMode

    /// <summary>
    /// 通讯模式
    /// </summary>
    [TypeGuid("{bf5767ba-a0cd-44dc-9ae4-90dc090bd0d0}")]
    public enum CommunicationMode
    {
        /// <summary>
        /// 主站
        /// </summary>
        Master,

        /// <summary>
        /// 从站
        /// </summary>
        Slave,

        /// <summary>
        /// 没有
        /// </summary>
        Null
    }
    #endregion

    #region CommunicationPortType

    /// <summary>
    /// 通信端口类型
    /// </summary>
    [TypeGuid("{c8e6ed10-8331-46df-88c5-4699d974bef6}")]
    public enum CommunicationPortType
    {
        /// <summary>
        /// COM口
        /// </summary>
        ComPort = 1,

        /// <summary>
        /// Ethercat口
        /// </summary>
        EthercatPort=2,

        /// <summary>
        /// 以太网口
        /// </summary>
        EthernetPort=3,

        /// <summary>
        /// HSIO口
        /// </summary>
        HSIOPort=4
    }
    #endregion

    #region PlugNames

    /// <summary>
    /// 插件名称
    /// </summary>
    public enum PlugNames
    {
        /// <summary>
        /// IO模块插件
        /// </summary>
        AlmeTra_IOModule,

        /// <summary>
        /// Modbus插件
        /// </summary>
        AlmeTra_Modbus
    }
    #endregion

    #region ConfigType

    /// <summary>
    /// 配置文件类型
    /// </summary>
    public enum ConfigType
    {
        /// <summary>
        /// 设备配置文件
        /// </summary>
        Dev,

        /// <summary>
        /// 网络模块配置文件
        /// </summary>
        Net
    }
    #endregion

    #region ConfigFileType

    /// <summary>
    /// 从站文件类型
    /// </summary>
    public enum ConfigFileType
    {
        /// <summary>
        /// Gsd
        /// </summary>
        Gsd,

        /// <summary>
        /// Eds
        /// </summary>
        Eds
    }
    #endregion

    #region CSharp_User32Api

    /// <summary>
    /// C#中的user32接口调用
    /// </summary>
    public static class CSharp_User32Api
    {
        /// <summary>
        /// User32: GetGuiResources
        /// </summary>
        /// <param name="hProcess"></param>
        /// <param name="uiFlags"></param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern int GetGuiResources(IntPtr hProcess, int uiFlags);
    }
    #endregion

    #region DeviceDiagnoseState

    /// <summary>
    /// 设备诊断的工作状态
    /// </summary>
    public enum DeviceDiagnoseState
    {
        /// <summary>
        /// 运行
        /// </summary>
        Run,

        /// <summary>
        /// 停止
        /// </summary>
        Stop,

        /// <summary>
        /// 有问题
        /// </summary>
        Error,

        /// <summary>
        /// 离线
        /// </summary>
        OffLine
    }
    #endregion

    #region DiagnosisBusType

    /// <summary>
    /// 类型值,与3S的IDeviceDiagnosis中的GetNodeAddress方法枚举值对应。
    /// </summary>
    public enum DiagnosisBusType
    {
        /// <summary>
        /// 什么也不是
        /// </summary>
        None,

        /// <summary>
        /// 设备（LP总线）
        /// </summary>
        Device,

        /// <summary>
        /// ModbusTCP
        /// </summary>
        ModbusTCP,

        /// <summary>
        /// Ethercat
        /// </summary>
        Ethercat,

        /// <summary>
        /// Modbus
        /// </summary>
        Modbus,

        /// <summary>
        /// EthernetIP
        /// </summary>
        EthernetIP
    }
    #endregion

    #region DiagnosisDeviceType

    /// <summary>
    /// 类型值
    /// </summary>
    public enum DiagnosisDeviceType
    {
        /// <summary>
        /// 什么也不是
        /// </summary>
        None,

        /// <summary>
        /// 设备（LP总线）
        /// </summary>
        Device,

        /// <summary>
        /// IO模块
        /// </summary>
        IO,

        /// <summary>
        /// 从站
        /// </summary>
        Ethercat,

        /// <summary>
        /// 主站A节点
        /// </summary>
        Ethercat_A,

        /// <summary>
        /// 主站B节点
        /// </summary>
        Ethercat_B,

        /// <summary>
        /// Modbus从站
        /// </summary>
        Modbus,

        /// <summary>
        /// Modbus-TCP从站
        /// </summary>
        ModbusTCP,

        /// <summary>
        /// ENet主站
        /// </summary>
        EthernetIP
    }
    #endregion
}
