// One short test for each job of the two libraries, on the project and files that the example makes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.DeviceObject;
using _3S.CoDeSys.TaskConfig;
using AlmeTra.Device;
using AlmeTra.Device.ToolBox;
using AlmeTra.Device.Watch;
using AlmeTra.DeviceInterface.DepInject;
using AlmeTra.DeviceInterface.Interface;
using AlmeTra.DeviceInterface.Public;
using Example;
using Plugins;
using Xunit;

namespace AlmeTra.Tests
{
    /// <summary>
    /// Deriving from HostTest means each test's new instance reopens the example project and
    /// rewrites the data files, so changes one test makes to tasks, devices or files don't carry
    /// into the next.
    /// </summary>
    public class JobTests : HostTest
    {
        [Fact]
        public void EncryptsAndDecryptsDes()
        {
            string secret = DBSecurity.Encrypt("admin:1234");
            // The pattern asks for 32 upper-case hex digits, which is 16 bytes of cipher text for
            // the 10-character input, and Decrypt must turn that hex back into the exact plain
            // text.
            Assert.Matches("^[0-9A-F]{32}$", secret);
            Assert.Equal("admin:1234", DBSecurity.Decrypt(secret));
        }

        [Fact]
        public void ParsesSlaveDescription()
        {
            // Parse returns a wrapper whose slaveDev holds the whole description, and the module
            // dictionary is keyed by the display name "IO Module".
            DeviceSlaveDev dev = SlaveDescriptParse.Parse().slaveDev;
            IOModules io = dev.Ethercat_module["IO Module"];
            Assert.Equal("5000", io.MaxPowerConsumption);
            Assert.Equal("DI16", io.digital_module.Modules[0].moduleName);
            Assert.Equal("AD4", io.analog_module.Modules[0].moduleName);
            Assert.Equal("PT4", io.temperature_module.Modules[0].moduleName);
            // The remaining checks reach the auto-add and paste sections, and every value is kept
            // as text, so counts and ids are compared as strings.
            Assert.Equal("2", dev.Ethercat_protocol.AutoAddAxisInfo[0].AddAxisCount);
            Assert.Equal("109d 0101", dev.Ethercat_protocol.GenericAxisInfo.EtherCATMasters[0].dev_id);
            Assert.Equal("109d 3001", dev.EtherCatModuleAutoAdd.Slaves[0].ID);
            Assert.Equal("BD_COM", dev.BDModuleAutoAddCOM.Modules[0].moduleName);
            Assert.Equal("BD_2AD1DA", dev.PasteDevByAddNewOne.Modules[0].moduleName);
        }

        [Fact]
        public void WritesXmlAndTextFiles()
        {
            // WriteStrToXML returns 0 once the XML is well formed and written under PMCData, in a
            // folder and file named after the first argument with an .XML extension.
            Assert.Equal(0, SlaveDescriptParse.WriteStrToXML("EtherCATConfig", "<Config><Master>A</Master></Config>"));
            Assert.Contains("<Master>A</Master>", File.ReadAllText("PMCData\\EtherCATConfig/EtherCATConfig.XML"));
            // A string that isn't well-formed XML gives -1 instead of an exception.
            Assert.Equal(-1, SlaveDescriptParse.WriteStrToXML("EtherCATConfig", "<Config>"));
            // The text round trip uses a path relative to the working directory, which HostTest
            // set to the test binaries' folder.
            SlaveDescriptParse.FileStreamWrite("notes.txt", "cycle 4 ms");
            Assert.Equal("cycle 4 ms", SlaveDescriptParse.FileStreamRead("notes.txt"));
        }

        [Fact]
        public void ReadsXmlThroughNativeLibrary()
        {
            // The caller owns the buffer and must size it for the whole file; 64 KiB is enough for
            // the example's file, and length reports how many bytes were filled.
            byte[] buffer = new byte[1 << 16];
            // The path goes in a StringBuilder for the native call, and the bytes returned must
            // equal the file's raw bytes.
            Assert.True(SlaveDescriptParse.GetXmlFileStreamData(new StringBuilder("PMCData\\DiagnosisDefines.xml"), buffer, out int length));
            Assert.Equal(File.ReadAllBytes("PMCData\\DiagnosisDefines.xml"), buffer.Take(length));
            // A file that doesn't exist makes the call return false.
            Assert.False(SlaveDescriptParse.GetXmlFileStreamData(new StringBuilder("PMCData\\none.xml"), buffer, out _));
        }

        [Fact]
        public void ReadsDiagnosisDefinesOfTheCulture()
        {
            // Turning off the OS culture makes the specific culture pick which diagnosis defines
            // are read; with zh-CN the single entry carries Chinese information and solution text,
            // while its reason stays English.
            ComponentManager.Singleton.SameStartupCultureAsOS = false;
            ComponentManager.Singleton.SpecificStartupCulture = new CultureInfo("zh-CN");
            EthercatInfo info = DiagnosisDefines.Parse().EthercatInfos.Single();
            Assert.Equal(("4097", "从站掉线", "Link down", "检查网线"), (info.CodeValue.ToString(), info.Information, info.reason, info.solution));
        }

        [Fact]
        public void BuildsToolBoxCategoryTree()
        {
            // A root takes null as its parent, and the child gets root as parent and excludes the
            // example PLC's id.
            var root = new ClassifiedToolBoxCategory("Motion", "Motion blocks", CategoryType.Predefined, null, null);
            var child = new ClassifiedToolBoxCategory("Axis", "Single axis", CategoryType.UserDefined, null, root) { ExcludedCPUIds = new[] { ExampleHost.PlcId } };
            Assert.Same(root, child.ParentCategory);
            // The parameterless constructor gives the MyFavorite type.
            Assert.Equal(CategoryType.MyFavorite, new ClassifiedToolBoxCategory().CategoryType);
            Assert.True(child.ExcludedCPUIdsContain(ExampleHost.PlcId));
            // An id that is not in the excluded list is not reported as contained.
            Assert.False(child.ExcludedCPUIdsContain("109d 0024"));
        }

        [Fact]
        public void ReportsWatchedChanges()
        {
            var seen = new List<WatchValueChangedArgs>();
            // OnWatchValueChanged receives each args object passed to ValueChanged in call order,
            // so seen[0] and seen[1] match the two calls, and both kinds arrive as the common
            // WatchValueChangedArgs.
            var watch = new DeviceWatchData { OnWatchValueChanged = seen.Add };
            watch.ValueChanged(new EthercatDiagnosisValueChangedArgs("slave 1 lost") { ChangedVarIdentifier = "Master.Diag" });
            watch.ValueChanged(new GeneralDiagnosisValueChangedArgs(new List<IGeneralDiagnosisInfo> { new GeneralDiagnosisInfo { DiagnosisString = "overheat" } }));
            Assert.Equal("slave 1 lost", ((EthercatDiagnosisValueChangedArgs)seen[0]).EthercatDiagnosisString);
            Assert.Equal("Master.Diag", seen[0].ChangedVarIdentifier);
            Assert.Equal("overheat", ((GeneralDiagnosisValueChangedArgs)seen[1]).GeneralDiagnosisInfoList.Single().DiagnosisString);
        }

        [Fact]
        public void SharesOneParserFactory()
        {
            // The factory property hands back the same instance on every read, compared here by
            // reference.
            Assert.IsType<DevInfoSlaveFileParserFactory>(AppHandle.DevInfoSlaveFile);
            Assert.Same(AppHandle.DevInfoSlaveFile, AppHandle.DevInfoSlaveFile);
        }

        [Fact]
        public void CommonHelpersWork()
        {
            // The data folder path ends in PMCData, the folder that holds the data files.
            Assert.EndsWith("PMCData", Common.GetPMC600DataFolder());
            Assert.Equal("CODESYS", Common.GetCurAppVision());
            // ShowMessageBox blocks until the box is closed, so a 300 ms timer stops itself and
            // clicks the first button of the newest open form; without it the test would wait for
            // a user.
            var closer = new Timer { Interval = 300 };
            closer.Tick += (s, e) => { closer.Stop(); Application.OpenForms.Cast<Form>().Last().Controls.OfType<Button>().First().PerformClick(); };
            closer.Start();
            Assert.Equal(DialogResult.OK, Common.ShowMessageBox("Test", MessageBoxButtons.OK, MessageBoxIcon.Information));
            // SerializeToXml and DeserializeFromXml round-trip a ModuleInfo through a file, and
            // the result comes back as object, so it needs a cast.
            Common.SerializeToXml("module.xml", new ModuleInfo { moduleName = "DI16", description = "16 inputs" });
            Assert.Equal("16 inputs", ((ModuleInfo)Common.DeserializeFromXml("module.xml", typeof(ModuleInfo))).description);
            // Text without a hex prefix is read as decimal.
            Assert.True(Common.TryParseValue("42", out uint value));
            Assert.Equal(42u, value);
        }

        [Fact]
        public void MapsSlaveIO()
        {
            DeviceObject slave = Host.SlaveDevice;
            // The bit type is defined first and the IO mapping is created after it; the check then
            // reads the input parameter one past the ETC_INP base on the first connector, cast to
            // IParameter21 to reach ParamType.
            Assert.True(Common.DefineDeviceParaBitType(slave, "std:BYTE", "Bits8"));
            Assert.True(Common.CreatEtherCATSlaveModule_IOMaping(slave));
            Assert.Equal("Locate_std:WORD", ((IParameter21)slave.Connectors[0].HostParameterSet.GetParameter(Common.ETC_INP + 1)).ParamType);
            // Mapping entry 1 gets a description and then a variable, which GetIOMappingVariable
            // reads back.
            Assert.True(Common.SetIOMappingDescription(slave, 1, "", "Start", "Start button"));
            Assert.True(Common.SetIOMappingVariable(slave, 1, "Application.GVL.xStart"));
            Assert.Equal("Application.GVL.xStart", Common.GetIOMappingVariable(slave, 1));
        }

        [Fact]
        public void ConfiguresTasks()
        {
            // The new task starts with interval 4000 and priority 2; ModifyTaskPara then sets its
            // priority to 3, which the task reports as the text "3".
            Common.AddTask(ExampleHost.PlcId, "EtherCAT_Pou", "EtherCAT_Task", "", 4000, false, 2);
            Common.ModifyTaskPara("EtherCAT_Task", 0, 3);
            Common.AddExternEventTask("Ecat_Sync");
            ITaskObject task = Common.getTaskObj("EtherCAT_Task");
            Assert.Equal((4000, "3"), (Common.GetTaskInterval(task), ((ITaskObject6)task).Priority));
            // MainTask comes from the example project with an interval of 10000.
            Assert.Equal(10000, Common.GetTaskInterval(Common.getTaskObj("MainTask")));
            // Removing the POU works once, and a second try returns false because PLC_PRG is no
            // longer under MainTask.
            Assert.True(Common.RemoveTaskPOU("MainTask", "PLC_PRG"));
            Assert.False(Common.RemoveTaskPOU("MainTask", "PLC_PRG"));
            Assert.True(Common.IsExcistMainTask());
            Assert.Equal(Host.TaskConfig, Common.GetTaskConfig());
            // The external event added above is looked up on the task configuration object read
            // through the object manager.
            var taskConfig = (TaskConfigObject)SystemInstances.ObjectMgr.GetObjectToRead(Host.Handle, Host.TaskConfig).Object;
            Assert.Contains("Ecat_Sync", taskConfig.ExternalEvents);
            // The bus cycle task found by task name is the same object that the master device
            // reports as its bus task.
            Guid busTask = Common.GetBusCycleTaskGuid(Host.Handle, "EtherCAT_Task");
            Assert.Equal(task.MetaObject.ObjectGuid, busTask);
            Assert.Equal(busTask, Common.GetDeviceBusTaskGuid(Host.Handle, Host.Master));
        }

        [Fact]
        public void QueriesDeviceTree()
        {
            IMetaObjectStub plc = Common.GetDeviceMetaObj();
            // Device name, id and guid are compared as one tuple against the example PLC.
            Assert.Equal((ExampleHost.PlcName, ExampleHost.PlcId, Host.Plc), (Common.GetDeviceName(), Common.GetDeviceId(), plc.ObjectGuid));
            Assert.Equal(ExampleHost.PlcId, Common.GetDeviceIdentification(plc).Id);
            Assert.Equal(ExampleHost.PlcId, Common.GetDeviceProperty(plc).DeviceIdentification.Id);
            // The main PLC's identification counts as an EvmeNex device in the example project.
            Assert.True(Common.IsEvmeNexPLCDevice(Common.GetMainPLCIdentification()));
            Assert.Equal(Host.Plc, Common.GetDevInfoObjectGuid(Host.Handle, Host.Application));
            Assert.Equal(Host.Application, Common.GetDeviceObjectIOApplication(Host.Handle, Host.Slave));
            Assert.Equal(Host.PlcLogic, Common.GetPLCLogicGuid());
            Assert.Equal(Host.Plc, Common.GetTopestObjectOfAcitiveApplication());
            // In the example project the base name IO_Module comes back with _1 appended under the
            // master.
            Assert.Equal("IO_Module_1", Common.GetUniqueObjectName(Host.Handle, Host.Master, Guid.Empty, "IO_Module"));
            // The flag changes the PLC's child count, giving 2 with true and 1 with false.
            Assert.Equal((2, 1), (Common.GetChildObj(plc, true).Count, Common.GetChildObj(plc, false).Count));
            // Only one master exists at this point, so name A finds it.
            Assert.Equal(Host.Master, Common.GetDeviceMasterGuidByName(Common.EtherCAT_Name_A, DiagnosisDeviceType.Ethercat));
            Assert.Equal(Host.Plc, Common.GetOnlineDevice(Host.SlaveDevice).DeviceObjectGuid);
            Assert.IsType<MainController>(Common.GetMainController());
            var identification = new DeviceIdentification(64, "109D 1001");
            // A second master named B is added under the PLC, and after that name B returns the
            // new master rather than the first.
            Guid masterB = SystemInstances.ObjectMgr.AddObject(Host.Handle, Host.Plc, Common.EtherCAT_Name_B, new EtherCATMasterDevice(new DeviceDescription("EtherCAT Master", identification)), new DeviceProperty(identification));
            Assert.Equal(masterB, Common.GetDeviceMasterGuidByName(Common.EtherCAT_Name_B, DiagnosisDeviceType.Ethercat));
        }

        [Fact]
        public void ReadsCapabilitiesAndVersions()
        {
            // The ref arguments get initial values because C# requires ref variables to be
            // assigned before the call.
            string type = "", id = "", version = "", port = "", bus = "";
            bool enabled = false;
            int mode = 0, count = 0, init = 0;
            // Each tuple bundles the capability answers for the example PLC so one assertion
            // checks them together; isSupportMTrig_HSIO returns text, not a flag.
            Assert.Equal((true, false, false), (Common.IsPAC(), Common.IsMC(), Common.IsSC500()));
            Assert.Equal((true, false, true, false), (Common.isSupportDeviceDiagnosis(), Common.isSupportServoFunCode(), Common.isSupportEthercatAxis1027Cfg(), Common.isSupportCompileLimitEnable()));
            Assert.Equal(("HSIO", true, true), (Common.isSupportMTrig_HSIO(), Common.isSupportNetworkCfg(), Common.isSupportContextMenuEnable()));
            Assert.Equal(1, Common.GetLocalBusType());
            Common.GetVersionInfo(ref id, ref version);
            Assert.Equal(("109D 1001", "3.5.0.0"), (id, version));
            // Interface A reports version info and a port, while B returns false in the example
            // project.
            Assert.True(Common.GetECATVersionInfo_A(ref enabled, ref id, ref version, ref port));
            Assert.Equal("eth0", port);
            Assert.False(Common.GetECATVersionInfo_B(ref enabled, ref id, ref version, ref port));
            Common.GetEthernetIPAdapterVersionInfo(ref type, ref id, ref version);
            Assert.Equal("109d 0300", id);
            Common.GetEthernetIPScannerVersionInfo(ref type, ref id, ref version);
            Assert.Equal("109d 0301", id);
            // The same pattern holds for the extern cards: card A answers and card B does not.
            Assert.True(Common.GetBDExternCardAVersionInfo(ref type, ref id, ref version));
            Assert.False(Common.GetBDExternCardBVersionInfo(ref type, ref id, ref version));
            // The serial and COM port entries report their type codes as text.
            Assert.True(Common.GetSerialPortVersionInfo(ref type, ref id, ref version));
            Assert.Equal("40103", type);
            Assert.True(Common.GetCOMPortVersionInfo(ref type, ref id, ref version));
            Assert.Equal("40203", type);
            Assert.True(Common.GetMutilModbusTcpDevInfo(ref type, ref id, ref version));
            Assert.True(Common.GetLocalBusDeviceInfo(ref bus, ref type, ref id, ref version));
            Assert.Equal("EBus", type);
            // Persistent limits and net mask are read as plain values, while GetPersistentInfo
            // fills its three refs with mode 1, count 512 and init 0.
            Assert.Equal((4, 1, "255.255.255.0"), (Common.GetMaxPersistent(), Common.GetPersistentMode(), Common.GetNetMask()));
            Assert.True(Common.GetPersistentInfo(ref mode, ref count, ref init));
            Assert.Equal((1, 512, 0), (mode, count, init));
            // The address-based persistent info returns 2048 and gives its mode through the out
            // byte.
            Assert.Equal(2048, Common.GetAddrPersistentDataInfo(out byte usedMode));
            // Area parameters come from the PLC node, for example start 0 and end 4096 with size
            // 4096; asked for the slave, the call returns false.
            Assert.True(Common.GetAreaParmetersFormPLC(Host.Plc, out byte areaMode, out uint start, out uint end, out uint size));
            Assert.Equal((1, 0u, 4096u, 4096u), (areaMode, start, end, size));
            Assert.False(Common.GetAreaParmetersFormPLC(Host.Slave, out _, out _, out _, out _));
        }

        [Fact]
        public void MapsDeviceIds()
        {
            // Device enum and id convert both ways for the example PLC, which belongs to the SC5
            // series and not to SC2.
            Assert.Equal(ExampleHost.PlcId, Common.GetDeviceID(SelbeNorPlcDevice.SC5U_40E16DS));
            Assert.Equal(SelbeNorPlcDevice.SC5U_40E16DS, Common.IDToDeviceName(ExampleHost.PlcId));
            Assert.True(Common.IsSC5Series(ExampleHost.PlcId));
            Assert.False(Common.IsSC2Series(ExampleHost.PlcId));
        }

        [Fact]
        public void GathersPlugErrors()
        {
            // Each error is reduced to grade, device name and message so the list compares by
            // value, and the Error entry must come before the Warn entry.
            var errors = Common.PlugError().Select(e => (e.Grade, e.DeviceName, e.ErrorMessage)).ToList();
            Assert.Equal(new[] { (Grades.Error, "IO Module", "parameter 2 has no value"), (Grades.Warn, "IO Module", "device is disabled") }, errors);
        }
    }
}
