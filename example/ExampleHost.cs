// The host's part of the example: registers the components, opens a project with a PLC and its
// children in the stand-in host, and writes the data files that the plug-ins read.
using System;
using System.IO;
using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.Core.Project;
using _3S.CoDeSys.DeviceObject;
using _3S.CoDeSys.PlcLogicObject;
using _3S.CoDeSys.TaskConfig;
using _3S.CoDeSys.TaskConfigUtilities;
using AlmeTra.DeviceInterface.Public;
using Plugins;

namespace Example
{
    /// <summary>
    /// Built only by Open, which fills every property through the private setters; Program keeps
    /// the returned host and uses its Handle and GUIDs to look up the objects Open put in the
    /// project.
    /// </summary>
    public sealed class ExampleHost
    {
        /// <summary>
        /// PlcName is used in three places: as the key of DeviceInfoFile.PlcTypes, as the key of
        /// DeviceInfoFile.Devices, and as the PLC's device description name. PlcId is the
        /// identification Id in all of them.
        /// </summary>
        public const string PlcName = "SC5U_40E16DS";
        public const string PlcId = "109d 0023";
        /// <summary>
        /// Id of the FilterTime parameter on the slave's second connector; Open gives it no value.
        /// </summary>
        public const long SettingId = 2;

        /// <summary>
        /// Each Open takes the current value and increments it, so the first host gets handle 1 and
        /// a second Open would get 2.
        /// </summary>
        private static int s_nextHandle = 1;

        /// <summary>
        /// Each GUID below is the value ObjectMgr.AddObject returned when Open added that object.
        /// Program compares them with what Common's lookups return.
        /// </summary>
        public int Handle { get; private set; }
        public Guid Plc { get; private set; }
        public Guid PlcLogic { get; private set; }
        public Guid Application { get; private set; }
        public Guid TaskConfig { get; private set; }
        public Guid Master { get; private set; }
        public Guid Slave { get; private set; }
        public Guid SpareSlave { get; private set; }

        /// <summary>
        /// Reads the slave again through ObjectMgr on every access, so it is only meaningful after
        /// Open has set Slave. The cast throws InvalidCastException if the stored object is not a
        /// DeviceObject.
        /// </summary>
        public DeviceObject SlaveDevice => (DeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(Handle, Slave).Object;

        /// <summary>Registers the components and opens a new project, which becomes the primary one.</summary>
        public static ExampleHost Open()
        {
            // Register keys each type by its TypeGuid attribute, so all seven types need one.
            // GetSystemInstance further down only finds implementations among registered types, so
            // this loop must run before the repository is fetched.
            foreach (Type component in new[] { typeof(DeviceRepository), typeof(TaskConfigUtilities), typeof(DevInfoSlaveFileParserFactory), typeof(MainController),
                typeof(DeviceParamCheck), typeof(VirtualDeviceWarn), typeof(PersistentVarListHelper) })
                ComponentManager.Singleton.Register(component);

            // These tables are static and set through the indexer. A second Open overwrites the
            // entries under PlcName instead of adding duplicates. Type 4096 and PlcId match the
            // PLC's DeviceIdentification further down.
            DeviceInfoFile.PlcTypes[PlcName] = new DevInfoIdentification { Type = 4096, Id = PlcId, DeviceName = PlcName };
            DeviceInfoFile.MTrgType = "HSIO";
            // Every feature value is a string, some of them comma-separated field lists. The empty
            // DBExternCardB and the "0" of EtherCatBus2 are what Program's card B and bus B
            // queries in step 13 find.
            DeviceInfoFile.Devices[PlcName] = new System.Collections.Generic.Dictionary<string, string>
            {
                ["DeviceDiagnosis"] = "true", ["NetworkCfg"] = "true", ["ServoFunCode"] = "false", ["EthercatAxis1027Cfg"] = "true",
                ["CompileLimitEnable"] = "false", ["ContextMenuEnable"] = "true", ["LocalBusDeviceInfo"] = "1,EBus,109d 0100,1.0.0.0",
                ["EtherCatBus"] = "1,64,109D 1001,3.5.0.0,eth0", ["EtherCatBus2"] = "0", ["EthernetIPAdapter"] = "12,109d 0300,1.2.0.0",
                ["EthernetIPScanner"] = "12,109d 0301,1.2.0.0", ["DBExternCardA"] = "40301,109d 0001,2.0.0.0", ["DBExternCardB"] = "",
                ["SerialPort"] = "40103,109d 0001,1.0.0.0", ["COMPort"] = "40203,109d 0001,1.0.0.0", ["MutilModbusTCPSlave"] = "88,0000 0002,1.1.0.0",
                ["DevNetMask"] = "255.255.255.0", ["MaxPersistent"] = "4", ["PersistentMode"] = "1", ["PersistentInfo"] = "1,512,0",
            };

            // The handle is taken before the project is created because the Project constructor
            // and every AddObject call need it.
            var host = new ExampleHost { Handle = s_nextHandle++ };
            var project = new Project(host.Handle);
            SystemInstances.Engine.Projects.PrimaryProject = project;
            // The cast to DeviceRepository exposes its Devices list, which AddDevice fills. This
            // works only because DeviceRepository was registered in the loop above.
            var repository = (DeviceRepository)ComponentManager.Singleton.InstanceFactory.GetSystemInstance<IDeviceRepository>();

            // Guid.Empty as parent makes the PLC the root of the device tree.
            DeviceObject plc = host.AddDevice(repository, Guid.Empty, PlcName, new DeviceObject(new DeviceDescription(PlcName, new DeviceIdentification(4096, PlcId))), out Guid plcGuid);
            host.Plc = plcGuid;
            // Ids 1, 2 and 3 are the EChannelID values for persistent mode, start address and end
            // address. The PLC therefore carries mode "1", start "0" and end "2048" on a connector
            // of module type MT_PERSISTENTSETTINGS, which is what GetDeviceObjectValue checks for.
            var persistent = new Connector((int)CommonBase.EModuleType.MT_PERSISTENTSETTINGS);
            foreach ((long id, string value) in new[] { (1L, "1"), (2L, "0"), (3L, "2048") })
                persistent.HostParameterSet.AddParameter(id, "Persistent" + id, AccessRight.ReadWrite, AccessRight.ReadWrite, ChannelType.None, "std:UDINT").Value = value;
            plc.Connectors.Add(persistent);

            // Each AddObject needs the GUID of its parent. That fixes the order: PLC Logic under
            // the PLC, Application under PLC Logic, Task Configuration under Application.
            host.PlcLogic = SystemInstances.ObjectMgr.AddObject(host.Handle, host.Plc, "Plc Logic", new PlcLogicObject());
            host.Application = SystemInstances.ObjectMgr.AddObject(host.Handle, host.PlcLogic, "Application", new ApplicationObject());
            // The application is made both the active application and the PLC's IO application, so
            // Program's step 12 checks of GetDeviceObjectIOApplication and the active-application
            // lookups can compare against host.Application.
            project.ActiveApplication = host.Application;
            ((DriverInfo)plc.DriverInfo).IoApplication = host.Application;
            host.TaskConfig = SystemInstances.ObjectMgr.AddObject(host.Handle, host.Application, "Task Configuration", new TaskConfigObject());
            // Program's step 11 removes PLC_PRG from this task twice; on the second call the POU
            // is already gone.
            var mainTask = new TaskObject { KindOf = KindOfTask.Cyclic, Interval = "t#10ms", IntervalUnit = "ms", Priority = "1" };
            mainTask.POUs.Add(new PouObject("PLC_PRG"));
            SystemInstances.ObjectMgr.AddObject(host.Handle, host.TaskConfig, "MainTask", mainTask);

            // Type 64 and id "109D 1001" are the same as the second and third fields of the
            // EtherCatBus entry in the Devices table.
            var masterDescription = new DeviceDescription("EtherCAT Master", new DeviceIdentification(64, "109D 1001"));
            // BusTaskName names the task that Program creates with AddTask in step 11 and then
            // asks the master for with GetDeviceBusTaskGuid.
            host.AddDevice(repository, host.Plc, Common.EtherCAT_Name_A, new EtherCATMasterDevice(masterDescription) { BusTaskName = "EtherCAT_Task" }, out Guid master);
            host.Master = master;

            // Type 65 (DT_ETHERCATSLAVE_TREND) and id "109d 3001" equal the dev_type and dev_id of
            // the DI16 module and the EtherCatModuleAutoAdd slave ID in the data file.
            var slaveDescription = new DeviceDescription("IO Module", new DeviceIdentification((int)CommonBase.EDeviceType.DT_ETHERCATSLAVE_TREND, "109d 3001"));
            DeviceObject slave = host.AddDevice(repository, host.Master, "IO_Module", new DeviceObject(slaveDescription), out Guid slaveGuid);
            host.Slave = slaveGuid;
            // Module type 0 holds the process data. Its ids are offsets from Common.ETC_INP and
            // Common.ETC_OUT, and Program reads input ETC_INP + 1 back after
            // DefineDeviceParaBitType.
            var channels = new Connector(0);
            channels.HostParameterSet.AddParameter(Common.ETC_INP + 1, "Inputs_0", AccessRight.Read, AccessRight.Read, ChannelType.Input, "std:WORD");
            channels.HostParameterSet.AddParameter(Common.ETC_INP + 2, "Inputs_1", AccessRight.Read, AccessRight.Read, ChannelType.Input, "std:BYTE");
            channels.HostParameterSet.AddParameter(Common.ETC_OUT + 1, "Outputs_0", AccessRight.ReadWrite, AccessRight.ReadWrite, ChannelType.Output, "std:WORD");
            // Parameter 1, "Start", is the one Program describes and maps to a variable with id 1
            // in step 10.
            var mapping = new Connector(1);
            mapping.HostParameterSet.AddParameter(1, "Start", AccessRight.Read, AccessRight.Read, ChannelType.Input, "std:BOOL");
            // A setting that the project leaves without a value: the parameter check reports it.
            mapping.HostParameterSet.AddParameter(SettingId, "FilterTime", AccessRight.ReadWrite, AccessRight.ReadWrite, ChannelType.None, "std:UINT");
            // The order of these two Add calls gives the channels connector index 0, which
            // Program's slave.Connectors[0] relies on.
            slave.Connectors.Add(channels);
            slave.Connectors.Add(mapping);

            // A spare slave that is switched off: it runs as a virtual device.
            host.AddDevice(repository, host.Master, "IO_Module_Spare", new DeviceObject(slaveDescription) { Disable = true }, out Guid spare);
            // The spare slave reuses slaveDescription, so AddDevice adds that same description to
            // the repository a second time.
            host.SpareSlave = spare;
            return host;
        }

        /// <summary>
        /// Adds the description to the repository before the object goes into the tree, and
        /// attaches a DeviceProperty built from the same identification. It returns the device it
        /// was given so the caller can keep adding connectors to it.
        /// </summary>
        private DeviceObject AddDevice(DeviceRepository repository, Guid parent, string name, DeviceObject device, out Guid guid)
        {
            repository.Devices.Add(device.Description);
            guid = SystemInstances.ObjectMgr.AddObject(Handle, parent, name, device, new DeviceProperty(device.Description.DeviceIdentification));
            return device;
        }

        /// <summary>
        /// Writes the data files where the plug-ins look for them: the path is built from the
        /// executable's folder with "\", which under Mono leaves a name relative to the current folder.
        /// </summary>
        public static void WriteDataFiles()
        {
            // The paths are relative, so they resolve against the current folder that Program sets
            // first. The XML has one of each section: an IO module with three module kinds, where
            // only DI16 has a picture_name and PT4 has no PowerConsumption, plus the protocol,
            // module auto-add, COM board and paste sections.
            File.WriteAllText("PMCData\\DeviceSlaveDescription.xml", @"<?xml version=""1.0"" encoding=""utf-8""?>
<ethercat_slave_config>
  <device_slave>
    <Ethercat_module>
      <IOModule name=""IO Module"">
        <MaxPowerConsumption>5000</MaxPowerConsumption>
        <digital_module>
          <ModuleInfo moduleName=""DI16""><description>16 digital inputs</description><picture_name>di16.png</picture_name><dev_type>65</dev_type><dev_id>109d 3001</dev_id><dev_version>1.0.0.0</dev_version><PowerConsumption>120</PowerConsumption></ModuleInfo>
        </digital_module>
        <analog_module>
          <ModuleInfo moduleName=""AD4""><description>4 analog inputs</description><dev_type>65</dev_type><dev_id>109d 3101</dev_id><dev_version>1.0.0.0</dev_version><PowerConsumption>200</PowerConsumption></ModuleInfo>
        </analog_module>
        <temperature_module>
          <ModuleInfo moduleName=""PT4""><description>4 temperature inputs</description><dev_type>65</dev_type><dev_id>109d 3201</dev_id><dev_version>1.0.0.0</dev_version></ModuleInfo>
        </temperature_module>
      </IOModule>
    </Ethercat_module>
    <Ethercat_protocol>
      <description>EtherCAT slaves</description>
      <picture_name>ecat.png</picture_name>
      <AutoAddAxis><Slave><ID>109d 2001</ID><AddAxisCount>2</AddAxisCount></Slave></AutoAddAxis>
      <Generic_axis><EtherCATMaster type=""A""><dev_type>1024</dev_type><dev_id>109d 0101</dev_id><dev_version>3.5.0.0</dev_version></EtherCATMaster></Generic_axis>
    </Ethercat_protocol>
    <EtherCatModuleAutoAdd><Slave><ID>109d 3001</ID><AddAxisCount>0</AddAxisCount></Slave></EtherCatModuleAutoAdd>
    <BDModuleAutoAddCOM><ModuleInfo moduleName=""BD_COM""><dev_type>40103</dev_type><dev_id>109d 0001</dev_id></ModuleInfo></BDModuleAutoAddCOM>
    <PasteDevByAddNewOne><ModuleInfo moduleName=""BD_2AD1DA""><dev_type>40301</dev_type><dev_id>109d 0401</dev_id></ModuleInfo></PasteDevByAddNewOne>
  </device_slave>
</ethercat_slave_config>
");
            // The same entry, code 4097, in Chinese and English. Program's step 5 switches the
            // culture to see which of the two files is parsed.
            WriteDiagnosisDefines("PMCData\\DiagnosisDefines.xml", "从站掉线", "检查网线");
            WriteDiagnosisDefines("PMCData\\DiagnosisDefines_en.xml", "Slave lost", "Check the cable");
            // The folder name matches the first argument of Program's step 3 WriteStrToXML calls.
            Directory.CreateDirectory("PMCData\\EtherCATConfig");
        }

        /// <summary>
        /// The text is joined without escaping, so description and solution must not contain "&lt;"
        /// or "&amp;". Element names such as anosisflag are written as they stand.
        /// </summary>
        private static void WriteDiagnosisDefines(string path, string description, string solution) =>
            File.WriteAllText(path, "<DiagInformation><EthercatInfo code=\"4097\"><description>" + description + "</description><reason>Link down</reason><solution>"
                + solution + "</solution><anosisflag>1</anosisflag></EthercatInfo></DiagInformation>");
    }
}
