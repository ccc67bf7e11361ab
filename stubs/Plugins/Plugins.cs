// Stand-ins for the sibling plug-ins that the host hands in through the interfaces of 002: the
// device-info parser (answering from the device descriptions that the host's set-up gives it),
// the main controller, the device parameter checker, the virtual device warner, the
// persistent variable list helper, the EtherCAT master device that names its bus task and the
// device watch that reports changed values. Each computes its answers from the project in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.Core.Device;
using _3S.CoDeSys.DeviceObject;
using _3S.CoDeSys.Core.Objects;
using AlmeTra.Device.Watch;
using AlmeTra.DeviceInterface;
using AlmeTra.DeviceInterface.Interface;
using AlmeTra.DeviceInterface.Interface.LSDeviceInfo;
using AlmeTra.DeviceInterface.Public;

namespace Plugins
{
    public sealed class DevInfoIdentification : IDevInfoIdentification
    {
        public int Type { get; set; }
        public string Id { get; set; }
        public string DeviceName { get; set; }
        public Guid DevGuid { get; set; }
        public int InsertIndex { get; set; }
        public IDevInfoIdentification ObjectClone() => (IDevInfoIdentification)MemberwiseClone();
    }

    /// <summary>The device description file: PLC types and, per device name, its capabilities.</summary>
    public static class DeviceInfoFile
    {
        public static Dictionary<string, DevInfoIdentification> PlcTypes { get; } = new Dictionary<string, DevInfoIdentification>();
        public static Dictionary<string, Dictionary<string, string>> Devices { get; } = new Dictionary<string, Dictionary<string, string>>();
        public static string MTrgType { get; set; } = "";
    }

    [TypeGuid("{7c3f0d52-2b8e-4f61-9a57-0e4b1d6c9a10}")]
    public sealed class DevInfoSlaveFileParserFactory : IDevInfoSlaveFileParserFactory
    {
        public IDevInfoSlaveFileParser CreateDeviceTreeParser() => new DevInfoSlaveFileParser();
    }

    /// <summary>Answers each capability query with the entry of that name for the device.</summary>
    public sealed class DevInfoSlaveFileParser : IDevInfoSlaveFileParser2
    {
        private static string Entry(string device, [CallerMemberName] string query = "")
        {
            string key = query.StartsWith("GetDevSupport") ? query.Substring(13) : query.Substring(3);
            return DeviceInfoFile.Devices.TryGetValue(device, out var entries) && entries.TryGetValue(key, out string value) ? value : "";
        }

        private static bool Flag(string device, [CallerMemberName] string query = "") => Entry(device, query) == "true";
        private static int Number(string device, [CallerMemberName] string query = "") => int.Parse(Entry(device, query));

        public string[] GetPLCDeviceType() => DeviceInfoFile.PlcTypes.Keys.ToArray();
        public IDevInfoIdentification GetDeviceIdentification(string devicename) => DeviceInfoFile.PlcTypes[devicename];
        public string GetSupportMTrgType() => DeviceInfoFile.MTrgType;
        public bool GetDevSupportDeviceDiagnosis(string sDevModel) => Flag(sDevModel);
        public bool GetDevSupportNetworkCfg(string sDevModel) => Flag(sDevModel);
        public bool GetDevSupportServoFunCode(string sDevModel) => Flag(sDevModel);
        public bool GetDevSupportEthercatAxis1027Cfg(string sDevModel) => Flag(sDevModel);
        public bool GetDevSupportCompileLimitEnable(string sDevModel) => Flag(sDevModel);
        public bool GetDevSupportContextMenuEnable(string sDevModel) => Flag(sDevModel);
        public string GetDevSupportLocalBusDeviceInfo(string sDevModel) => Entry(sDevModel);
        public string GetDevSupportEtherCatBus(string sDevModel) => Entry(sDevModel);
        public string GetDevSupportEtherCatBus2(string sDevModel) => Entry(sDevModel);
        public string GetDevSupportEthernetIPAdapter(string sDevModel) => Entry(sDevModel);
        public string GetDevSupportEthernetIPScanner(string sDevModel) => Entry(sDevModel);
        public string GetDevSupportDBExternCardA(string sDevModel) => Entry(sDevModel);
        public string GetDevSupportDBExternCardB(string sDevModel) => Entry(sDevModel);
        public string GetDevSupportSerialPort(string sDevModel) => Entry(sDevModel);
        public string GetDevSupportCOMPort(string sDevModel) => Entry(sDevModel);
        public string GetDevSupportMutilModbusTCPSlave(string sDevModel) => Entry(sDevModel);
        public string GetDevNetMask(string sDevModel) => Entry(sDevModel);
        public int GetMaxPersistent(string sDevModel) => Number(sDevModel);
        public int GetPersistentMode(string sDevModel) => Number(sDevModel);
        public string GetPersistentInfo(string sDevModel) => Entry(sDevModel);

        // Not called by the plug-ins' jobs.
        public IAutoAddModuleInfo[] GetAutoAddSlaveModuleInfo() => throw new NotSupportedException();
        public IDevInfoIdentification GetSlaveGenericAxisIdentification() => throw new NotSupportedException();
        public IDevInfoIdentification GetSlaveGenericAxisIdentification(string sEtherCATMasterVersion) => throw new NotSupportedException();
        public string GetDevicePictureName(string strDevName) => throw new NotSupportedException();
        public string GetDevicePictureName2(string strDevName) => throw new NotSupportedException();
        public int GetMaxIONumber(string sDevModel) => throw new NotSupportedException();
        public int GetMaxEtherCATAxisNumber(string sDevModel) => throw new NotSupportedException();
        public string GetDevType(string sDevModel) => throw new NotSupportedException();
        public int GetAddAxisNum(IAddAxisSlaveInfo[] addSlaveInfos, IDeviceIdentification identification) => throw new NotSupportedException();
        public bool GetDevSupportLocalBus(string sDevModel) => throw new NotSupportedException();
        public int GetDevSupportCanOpenBus(string sDevModel) => throw new NotSupportedException();
        public string GetDevSupportRS232(string sDevModel) => throw new NotSupportedException();
        public string GetDevSupportRS485(string sDevModel) => throw new NotSupportedException();
        public string GetDevSupportRS485_2(string sDevModel) => throw new NotSupportedException();
        public string GetDevSupportRS485_3(string sDevModel) => throw new NotSupportedException();
        public bool GetDevSupportTCPModbus(string sDevModel) => throw new NotSupportedException();
        public bool GetDevSupportEIP(string sDevModel) => throw new NotSupportedException();
        public bool GetDevSupportEIP2(string sDevModel) => throw new NotSupportedException();
        public int GetDevSupportLocalBusType(string sDevModel) => throw new NotSupportedException();
        public bool GetDevSupportDeviceInfoAndSetting(string sDevModel) => throw new NotSupportedException();
        public bool GetMasterDeviceInfo(string sDeviceName, ref int iType, ref string sID, ref string sVersion) => throw new NotSupportedException();
        public bool GetDevSupportLSPlugins(string sDevModel) => throw new NotSupportedException();
        public IAddAxisSlaveInfo[] GetAddAxisSlaveInfo() => throw new NotSupportedException();
        public string GetDeviceName() => throw new NotSupportedException();
        public int GetMaxIONumber() => throw new NotSupportedException();
        public int GetMaxEtherCATAxisNumber() => throw new NotSupportedException();
        public bool GetDevSupportLocalBus() => throw new NotSupportedException();
        public int GetDevSupportCanOpen() => throw new NotSupportedException();
        public string GetDevSupportEtherCatBus() => throw new NotSupportedException();
        public string GetDevSupportEtherCatBus2() => throw new NotSupportedException();
        public bool GetDevSupportLSPlugins() => throw new NotSupportedException();
        public bool GetMasterDeviceInfo(ref int iType, ref string sID, ref string sVersion) => throw new NotSupportedException();
        public bool GetSupportEtherCATMaster() => throw new NotSupportedException();
        public int GetSupportMTrgTypeEx(string sDevModel) => throw new NotSupportedException();
        public bool GetSupportEtherCATMasterEx(string sDevModel) => throw new NotSupportedException();
        public bool GetDevSupportLSPluginsEx(string sDevModel) => throw new NotSupportedException();
        public string GetDevSupportRS232() => throw new NotSupportedException();
        public string GetDevSupportRS485() => throw new NotSupportedException();
        public string GetDevSupportRS485_2() => throw new NotSupportedException();
        public string GetDevSupportRS485_3() => throw new NotSupportedException();
        public bool GetDevSupportTCPModbus() => throw new NotSupportedException();
        public bool GetDevSupportEIP() => throw new NotSupportedException();
        public bool GetDevSupportEIP2() => throw new NotSupportedException();
        public bool GetDevSupportDeviceDiagnosis() => throw new NotSupportedException();
        public bool GetDevSupportNetworkCfg() => throw new NotSupportedException();
        public bool GetDevSupportServoFunCode() => throw new NotSupportedException();
        public bool GetDevSupportEthercatAxis1027Cfg() => throw new NotSupportedException();
        public bool GetDevSupportCompileLimitEnable() => throw new NotSupportedException();
        public bool GetDevSupportDeviceInfoAndSetting() => throw new NotSupportedException();
        public bool GetDevSupportContextMenuEnable() => throw new NotSupportedException();
        public object GetDeviceInfosById(string id) => throw new NotSupportedException();
    }

    [TypeGuid("{4a1e9c77-5d20-4b3e-8f0a-6c2d9e81b7f3}")]
    public sealed class MainController : IMainController
    {
        public IDiagnosisController DiagnosisController => null;
        /// <summary>Online values can be read once the project's PLC has an online device.</summary>
        public bool CanGetOnlineValue => Common.GetDeviceMetaObj() is var mos && mos != null && SystemInstances.OnlineMgr.GetOnlineDevice(mos.ObjectGuid) != null;
    }

    internal static class ProjectDevices
    {
        public static IEnumerable<DeviceObject> All()
        {
            int handle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
            return SystemInstances.ObjectMgr.GetAllObjects(handle).Select(g => SystemInstances.ObjectMgr.GetObjectToRead(handle, g).Object).OfType<DeviceObject>();
        }
    }

    /// <summary>Reports each setting (a parameter that is no I/O channel) of a device that has no value.</summary>
    [TypeGuid("{3142251F-20E3-9A22-87DA-6654F837A8CF}")]
    public sealed class DeviceParamCheck : IDeviceParamCheck
    {
        public List<ErrorCode> GetBD2AD1DAParam() =>
            ProjectDevices.All().SelectMany(d => d.Connectors.SelectMany(c => ((ParameterSet)c.HostParameterSet).Parameters.OfType<IParameter21>()).Select(p => (d, p)))
                .Where(x => x.p.ChannelType == ChannelType.None && x.p.Value == null)
                .Select(x => new ErrorCode { PlugName = PlugNames.AlmeTra_IOModule, DeviceName = x.d.DeviceInfo.Name, ErrorMessage = "parameter " + x.p.Id + " has no value" })
                .ToList();
    }

    /// <summary>Warns of each disabled device, which runs as a virtual device.</summary>
    [TypeGuid("{918A11F7-382F-4a24-9AD6-BCEBEC340E95}")]
    public sealed class VirtualDeviceWarn : IVirtualDeviceWarn
    {
        public List<ErrorCode> GetVirtualDeviceWarn() =>
            ProjectDevices.All().Where(d => d.Disable)
                .Select(d => new ErrorCode { PlugName = PlugNames.AlmeTra_IOModule, DeviceName = d.DeviceInfo.Name, Grade = Grades.Warn, ErrorMessage = "device is disabled" })
                .ToList();
    }

    /// <summary>Reads the persistent area from the persistent settings connector of the PLC.</summary>
    [TypeGuid("{5e0a3bdf-7148-4852-b9b0-d30fb2455873}")]
    public sealed class PersistentVarListHelper : IPersistentVarListHelper2
    {
        public int GetPersistentUsedArea(out byte mode)
        {
            var plc = (IDeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(SystemInstances.Engine.Projects.PrimaryProject.Handle, Common.GetDeviceMetaObj().ObjectGuid).Object;
            int index = plc.Connectors.ToList().FindIndex(c => c.ModuleType == (int)CommonBase.EModuleType.MT_PERSISTENTSETTINGS);
            string Read(CommonBase.EChannelID channel) => CommonBase.GetDeviceObjectValue(plc, index, (int)CommonBase.EModuleType.MT_PERSISTENTSETTINGS, (int)channel);
            mode = byte.Parse(Read(CommonBase.EChannelID.C_PERSIST_MODE));
            return int.Parse(Read(CommonBase.EChannelID.C_PERSIST_ENDADDR)) - int.Parse(Read(CommonBase.EChannelID.C_PERSIST_STARTADDR));
        }

        // Not called by the plug-ins' jobs.
        public int GetPLCMaxPersistentAddress() => throw new NotSupportedException();
        public bool GetPersistentInfos(Guid plcDevGuid, out int nMode, out uint nMinAddr, out uint nMaxAddr) => throw new NotSupportedException();
        public bool SePersistentInfos(Guid plcDevGuid, int nMode, uint nMinAddr, uint nMaxAddr) => throw new NotSupportedException();
        public bool CheckAndSetPersistentBeforeLogin(_3S.CoDeSys.Core.Online.IOnlineDevice3 onlineDevice) => throw new NotSupportedException();
        public bool PLCPersistentVarIsNewMode(_3S.CoDeSys.Core.Online.IOnlineDevice onlineDevice) => throw new NotSupportedException();
        public bool ClearValues(_3S.CoDeSys.Core.Online.IOnlineDevice onlineDevice, uint nMinAddr, uint nMaxAddr) => throw new NotSupportedException();
    }

    /// <summary>An EtherCAT master device that answers the generic "GetBusTask" call with its bus task.</summary>
    public sealed class EtherCATMasterDevice : DeviceObject, IGenericInterfaceExtensionProvider
    {
        public EtherCATMasterDevice(IDeviceDescription description) : base(description) { }

        /// <summary>Name of the task that drives the bus, looked up in the task configuration.</summary>
        public string BusTaskName { get; set; }

        public bool IsFunctionAvailable(string functionName) => functionName == "GetBusTask";

        public System.Xml.XmlDocument CallFunction(string functionName, System.Xml.XmlDocument input)
        {
            var output = new System.Xml.XmlDocument();
            output.AppendChild(output.CreateElement("Output")).InnerText = Common.GetBusCycleTaskGuid(MetaObject.ProjectHandle, BusTaskName).ToString();
            return output;
        }
    }

    /// <summary>A device watch: each changed value it is given goes to the handler set on it.</summary>
    public sealed class DeviceWatchData : IDeviceWatchData
    {
        public DeviceWatchValueChangedHandler OnWatchValueChanged { get; set; }

        public void ValueChanged(WatchValueChangedArgs args) => OnWatchValueChanged?.Invoke(args);
    }

    public sealed class GeneralDiagnosisInfo : IGeneralDiagnosisInfo
    {
        public DiagnosisDeviceType DeviceType { get; set; }
        public IDeviceObject DiagnosisDeviceObject { get; set; }
        public string DiagnosisString { get; set; }
        public DateTime DiagnosisTime { get; set; }
    }
}
