// Runs every job of the two libraries on the project and the files that ExampleHost makes, with one
// harmless mistake for each job whose code checks for it, and prints what each returned.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.TaskConfig;
using AlmeTra.Device;
using AlmeTra.Device.ToolBox;
using AlmeTra.Device.Watch;
using AlmeTra.DeviceInterface.DepInject;
using AlmeTra.DeviceInterface.Interface;
using AlmeTra.DeviceInterface.Public;
using Plugins;

namespace Example
{
    /// <summary>
    /// Each step prints its results on indented lines under a numbered heading. Later steps reuse
    /// objects from earlier ones: io from step 2 in step 9, and slave from step 10 in step 13.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Windows Forms, used by the message box and its Timer in step 9, expects a
        /// single-threaded apartment.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            // Every data file path is relative, so the current folder is set to the executable's
            // folder before anything is read or written.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            // Open must run first: later steps need the registered components, the primary project
            // and the host's GUIDs.
            ExampleHost host = ExampleHost.Open();

            Console.WriteLine("1. DES");
            string secret = DBSecurity.Encrypt("admin:1234");
            // Decrypt("XYZ") feeds text that Encrypt did not produce, which is this step's
            // mistake.
            Console.WriteLine($"  Encrypt = {secret}, Decrypt = {DBSecurity.Decrypt(secret)}, Decrypt(\"XYZ\") = \"{DBSecurity.Decrypt("XYZ")}\"");

            Console.WriteLine("2. Slave description");
            // Deleting the file first makes the first Parse run with the file missing; the second
            // Parse runs after WriteDataFiles.
            File.Delete("PMCData\\DeviceSlaveDescription.xml");
            Console.WriteLine($"  before the file is written: {(SlaveDescriptParse.Parse() == null ? "null" : "parsed")}");
            ExampleHost.WriteDataFiles();
            DeviceSlaveDev dev = SlaveDescriptParse.Parse().slaveDev;
            // The dictionary is keyed by the IOModule name attribute, "IO Module" in the data
            // file.
            IOModules io = dev.Ethercat_module["IO Module"];
            // Index 0 is valid for each module kind because the file has exactly one ModuleInfo
            // under each.
            Console.WriteLine($"  IOModule {io.name}: max power {io.MaxPowerConsumption}, digital {io.digital_module.Modules[0].moduleName} ({io.digital_module.Modules[0].description}),"
                + $" analog {io.analog_module.Modules[0].moduleName}, temperature {io.temperature_module.Modules[0].moduleName}");
            // AutoAddAxisInfo[0] comes from the single AutoAddAxis slave, "109d 2001" with count
            // 2; EtherCATMasters[0] is the type "A" master.
            Console.WriteLine($"  protocol {dev.Ethercat_protocol.description}: auto-add axis {dev.Ethercat_protocol.AutoAddAxisInfo[0].ID} x{dev.Ethercat_protocol.AutoAddAxisInfo[0].AddAxisCount},"
                + $" generic axis master {dev.Ethercat_protocol.GenericAxisInfo.EtherCATMasters[0].type} {dev.Ethercat_protocol.GenericAxisInfo.EtherCATMasters[0].dev_id}");
            Console.WriteLine($"  module auto-add {dev.EtherCatModuleAutoAdd.Slaves[0].ID}, COM board {dev.BDModuleAutoAddCOM.Modules[0].moduleName}, paste {dev.PasteDevByAddNewOne.Modules[0].moduleName}");

            Console.WriteLine("3. Files");
            // The second call passes an unclosed "<Config>", the malformed case.
            Console.WriteLine($"  WriteStrToXML(EtherCATConfig) = {SlaveDescriptParse.WriteStrToXML("EtherCATConfig", "<Config><Master>A</Master></Config>")},"
                + $" with broken XML = {SlaveDescriptParse.WriteStrToXML("EtherCATConfig", "<Config>")}");
            SlaveDescriptParse.FileStreamWrite("notes.txt", "cycle 4 ms");
            // Reads back the file written on the line above.
            Console.WriteLine($"  FileStreamRead = {SlaveDescriptParse.FileStreamRead("notes.txt")}");

            Console.WriteLine("4. XmlProcess");
            // 1 << 16 gives a 65536-byte buffer, large enough for the small diagnosis file.
            byte[] buffer = new byte[1 << 16];
            bool read = SlaveDescriptParse.GetXmlFileStreamData(new StringBuilder("PMCData\\DiagnosisDefines_en.xml"), buffer, out int length);
            // 17 bytes is the length of "<DiagInformation>", the text WriteDiagnosisDefines puts
            // first; File.WriteAllText writes UTF-8 without a byte order mark, so byte 0 is "<".
            // The second call reads a file that does not exist.
            Console.WriteLine($"  {read}, {length} bytes: {Encoding.UTF8.GetString(buffer, 0, 17)}...; missing file = {SlaveDescriptParse.GetXmlFileStreamData(new StringBuilder("PMCData\\none.xml"), buffer, out _)}");

            Console.WriteLine("5. Diagnosis defines");
            // Switching off the OS culture lets SpecificStartupCulture decide. zh-TW has no file
            // of its own among those written, so its line shows which file the parser uses
            // instead.
            ComponentManager.Singleton.SameStartupCultureAsOS = false;
            foreach (string culture in new[] { "zh-CN", "en-US", "zh-TW" })
            {
                ComponentManager.Singleton.SpecificStartupCulture = new System.Globalization.CultureInfo(culture);
                // Index 0 is the single EthercatInfo entry each file holds.
                EthercatInfo info = DiagnosisDefines.Parse().EthercatInfos[0];
                Console.WriteLine($"  {culture}: code {info.CodeValue}: {info.Information} / {info.reason} / {info.solution}");
            }

            Console.WriteLine("6. Toolbox");
            // Null as the last argument makes this category a root; the child passes root there
            // and excludes the PLC's id.
            var root = new ClassifiedToolBoxCategory("Motion", "Motion blocks", CategoryType.Predefined, null, null);
            var child = new ClassifiedToolBoxCategory("Axis", "Single axis", CategoryType.UserDefined, null, root) { ExcludedCPUIds = new[] { ExampleHost.PlcId } };
            var empty = new ClassifiedToolBoxCategory { Text = "Empty" };
            // The empty string is the mistake case for ExcludedCPUIdsContain.
            Console.WriteLine($"  {child.Text} ({child.CategoryType}) under {((ClassifiedToolBoxCategory)child.ParentCategory).Text} ({root.CategoryType}); {empty.Text} ({empty.CategoryType});"
                + $" excludes {ExampleHost.PlcId}: {child.ExcludedCPUIdsContain(ExampleHost.PlcId)}, excludes \"\": {child.ExcludedCPUIdsContain("")}");

            Console.WriteLine("7. Watch");
            // The handler prints the EtherCAT string for EthercatDiagnosisValueChangedArgs and the
            // joined DiagnosisString values for GeneralDiagnosisValueChangedArgs. For any other
            // args the ?? chain falls through to an empty array, so nothing follows the colon.
            var watch = new DeviceWatchData { OnWatchValueChanged = args => Console.WriteLine($"  {args.GetType().Name} {args.ChangedVarIdentifier}: "
                + ((args as EthercatDiagnosisValueChangedArgs)?.EthercatDiagnosisString ?? string.Join(", ", (args as GeneralDiagnosisValueChangedArgs)?.GeneralDiagnosisInfoList.Select(i => i.DiagnosisString) ?? new string[0]))) };
            watch.ValueChanged(new EthercatDiagnosisValueChangedArgs("slave 1 lost") { ChangedVarIdentifier = "EtherCAT_Master.Diag" });
            watch.ValueChanged(new GeneralDiagnosisValueChangedArgs(new List<IGeneralDiagnosisInfo> { new GeneralDiagnosisInfo { DeviceType = DiagnosisDeviceType.Ethercat, DiagnosisString = "overheat" } }) { ChangedVarIdentifier = "IO_Module.Diag" });
            var fault = new FaultExtraInfo { strExtraInfo1 = "axis 1" };
            Console.WriteLine($"  fault {FaultType.Error}: {fault.strExtraInfo1}");

            Console.WriteLine("8. Shared parser factory");
            // ReferenceEquals on two separate reads shows whether the property hands every caller
            // the same object.
            Console.WriteLine($"  {AppHandle.DevInfoSlaveFile.GetType().Name}, same for all callers: {ReferenceEquals(AppHandle.DevInfoSlaveFile, AppHandle.DevInfoSlaveFile)}");

            Console.WriteLine("9. Common");
            Console.WriteLine($"  data folder {Common.GetPMC600DataFolder()}, app {Common.GetCurAppVision()}");
            // A Forms Timer ticks on this thread's message loop, so the Tick runs while
            // ShowMessageBox waits below. Stopping the timer first makes it click only once.
            // Last() throws if no form is open when it fires.
            var closer = new Timer { Interval = 500 };
            // Presses the box's button, as a user would.
            closer.Tick += (s, e) => { closer.Stop(); Application.OpenForms.Cast<Form>().Last().Controls.OfType<Button>().First().PerformClick(); };
            closer.Start();
            Console.WriteLine($"  ShowMessageBox = {Common.ShowMessageBox("Example", MessageBoxButtons.OK, MessageBoxIcon.Information)}");
            // Writes the DI16 ModuleInfo from step 2 and reads it back, so the printed description
            // should be "16 digital inputs".
            Common.SerializeToXml("module.xml", io.digital_module.Modules[0]);
            Console.WriteLine($"  DeserializeFromXml: {((ModuleInfo)Common.DeserializeFromXml("module.xml", typeof(ModuleInfo))).description}");
            // "0x1F" is hexadecimal 31 and "42" is decimal; "0xZZ" has no valid hex digits.
            Console.WriteLine($"  TryParseValue(0x1F) = {Common.TryParseValue("0x1F", out uint hex)} {hex}, (42) = {Common.TryParseValue("42", out uint dec)} {dec}, (0xZZ) = {Common.TryParseValue("0xZZ", out _)}");

            Console.WriteLine("10. IO mapping");
            // Read again from the object manager so the calls below act on the stored slave.
            var slave = host.SlaveDevice;
            Console.WriteLine($"  DefineDeviceParaBitType(std:REAL) = {Common.DefineDeviceParaBitType(slave, "std:REAL", "Locate_std:REAL")}, CreatEtherCATSlaveModule_IOMaping = {Common.CreatEtherCATSlaveModule_IOMaping(slave)}");
            // Lists the type definitions after the two calls above and reads the ParamType of
            // input ETC_INP + 1 to show what they changed.
            Console.WriteLine($"  types {string.Join(", ", slave.TypeDefinitions.Types.Keys)}; input 1 is {((_3S.CoDeSys.DeviceObject.IParameter21)slave.Connectors[0].HostParameterSet.GetParameter(Common.ETC_INP + 1)).ParamType}");
            // An empty variable name is the mistake case. GetIOMappingVariable runs last, after
            // the empty-name call.
            Console.WriteLine($"  SetIOMappingDescription = {Common.SetIOMappingDescription(slave, 1, "", "Start", "Start button")}, SetIOMappingVariable = {Common.SetIOMappingVariable(slave, 1, "Application.GVL.xStart")},"
                + $" with no name = {Common.SetIOMappingVariable(slave, 1, "")}, GetIOMappingVariable = {Common.GetIOMappingVariable(slave, 1)}");

            Console.WriteLine("11. Tasks");
            // AddTask must run first: ModifyTaskPara and getTaskObj find EtherCAT_Task by its
            // name.
            Common.AddTask(ExampleHost.PlcId, "EtherCAT_Pou", "EtherCAT_Task", "", 4000, false, 2);
            Common.ModifyTaskPara("EtherCAT_Task", 0, 3);
            Common.AddExternEventTask("Ecat_Sync");
            ITaskObject ecat = Common.getTaskObj("EtherCAT_Task");
            // For a name with no task, getTaskObj's result is printed as "null" through ?. and ??.
            Console.WriteLine($"  EtherCAT_Task: {Common.GetTaskInterval(ecat)} µs, priority {((ITaskObject6)ecat).Priority}; MainTask: {Common.GetTaskInterval(Common.getTaskObj("MainTask"))} µs; NoSuchTask: {Common.getTaskObj("NoSuchTask")?.Name ?? "null"}");
            Console.WriteLine($"  RemoveTaskPOU(MainTask, PLC_PRG) = {Common.RemoveTaskPOU("MainTask", "PLC_PRG")}, again = {Common.RemoveTaskPOU("MainTask", "PLC_PRG")}; IsExcistMainTask = {Common.IsExcistMainTask()}");
            // Reads the task configuration through GetTaskConfig's GUID to list its external
            // events after AddExternEventTask.
            var taskConfig = (TaskConfigObject)SystemInstances.ObjectMgr.GetObjectToRead(host.Handle, Common.GetTaskConfig()).Object;
            Console.WriteLine($"  task config events: {string.Join(", ", taskConfig.ExternalEvents)}; bus cycle task {Common.GetBusCycleTaskGuid(host.Handle, "EtherCAT_Task")}, master's bus task {Common.GetDeviceBusTaskGuid(host.Handle, host.Master)}");

            Console.WriteLine("12. Device tree");
            var plcStub = Common.GetDeviceMetaObj();
            Console.WriteLine($"  PLC {Common.GetDeviceName()} {Common.GetDeviceId()} ({plcStub.Name}), identification {Common.GetDeviceIdentification(plcStub).Id}, main {Common.GetMainPLCIdentification().Type},"
                + $" own PLC: {Common.IsEvmeNexPLCDevice(Common.GetMainPLCIdentification())}, property {Common.GetDeviceProperty(plcStub).DeviceIdentification.Id}");
            Console.WriteLine($"  root {Common.GetDevInfoObjectGuid(host.Handle, host.Application) == host.Plc}, IO application {Common.GetDeviceObjectIOApplication(host.Handle, host.Slave) == host.Application},"
                + $" PLC logic {Common.GetPLCLogicGuid() == host.PlcLogic}, topmost {Common.GetTopestObjectOfAcitiveApplication() == host.Plc}");
            // "IO_Module" already exists under the master. Open put two slaves there, one
            // disabled, which the true and false calls let compare.
            Console.WriteLine($"  unique name for IO_Module: {Common.GetUniqueObjectName(host.Handle, host.Master, Guid.Empty, "IO_Module")}, slaves {Common.GetChildObj(plcStub, true).Count} (enabled {Common.GetChildObj(plcStub, false).Count})");
            // "Master_X" names no device and is the mistake case.
            Console.WriteLine($"  master {Common.GetDeviceMasterGuidByName(Common.EtherCAT_Name_A, DiagnosisDeviceType.Ethercat) == host.Master}, unknown master {Common.GetDeviceMasterGuidByName("Master_X", DiagnosisDeviceType.Ethercat)}");
            Console.WriteLine($"  online device of the slave is the PLC's: {Common.GetOnlineDevice(slave).DeviceObjectGuid == host.Plc}, main controller can read online values: {Common.GetMainController().CanGetOnlineValue}");

            Console.WriteLine("13. Capabilities");
            // ref arguments must be assigned before the call. The same variables are reused, so
            // each printout shows what the latest call left in them.
            string type = "", id = "", version = "", port = "", localBus = "";
            bool enabled = false;
            int mode = 0, count = 0, init = 0;
            // Fills id and version, which the next line prints before GetECATVersionInfo_A
            // overwrites them.
            Common.GetVersionInfo(ref id, ref version);
            // isSupportNetworkCfg(null) is the mistake case.
            Console.WriteLine($"  PAC {Common.IsPAC()}, MC {Common.IsMC()}, SC500 {Common.IsSC500()}, diagnosis {Common.isSupportDeviceDiagnosis()}/{Common.isSupportDeviceDiagnosis(slave)}, network {Common.isSupportNetworkCfg()}/{Common.isSupportNetworkCfg(null)},"
                + $" MTrig {Common.isSupportMTrig_HSIO()}, servo {Common.isSupportServoFunCode()}, 1027 {Common.isSupportEthercatAxis1027Cfg()}, compile limit {Common.isSupportCompileLimitEnable()}, context menu {Common.isSupportContextMenuEnable()}");
            // Interpolated parts are evaluated left to right. {id} {version} show GetVersionInfo's
            // values, {enabled} {port} show bus A's, and the last {enabled} shows bus B's.
            Console.WriteLine($"  local bus type {Common.GetLocalBusType()}, EtherCAT {id} {version}; A {Common.GetECATVersionInfo_A(ref enabled, ref id, ref version, ref port)} {enabled} {port}; B {Common.GetECATVersionInfo_B(ref enabled, ref id, ref version, ref port)} {enabled}");
            Common.GetEthernetIPAdapterVersionInfo(ref type, ref id, ref version);
            Console.Write($"  EIP adapter {type} {id} {version}");
            Common.GetEthernetIPScannerVersionInfo(ref type, ref id, ref version);
            Console.WriteLine($", scanner {type} {id} {version}");
            // Each {type} or {id} placed right after a call shows the value that call wrote.
            Console.Write($"  card A {Common.GetBDExternCardAVersionInfo(ref type, ref id, ref version)} {id}, card B {Common.GetBDExternCardBVersionInfo(ref type, ref id, ref version)},");
            Console.Write($" serial {Common.GetSerialPortVersionInfo(ref type, ref id, ref version)} {type}, COM {Common.GetCOMPortVersionInfo(ref type, ref id, ref version)} {type},");
            Console.WriteLine($" Modbus TCP {Common.GetMutilModbusTcpDevInfo(ref type, ref id, ref version)} {id}, local bus {Common.GetLocalBusDeviceInfo(ref localBus, ref type, ref id, ref version)} {localBus} {type}");
            // Open's Devices table holds MaxPersistent "4", PersistentMode "1" and PersistentInfo
            // "1,512,0".
            Console.WriteLine($"  persistent max {Common.GetMaxPersistent()}, mode {Common.GetPersistentMode()}, info {Common.GetPersistentInfo(ref mode, ref count, ref init)} {mode},{count},{init},"
                + $" used {Common.GetAddrPersistentDataInfo(out byte usedMode)} (mode {usedMode}), net mask {Common.GetNetMask()}");
            // The PLC carries the persistent connector that Open filled with 1, 0 and 2048; the
            // slave has none.
            Console.WriteLine($"  area {Common.GetAreaParmetersFormPLC(host.Plc, out byte areaMode, out uint start, out uint end, out uint size)} {areaMode} {start}-{end} ({size}), slave has none: {Common.GetAreaParmetersFormPLC(host.Slave, out _, out _, out _, out _)}");

            Console.WriteLine("14. Device IDs");
            // Besides the exact PlcId, the upper-case "109D 0023" and "abc" test how the lookup
            // handles case and unknown ids. ?.ToString() ?? "null" prints a null result.
            Console.WriteLine($"  {Common.GetDeviceID(SelbeNorPlcDevice.SC5U_40E16DS)} -> {Common.IDToDeviceName(ExampleHost.PlcId)}, \"109D 0023\" -> {Common.IDToDeviceName("109D 0023")}, \"abc\" -> {Common.IDToDeviceName("abc")?.ToString() ?? "null"};"
                + $" SC5 {Common.IsSC5Series(ExampleHost.PlcId)}, SC2 {Common.IsSC2Series(ExampleHost.PlcId)}");

            Console.WriteLine("15. Plug errors");
            // Runs last, after every other step has acted on the project.
            foreach (ErrorCode error in Common.PlugError())
                Console.WriteLine($"  {error.Grade} {error.PlugName} {error.DeviceName}: {error.ErrorMessage}");
        }
    }
}
