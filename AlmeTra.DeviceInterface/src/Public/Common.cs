/*
 * Static helpers that a CODESYS device plugin uses to read and edit the open project. Most device
 * queries start at the primary project's active application, climb parent links to the top-level
 * object, load that object as a device and pass its DeviceInfo.Name to a device-info parser
 * obtained through DepInject.AppHandle; the comma-separated strings that come back are split into
 * flags, IDs and versions. Task helpers find the task configuration among the active application's
 * direct children, look tasks up by exact name and commit edits through GetObjectToModify and
 * SetObject. EtherCAT helpers rebuild slave I/O parameters as bit-field types and set or read
 * mappings on connector parameters. The one static field written after startup is
 * s_MainController.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.Device;
using _3S.CoDeSys.Core.Engine;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.Core.Online;
using _3S.CoDeSys.Core.Project;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.DeviceObject;
using _3S.CoDeSys.TaskConfigUtilities;
using AlmeTra.DeviceInterface;
using AlmeTra.DeviceInterface.Interface;
using _3S.CoDeSys.TaskConfig;
using _3S.CoDeSys.PlcLogicObject;
using System.ComponentModel;
using AlmeTra.DeviceInterface.Interface.LSDeviceInfo;
using _3S.CoDeSys.DeviceEditor;
using AlmeTra.DeviceInterface.DepInject;

namespace AlmeTra.DeviceInterface.Public
{
    /// <summary>
    /// Abstract, and every member shown is static, so the class is used only through its static
    /// members. It derives from CommonBase, which supplies the GetDeviceObjectValue call used by
    /// GetAreaParmetersFormPLC.
    /// </summary>
    public abstract class Common : CommonBase
    {
        #region Header File Constant Define

        /// <summary>
        /// Device-tree name of the first EtherCAT master. When no EtherCAT master has this name,
        /// GetDeviceMasterGuidByName treats this exact string as a wildcard for the first EtherCAT master.
        /// </summary>
        public static readonly string EtherCAT_Name_A = "EtherCAT_Master_Evmenex_A";
        /// <summary>
        /// Second EtherCAT master name. GetDeviceMasterGuidByName treats it the same way as the A
        /// name: when no master has it, the lookup falls back to the first EtherCAT master.
        /// </summary>
        public static readonly string EtherCAT_Name_B = "EtherCAT_Master_Evmenex_B";

        public static readonly int Interval = 1000;

        #endregion

        #region Public Member Variable
        /// <summary>
        /// Returned unchanged by GetCurAppVision. The property is get-only, so the value stays
        /// fixed for the whole process.
        /// </summary>
        public static string VisionApp { get; } = "CODESYS";

        /// <summary>
        /// Caption of every dialog that ShowMessageBox opens.
        /// </summary>
        public static string MessageBoxCaption { get; } = "CODESYS";

        /// <summary>
        /// CreatEtherCATSlaveModule_IOMaping begins its input-parameter scan at this value plus one
        /// and counts upward while the IDs exist.
        /// </summary>
        public static readonly uint ETC_INP = 33554433;
        /// <summary>
        /// Starting point of the output-parameter scan in CreatEtherCATSlaveModule_IOMaping. The
        /// first ID read is this value plus one.
        /// </summary>
        public static readonly uint ETC_OUT = 16777217;

        #endregion

        #region Private Member Variable

        /// <summary>
        /// Filled lazily by GetMainController. It stays null until a call receives a non-null
        /// instance from the component manager.
        /// </summary>
        private static IMainController s_MainController;

        /// <summary>
        /// Component id that AddTask passes to ComponentManager.CreateInstance to obtain the
        /// task-configuration utilities.
        /// </summary>
        private static readonly System.Guid GUID_TaskConfigUtilities = new System.Guid(0x2e14c805, 0x0529, 0x4776, 0xa9, 0x6f, 0xec, 0x74, 0x46, 0x11, 0x3c, 0xb4);
        #endregion

        #region Public Function

        /// <summary>
        /// Combines the folder of the running process's main module with the fixed subfolder
        /// PMCData. Path.Combine only builds the path, so the folder is neither created nor checked
        /// here.
        /// </summary>
        public static string GetPMC600DataFolder()
        {
            return Path.Combine(System.IO.Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName), "PMCData");
        }
        public static string GetCurAppVision()
        {
            return VisionApp;
        }

        /// <summary>
        /// Wraps MessageBox.Show with the shared caption, so the returned DialogResult reports
        /// which of the requested buttons the user pressed.
        /// </summary>
        public static DialogResult ShowMessageBox(string text, MessageBoxButtons messageBoxButtons, MessageBoxIcon _type)
        {
            return MessageBox.Show(text, MessageBoxCaption, messageBoxButtons, _type);
        }

        /// <summary>
        /// The serializer is built from the runtime type of obj, so a derived instance is written
        /// with its own members. A null obj throws NullReferenceException at GetType, before any
        /// file is touched.
        /// </summary>
        public static void SerializeToXml(string path, object obj)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(obj.GetType());
            string xmlstring = string.Empty;
            // Serializing into memory first means a serializer exception leaves any existing file
            // at path unchanged; the file is opened only after the text is complete.
            using (StringWriter writer = new StringWriter())
            {
                xmlSerializer.Serialize(writer, obj);
                xmlstring = writer.ToString();
            }
            // StreamWriter(path) creates the file or overwrites an existing one, and disposing it
            // flushes the text to disk.
            using (StreamWriter sw = new StreamWriter(path))
            {
                sw.Write(xmlstring);
            }
        }

        /// <summary>
        /// Counterpart of SerializeToXml: the caller passes the type that was written and casts the
        /// returned object. A missing file or mismatched XML surfaces as the exception thrown by
        /// StreamReader or XmlSerializer.
        /// </summary>
        public static object DeserializeFromXml(string path,Type object_type)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(object_type);            
            using (StreamReader reader = new StreamReader(path))
            {
                return xmlSerializer.Deserialize(reader);
            }
        }

        /// <summary>
        /// Adds to the device's type definitions a bit-field type named BitfieldTypeName over
        /// iectype, with one BOOL component per bit. It returns false without touching the device
        /// when the device is not an IDeviceObject14, or when iectype is not one of the nine 8-,
        /// 16- or 32-bit integer names below.
        /// </summary>
        public static bool DefineDeviceParaBitType(IDeviceObject deviceobj,string iectype,string BitfieldTypeName)
        {
            IDeviceObject14 devObj = deviceobj as IDeviceObject14;
            if (devObj == null)
            {
                return false;
            }
            int nbit = 1;
            // Matching ignores case through ToUpper, so std:word and STD:WORD both select 16 bits.
            // Types such as std:BOOL, std:LWORD or std:REAL reach the default branch and return
            // false.
            switch (iectype.ToUpper())
            {
                case "STD:SINT":
                case "STD:BYTE":
                case "STD:USINT":
                    nbit = 8;
                    break;
                case "STD:UINT":
                case "STD:INT":
                case "STD:WORD":
                    nbit = 16;
                    break;
                case "STD:DWORD":
                case "STD:DINT":
                case "STD:UDINT":
                    nbit = 32;
                    break;
                default:
                    return false;
            }
            // Set before the type is built, so from this point the device has changed even if a
            // later step throws.
            devObj.CreateBitChannels = true;
            IStringTable2 strTable = ((IDeviceObject6)devObj).StringTable;
            // The base type keeps the caller's spelling of iectype, not the uppercased form the
            // switch used.
            ITypeBitField typBit = devObj.TypeDefinitions.AddBitfieldType("", BitfieldTypeName, iectype);

            // For a 16-bit type this loop creates components Bit0 through Bit15. Each is std:BOOL
            // with initial value FALSE, and its description uses the component name as both
            // identifier and text.
            for (int i = 0; i < nbit; i++)
            {
                IStringRef comdes = strTable.CreateStringRef("", "Bit" + i, "Bit" + i);
                typBit.AddComponent("Bit" + i, "std:BOOL", comdes, "FALSE");
            }
            // AddBitfieldType already returned the type object; this guard registers it in the
            // Types dictionary only when no entry of that name exists. A second call for the same
            // name therefore leaves the entry that was registered first.
            if (!devObj.TypeDefinitions.Types.ContainsKey(BitfieldTypeName))
                devObj.TypeDefinitions.Types.Add(BitfieldTypeName, typBit);
            return true;
        }

        /// <summary>
        /// Turns the integer-typed I/O parameters on the device's first connector into
        /// bit-field-typed parameters, so each bit gets its own channel. Inputs are scanned from
        /// ETC_INP + 1 and outputs from ETC_OUT + 1, and each scan stops at the first missing ID.
        /// Parameters whose type DefineDeviceParaBitType rejects are left as they are. Returns
        /// false when the device is not an IDeviceObject14 or its string table is null, and true
        /// otherwise.
        /// </summary>
        public static bool CreatEtherCATSlaveModule_IOMaping(IDeviceObject deviceobj)
        {
            IDeviceObject14 devObj = deviceobj as IDeviceObject14;
            if (devObj == null)
            {
                return false;
            }
            // Example: if ETC_INP + 1 and ETC_INP + 2 exist but ETC_INP + 3 does not, two inputs
            // are processed and the input scan ends. Any IDs above a gap are never reached.
            long input_para = ETC_INP + 1;
            long output_para = ETC_OUT + 1;
            string TypeBitField = "";
            devObj.CreateBitChannels = true;
            while (devObj.Connectors[0].HostParameterSet.Contains(input_para))
            {
                // Each parameter in the scanned range must implement IParameter21. Otherwise para
                // is null, and reading ParamType on the next line throws.
                IParameter21 para = devObj.Connectors[0].HostParameterSet.GetParameter(input_para) as IParameter21;
                // The type name depends only on the parameter type: a std:WORD parameter gives
                // Locate_std:WORD. Every parameter of the same type therefore shares one bit-field
                // type.
                TypeBitField = string.Format("Locate_{0}", para.ParamType);
                if (DefineDeviceParaBitType(devObj, para.ParamType, TypeBitField))
                {
                    // Channel type, name, description and both access rights are captured here,
                    // because the old parameter object is gone once RemoveParameter runs.
                    ChannelType channeltype = para.ChannelType;
                    string visibleName = para.VisibleName;
                    string description = para.Description;
                    AccessRight readRight = para.GetAccessRight(true);
                    AccessRight writeRight = para.GetAccessRight(false);

                    // The replacement is added under the same ID, so the loop's Contains check
                    // still finds it and the ID sequence keeps no gap.
                    devObj.Connectors[0].HostParameterSet.RemoveParameter(input_para);
                    devObj.Connectors[0].HostParameterSet.AddParameter(input_para, visibleName, readRight, writeRight, channeltype, TypeBitField);

                    // AddParameter takes no description argument, so the saved text is reattached
                    // to the new parameter through a fresh string reference.
                    IParameter21 newpara = devObj.Connectors[0].HostParameterSet.GetParameter(input_para) as IParameter21;
                    // A null string table ends the method with false part-way through. Earlier
                    // parameters, and this one, have already been replaced at that point.
                    IStringTable2 strTable = ((IDeviceObject6)deviceobj).StringTable;
                    if (strTable == null)
                        return false;

                    IStringRef comdes = strTable.CreateStringRef("", "", description);
                    newpara.SetDescription(comdes);
                }
                // The ID advances whether or not the parameter was converted, so an unsupported
                // type is skipped rather than ending the scan.
                input_para++;
            }
            // Output parameters go through the same steps as inputs, starting from ETC_OUT + 1.
            while (devObj.Connectors[0].HostParameterSet.Contains(output_para))
            {
                IParameter21 para = devObj.Connectors[0].HostParameterSet.GetParameter(output_para) as IParameter21;
                TypeBitField = string.Format("Locate_{0}", para.ParamType);
                if (DefineDeviceParaBitType(devObj, para.ParamType, TypeBitField))
                {
                    ChannelType channeltype = para.ChannelType;
                    string visibleName = para.VisibleName;
                    string description = para.Description;
                    AccessRight readRight = para.GetAccessRight(true);
                    AccessRight writeRight = para.GetAccessRight(false);

                    devObj.Connectors[0].HostParameterSet.RemoveParameter(output_para);
                    devObj.Connectors[0].HostParameterSet.AddParameter(output_para, visibleName, readRight, writeRight, channeltype, TypeBitField);

                    IParameter21 newpara = devObj.Connectors[0].HostParameterSet.GetParameter(output_para) as IParameter21;

                    IStringTable2 strTable = ((IDeviceObject6)deviceobj).StringTable;
                    if (strTable == null)
                    {
                        return false;
                    }

                    IStringRef comdes = strTable.CreateStringRef("", "", description);
                    newpara.SetDescription(comdes);
                }
                output_para++;
            }
            // Also returns true when neither range contains any parameter.
            return true;
        }

        /// <summary>
        /// Attaches a description to one parameter of the device's second connector (index 1);
        /// CreatEtherCATSlaveModule_IOMaping works on connector 0 instead. Returns false when the
        /// ID is missing or not an IParameter6, or when the string table is null.
        /// </summary>
        public static bool SetIOMappingDescription(IDeviceObject slaveDevObj, int nParamId, string sNamespace, string sDescriptionIdentifier, string sDescription)
        {
            IParameter6 iParameter = slaveDevObj.Connectors[1].HostParameterSet.GetParameter(nParamId) as IParameter6;
            if (iParameter == null)
            {
                return false;
            }

            IStringTable2 strTable = ((IDeviceObject6)slaveDevObj).StringTable;
            if (strTable == null)
            {
                return false;
            }
            IStringRef comdes = strTable.CreateStringRef(sNamespace, sDescriptionIdentifier, sDescription);
            iParameter.SetDescription(comdes);
            return true;
        }
        /// <summary>
        /// Maps a variable name onto a parameter of connector 1. Returns false for a null or empty
        /// name, or when the parameter is missing or not an IParameter6.
        /// </summary>
        public static bool SetIOMappingVariable(IDeviceObject slaveDevObj, int nParamId, string sName)
        {
            if (string.IsNullOrEmpty(sName))
                return false;

            IParameter6 iParameter = slaveDevObj.Connectors[1].HostParameterSet.GetParameter(nParamId) as IParameter6;
            if (iParameter == null)
            {
                return false;
            }
            // GetIOMappingVariable reads back only entry 0 of VariableMappings, whatever is added
            // here.
            iParameter.IoMapping.VariableMappings.AddMapping(sName, false);

            return true;
        }
        /// <summary>
        /// Returns the variable of the first mapping of a connector-1 parameter. It returns an
        /// empty string when the parameter is missing or has no mappings.
        /// </summary>
        public static string GetIOMappingVariable(IDeviceObject slaveDevObj, int nParamId)
        {
            IParameter6 iParameter = slaveDevObj.Connectors[1].HostParameterSet.GetParameter(nParamId) as IParameter6;
            if (iParameter == null)
            {
                return "";
            }
            else if(iParameter.IoMapping.VariableMappings.Count>0)
                return iParameter.IoMapping.VariableMappings[0].Variable;
            else
                return "";
        }

        /// <summary>
        /// Converts a cyclic task's interval to microseconds, returning -1 for non-cyclic tasks and
        /// for any text it cannot parse. An interval written as a t# literal is read from the
        /// literal itself; a plain number is scaled by IntervalUnit.
        /// </summary>
        public static int GetTaskInterval(ITaskObject taskObj)
        {
            if (taskObj.KindOf == KindOfTask.Cyclic)
            {
                // Lowercasing lets T#10MS and t#10ms parse alike.
                string interval = taskObj.Interval.ToLower();
                System.Double conversion_result = 0;
                // The literal must begin exactly with t#. Any leading text, such as a space, sends
                // it to the plain-number branch, where the parse fails and -1 results.
                if (interval.IndexOf("t#") == 0)
                {
                    // tmp is the literal without its prefix, for example 10ms.
                    string tmp = interval.Substring(2);
                    // ms is tested before s and m because it contains both letters. Testing s
                    // first would cut 10ms down to 10m, which fails to parse.
                    int idx = tmp.IndexOf("ms");
                    if (idx >= 0)
                    {
                        if (System.Double.TryParse(tmp.Substring(0, idx), out conversion_result))
                        {
                            // Fractions are scaled, then rounded. "t#0.5ms" gives 500, and
                            // "t#2.5ms" gives 2500.
                            return (int)Math.Round(conversion_result * 1000);
                        }
                    }
                    else
                    {
                        // Reached only when no ms occurs: t#1.5s gives tmp 1.5s and the number
                        // 1.5. A compound literal such as t#1m30s finds s first, 1m30 fails to
                        // parse, and the method returns -1.
                        idx = tmp.IndexOf("s");
                        if (idx >= 0)
                        {
                            if (System.Double.TryParse(tmp.Substring(0, idx), out conversion_result))
                            {
                                // Seconds are scaled the same way. "t#1.5s" gives 1500000.
                                return (int)Math.Round(conversion_result * 1000 * 1000);
                            }
                        }
                        else
                        {
                            // Minutes are tried last. A unit such as t#1h matches none of the
                            // three tests and gives -1.
                            idx = tmp.IndexOf("m");
                            if (idx >= 0)
                            {
                                if (System.Double.TryParse(tmp.Substring(0, idx), out conversion_result))
                                {
                                    // "t#2m" gives 120000000. The conversion to int is unchecked,
                                    // so intervals past its range give a wrong value.
                                    return (int)Math.Round(conversion_result * 60 * 1000 * 1000);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Plain numbers are parsed with the current culture's number format. A decimal
                    // separator the culture does not use fails the parse and gives -1.
                    if (System.Double.TryParse(interval, out conversion_result))
                    {
                        // value truncates toward zero and is used only for the microsecond unit:
                        // 2.7 with unit µs returns 2.
                        int value = (int)conversion_result;
                        // Units other than ms and µs, for example s, fall through to -1. AddTask
                        // sets IntervalUnit to µs on the tasks it creates.
                        string unit = taskObj.IntervalUnit.ToLower();
                        if (unit == "ms")
                        {
                            // With unit ms the number is scaled to microseconds and rounded, so
                            // 2.5 gives 2500.
                            return (int)Math.Round(conversion_result * 1000);
                        }
                        else if (unit == "µs")
                        {
                            return value;
                        }
                    }
                }
            }
            // The one failure value, so callers cannot tell a non-cyclic task from an unparsable
            // interval.
            return -1;
        }
        /// <summary>
        /// Finds the online device for the top-level object above deviceObj. The loop climbs
        /// ParentObjectGuid until it reaches an object with no parent, and that root's GUID goes to
        /// the online manager. Any exception, including one from a null deviceObj, yields null.
        /// </summary>
        public static IOnlineDevice GetOnlineDevice(IDeviceObject deviceObj)
        {
            try
            {
                Guid parentGuid = deviceObj.MetaObject.ObjectGuid;
                IMetaObjectStub metaObjStub = SystemInstances.ObjectMgr.GetMetaObjectStub(deviceObj.MetaObject.ProjectHandle, parentGuid);
                while (metaObjStub.ParentObjectGuid != Guid.Empty)
                {
                    metaObjStub = SystemInstances.ObjectMgr.GetMetaObjectStub(deviceObj.MetaObject.ProjectHandle, metaObjStub.ParentObjectGuid);
                }

                return SystemInstances.OnlineMgr.GetOnlineDevice(metaObjStub.ObjectGuid);
            }
            catch (Exception)
            {
                return null;
            }        
        }

        /// <summary>
        /// Parses a uint from decimal text, or from hexadecimal text with a 0x or 0X prefix. nValue
        /// is 0 whenever false is returned.
        /// </summary>
        public static bool TryParseValue(string sValue, out uint nValue)
        {
            nValue = 0;
            if (string.IsNullOrEmpty(sValue))
                return false;
            // Examples: 0x1F gives 31 and 255 gives 255. 0x alone is only two characters, so it
            // goes to the decimal parse and fails. -1 fails either way, because uint has no sign.
            if (sValue.Length > 2 && sValue.Substring(0, 2).ToUpper().Equals("0X"))
                return uint.TryParse(sValue.Substring(2), System.Globalization.NumberStyles.HexNumber, null, out nValue);
            else
                return uint.TryParse(sValue, out nValue);
        }
        /// <summary>
        /// Returns the first property of the stub that is an IDeviceProperty, or null.
        /// GetDeviceIdentification does the same search and falls back to the loaded device object
        /// when no such property exists.
        /// </summary>
        [Obsolete("due to some devices has no device property")]
        public static IDeviceProperty GetDeviceProperty(IMetaObjectStub mos)
        {
            if (mos == null || mos.Properties == null)
                return null;
            foreach (IObjectProperty item in mos.Properties)
            {
                if (typeof(IDeviceProperty).IsAssignableFrom(item.GetType()))
                    return item as IDeviceProperty;
            }
            return null;
        }

        /// <summary>
        /// Climbs from the active application to the top-level object and returns that object's
        /// identification. Returns null when there is no primary project, when the active
        /// application does not exist, or when the top object is not a device.
        /// </summary>
        public static IDeviceIdentification GetMainPLCIdentification()
        {
            if (SystemInstances.Engine.Projects.PrimaryProject != null)
            {
                Guid projGuid = SystemInstances.Engine.Projects.PrimaryProject.ActiveApplication;
                int projHandle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
                IMetaObjectStub metaObjStub;
                // ExistsObject runs before any stub lookup. A project whose active application is
                // Guid.Empty or no longer exists returns null without calling GetMetaObjectStub.
                if (SystemInstances.ObjectMgr.ExistsObject(projHandle, projGuid))
                {
                    metaObjStub = SystemInstances.ObjectMgr.GetMetaObjectStub(projHandle, projGuid);
                    while (metaObjStub.ParentObjectGuid != Guid.Empty) metaObjStub = SystemInstances.ObjectMgr.GetMetaObjectStub(projHandle, metaObjStub.ParentObjectGuid);
                    return GetDeviceIdentification(metaObjStub);
                }
            }
            return null;
        }
        /// <summary>
        /// Looks up the top-level device's description in the device repository and returns its
        /// DeviceInfo.Name. Any step that finds nothing leads to an empty string.
        /// </summary>
        public static string GetDeviceName()
        {
            if (SystemInstances.Engine.Projects.PrimaryProject != null)
            {
                Guid projGuid = SystemInstances.Engine.Projects.PrimaryProject.ActiveApplication;
                int projHandle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
                IMetaObjectStub metaObjStub;
                if (SystemInstances.ObjectMgr.ExistsObject(projHandle, projGuid))
                {
                    metaObjStub = SystemInstances.ObjectMgr.GetMetaObjectStub(projHandle, projGuid);
                    while (metaObjStub.ParentObjectGuid != Guid.Empty) metaObjStub = SystemInstances.ObjectMgr.GetMetaObjectStub(projHandle, metaObjStub.ParentObjectGuid);
                    IDeviceRepository repository = ComponentManager.Singleton.InstanceFactory.GetSystemInstance<IDeviceRepository>();
                    IDeviceIdentification iDeviceIdentification = GetDeviceIdentification(metaObjStub);
                    // When the repository has no description for the identification, the method
                    // falls through to the empty string.
                    IDeviceDescription iDeviceDescription = repository.GetDevice(iDeviceIdentification);
                    if (iDeviceDescription != null)
                    {
                        return iDeviceDescription.DeviceInfo.Name;
                    }
                }
            }
            return "";            
        }
        /// <summary>
        /// Same walk and repository lookup as GetDeviceName, but returns the Id from the
        /// description's identification.
        /// </summary>
        public static string GetDeviceId()
        {
            if (SystemInstances.Engine.Projects.PrimaryProject != null)
            {
                Guid projGuid = SystemInstances.Engine.Projects.PrimaryProject.ActiveApplication;
                int projHandle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
                IMetaObjectStub metaObjStub;
                if (SystemInstances.ObjectMgr.ExistsObject(projHandle, projGuid))
                {
                    metaObjStub = SystemInstances.ObjectMgr.GetMetaObjectStub(projHandle, projGuid);
                    while (metaObjStub.ParentObjectGuid != Guid.Empty) metaObjStub = SystemInstances.ObjectMgr.GetMetaObjectStub(projHandle, metaObjStub.ParentObjectGuid);
                    IDeviceRepository repository = ComponentManager.Singleton.InstanceFactory.GetSystemInstance<IDeviceRepository>();
                    IDeviceIdentification iDeviceIdentification = GetDeviceIdentification(metaObjStub);
                    IDeviceDescription iDeviceDescription = repository.GetDevice(iDeviceIdentification);
                    if (iDeviceDescription != null)
                    {
                        return iDeviceDescription.DeviceIdentification.Id;
                    }
                }
            }
            return "";
        }
        /// <summary>
        /// Returns the stub of the active application's top-level ancestor, or null. Most isSupport
        /// and Get...Info methods below load this stub's object as an IDeviceObject and pass its
        /// name to the parser.
        /// </summary>
        public static IMetaObjectStub GetDeviceMetaObj()
        {
            if (SystemInstances.Engine.Projects.PrimaryProject != null)
            {
                Guid projGuid = SystemInstances.Engine.Projects.PrimaryProject.ActiveApplication;
                int projHandle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
                IMetaObjectStub metaObjStub;
                if (SystemInstances.ObjectMgr.ExistsObject(projHandle, projGuid))
                {
                    metaObjStub = SystemInstances.ObjectMgr.GetMetaObjectStub(projHandle, projGuid);
                    while (metaObjStub.ParentObjectGuid != Guid.Empty) metaObjStub = SystemInstances.ObjectMgr.GetMetaObjectStub(projHandle, metaObjStub.ParentObjectGuid);
                    return metaObjStub;
                }
            }
            return null;
        }
        /// <summary>
        /// Finds a stub's device identification in two steps: first an IDeviceProperty among the
        /// stub's properties, then, if there is none, the loaded object as an IDeviceObject10.
        /// Returns null for a null stub, a stub without properties, a non-device object type, or
        /// when neither step succeeds.
        /// </summary>
        public static IDeviceIdentification GetDeviceIdentification(IMetaObjectStub mos)
        {
            // This check runs before any property or object access, so non-device objects are
            // never loaded. Callers that scan every project object, such as
            // GetDeviceMasterGuidByName, rely on the null result for them.
            if (mos == null || mos.Properties == null || !typeof(IDeviceObject).IsAssignableFrom(mos.ObjectType))
                return null;

            foreach (_3S.CoDeSys.Core.Objects.IObjectProperty item in mos.Properties)
            {
                // The property is tried first because it comes from the stub alone; the object is
                // loaded only when no property matches.
                if (typeof(_3S.CoDeSys.DeviceObject.IDeviceProperty).IsAssignableFrom(item.GetType()))
                {
                    return (item as IDeviceProperty).DeviceIdentification;
                }
            }

            if (SystemInstances.ObjectMgr.ExistsObject(mos.ProjectHandle, mos.ObjectGuid))
            {
                if (SystemInstances.ObjectMgr.GetObjectToRead(mos.ProjectHandle, mos.ObjectGuid).Object is IDeviceObject10 dev)
                {
                    return dev.DeviceIdentificationNoSimulation;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns true when both Type and Id of the identification equal those of any PLC type the
        /// device-info parser lists. The Id comparison is exact and case-sensitive, and a null idt
        /// throws.
        /// </summary>
        public static bool IsEvmeNexPLCDevice(IDeviceIdentification idt)
        {
            bool bSupport = false;
            // A new parser is created from the injected factory on every call; nothing is kept
            // between calls.
            IDevInfoSlaveFileParserFactory factory = DepInject.AppHandle.DevInfoSlaveFile;
            IDevInfoSlaveFileParser iParser = factory.CreateDeviceTreeParser();
            string[] plcDevType = iParser.GetPLCDeviceType();
            for (int j = 0; j < plcDevType.Length; j++)
            {
                string plcType = plcDevType[j];
                AlmeTra.DeviceInterface.Interface.IDevInfoIdentification iDeviceIdentification = iParser.GetDeviceIdentification(plcType);
                if (idt.Type == iDeviceIdentification.Type && idt.Id == iDeviceIdentification.Id)
                {
                    bSupport = true;
                    // Setting j to the array length ends the loop after the first match.
                    j = plcDevType.Length;
                }
            }
            return bSupport;
        }

        /// <summary>
        /// Returns the GUID of curObjGuid's top-level ancestor when that ancestor is a device
        /// object. Otherwise it returns Guid.Empty, and it also returns Guid.Empty when any lookup
        /// throws.
        /// </summary>
        public static Guid GetDevInfoObjectGuid(int nProjHandle, Guid curObjGuid)
        {
            try
            {
                IMetaObjectStub metaObjStub = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjHandle, curObjGuid);
                while (metaObjStub.ParentObjectGuid != Guid.Empty)
                {
                    metaObjStub = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjHandle, metaObjStub.ParentObjectGuid);
                }
                if (typeof(_3S.CoDeSys.DeviceObject.IDeviceObject).IsAssignableFrom(metaObjStub.ObjectType))
                {
                    return metaObjStub.ObjectGuid;
                }                
                else
                {
                    return Guid.Empty;
                }
            }
            catch (Exception)
            {
                return Guid.Empty;
            }
        }

        /// <summary>
        /// Reads the IO application GUID from the driver info of the top-level device above
        /// curObjGuid. If that object is not a device, or either as-cast gives null, the resulting
        /// exception is caught and Guid.Empty is returned.
        /// </summary>
        public static Guid GetDeviceObjectIOApplication(int nProjHandle, Guid curObjGuid)
        {
            try
            {
                Guid metaObjGuid = GetDevInfoObjectGuid(nProjHandle, curObjGuid);
                // metaObjGuid may already be Guid.Empty here. The call is still made, and any
                // failure lands in the catch.
                _3S.CoDeSys.DeviceObject.IDeviceObject2 Dev = (SystemInstances.ObjectMgr.GetObjectToRead(nProjHandle, metaObjGuid).Object) as _3S.CoDeSys.DeviceObject.IDeviceObject2;
                _3S.CoDeSys.DeviceObject.IDriverInfo2 driverInfo = (Dev.DriverInfo) as _3S.CoDeSys.DeviceObject.IDriverInfo2;
                return driverInfo.IoApplication;
            }
            catch (Exception)
            {
                return Guid.Empty;
            }
        }
        /// <summary>
        /// Asks the object manager for a unique name under parentGuid. While it reports a
        /// conflicting object, the method retries with numbered variants of the base name, such as
        /// Base_1 and Base_2. It returns the name from the last call, or an empty string if a call
        /// throws.
        /// </summary>
        public static string GetUniqueObjectName(int nProjHandle, Guid parentGuid, Guid objNamespace, string sBaseName)
        {
            try
            {
                Guid conflictObjGuid = Guid.Empty;
                string uniqName = SystemInstances.ObjectMgr.GetUniqueName(nProjHandle, parentGuid, objNamespace, sBaseName, out conflictObjGuid);
                int counter = 0;
                // Each retry builds from sBaseName and the counter, not from the previous
                // suggestion. Conflicts on Motor and Motor_1 lead to a third call with Motor_2.
                while (conflictObjGuid != Guid.Empty)
                {
                    counter++;
                    uniqName = SystemInstances.ObjectMgr.GetUniqueName(nProjHandle, parentGuid, objNamespace, sBaseName + "_" + counter.ToString(), out conflictObjGuid);
                }
                return uniqName;
            }
            catch (Exception)
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Fetches the main controller from the component manager on the first call and returns the
        /// stored instance afterward. If the fetch returns null, the field stays null and the next
        /// call tries again.
        /// </summary>
        public static IMainController GetMainController()
        {
            if (s_MainController == null)
            {
                s_MainController = ComponentManager.Singleton.InstanceFactory.GetSystemInstance<IMainController>();
            }
            return s_MainController;
        }

        /// <summary>
        /// Returns true as soon as any object in the primary project has a name containing Task,
        /// compared case-sensitively. MainTask matches, but maintask does not. Failures while
        /// looking up a single object are skipped.
        /// </summary>
        public static bool IsExcistMainTask()
        {
            IProject _3SProject = SystemInstances.Engine.Projects.PrimaryProject;
            if (_3SProject != null)
            {
                foreach (Guid r in _3S.CoDeSys.Core.SystemInstances.ObjectMgr.GetAllObjects(_3SProject.Handle))
                {
                    try
                    {
                        IMetaObjectStub ms = SystemInstances.ObjectMgr.GetMetaObjectStub(_3SProject.Handle, r);
                        // Debug.Assert is compiled only into debug builds. In a release build a
                        // null stub throws at ms.Name, and the empty catch skips that object.
                        Debug.Assert(ms != null);

                        if (ms.Name.Contains("Task"))
                        {
                            return true;
                        }
                    }
                    catch { }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the first object, in GetAllObjects order, whose type is an IPlcLogicObject. new
        /// Guid() equals Guid.Empty, which is the result when there is no such object or no
        /// project.
        /// </summary>
        public static System.Guid GetPLCLogicGuid()
        {
            IProject _3SProject = SystemInstances.Engine.Projects.PrimaryProject;
            if (_3SProject != null)
            {
                foreach (System.Guid objGuid in SystemInstances.ObjectMgr.GetAllObjects(_3SProject.Handle))
                {
                    try
                    {
                        IMetaObjectStub mstubLogic = SystemInstances.ObjectMgr.GetMetaObjectStub(_3SProject.Handle, objGuid);

                        if (typeof(IPlcLogicObject).IsAssignableFrom(mstubLogic.ObjectType))
                        {
                            return mstubLogic.ObjectGuid;
                        }
                    }
                    catch { }
                }
            }
            return new Guid();
        }

        /// <summary>
        /// Climbs from the active application to its top-level ancestor, checking at each step that
        /// the parent exists, which GetDeviceMetaObj does not do. A missing parent, no project or
        /// an empty active application gives Guid.Empty.
        /// </summary>
        public static Guid GetTopestObjectOfAcitiveApplication()
        {
            IProject _3SProject = SystemInstances.Engine.Projects.PrimaryProject;
            if (_3SProject == null || _3SProject.ActiveApplication == Guid.Empty)
            {
                return Guid.Empty;
            }
            Guid pouResultGuid = _3SProject.ActiveApplication;
            IMetaObjectStub mos = SystemInstances.ObjectMgr.GetMetaObjectStub(_3SProject.Handle, pouResultGuid);
            while (mos.ParentObjectGuid != Guid.Empty)
            {
                // Stops the climb as soon as a ParentObjectGuid names an object the project no
                // longer has.
                if (!SystemInstances.ObjectMgr.ExistsObject(_3SProject.Handle,mos.ParentObjectGuid))
                {
                    return Guid.Empty;
                }
                mos = SystemInstances.ObjectMgr.GetMetaObjectStub(_3SProject.Handle, mos.ParentObjectGuid);
            }
            return mos.ObjectGuid;
        }

        /// <summary>
        /// Asks the object for its bus task through the generic interface extension named
        /// GetBusTask. The request is an XML document whose root is an empty Input element, and the
        /// text of the reply's root must be a GUID. Returns Guid.Empty when the object does not
        /// offer the function, when the text is not a GUID, or on any other exception.
        /// </summary>
        public static Guid GetDeviceBusTaskGuid(int nProjHandle,Guid objGuid)
        {
            try
            {
                IObject clrObj = SystemInstances.ObjectMgr.GetObjectToRead(nProjHandle, objGuid).Object;
                IGenericInterfaceExtensionProvider provider = clrObj as IGenericInterfaceExtensionProvider;
                if (provider == null || !provider.IsFunctionAvailable("GetBusTask"))
                {
                    return Guid.Empty;
                }

                System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();                
                xmlDocument.AppendChild(xmlDocument.CreateElement("Input"));
                string sBusTaskGuid = provider.CallFunction("GetBusTask", xmlDocument).DocumentElement.InnerText;
                // Guid.Parse accepts the common GUID formats, with or without braces. Any other
                // text throws FormatException, which the catch turns into Guid.Empty.
                return System.Guid.Parse(sBusTaskGuid);
            }
            catch (Exception)
            {
                return Guid.Empty;
            }            
        }

        /// <summary>
        /// Depth-first walk that adds to SlaveList each device at or under mos whose identification
        /// Type equals DT_ETHERCATSLAVE_TREND. Children are visited even below a matching device,
        /// and the list comes out in pre-order, with each parent before its children. The primary
        /// project must be open, because its handle is read without a null check.
        /// </summary>
        private static void GetMatchDevice(IMetaObjectStub mos, ref ArrayList SlaveList, bool bContainDisableObj)
        {
            int nProjectHandle = SystemInstances.Engine.Projects.PrimaryProject.Handle;

            if (typeof(IDeviceObject).IsAssignableFrom(mos.ObjectType))
            {
                IDeviceIdentification tmpIdentification = GetDeviceIdentification(mos);
                // A device whose identification resolves to null makes this line throw, and
                // neither this walk nor GetChildObj catches it.
                if (tmpIdentification.Type== (int)EDeviceType.DT_ETHERCATSLAVE_TREND)
                {
                    IDeviceObject ioLogicdevice = SystemInstances.ObjectMgr.GetObjectToRead(nProjectHandle, mos.ObjectGuid).Object as IDeviceObject;
                    // With bContainDisableObj false, devices whose Disable flag is set are left
                    // out, but the walk still descends into them.
                    if (bContainDisableObj)
                        SlaveList.Add(ioLogicdevice);
                    else
                    {
                        if (!ioLogicdevice.Disable)
                            SlaveList.Add(ioLogicdevice);
                    }
                }
            }
            foreach (Guid childobjguid in mos.SubObjectGuids)
            {
                IMetaObjectStub deviceMos = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle, childobjguid);
                GetMatchDevice(deviceMos, ref SlaveList, bContainDisableObj);
            }
        }
        /// <summary>
        /// Returns a new list of the devices GetMatchDevice collects under mos, or null when mos is
        /// null. An empty list means nothing in the subtree matched.
        /// </summary>
        public static ArrayList GetChildObj(IMetaObjectStub mos, bool bContainDisableObj)
        {
            if (mos != null)
            {
                ArrayList IOModuleLogicSlaveList = new ArrayList();
                GetMatchDevice(mos, ref IOModuleLogicSlaveList, bContainDisableObj);
                return IOModuleLogicSlaveList;
            }
            else
                return null;
        }

        /// <summary>
        /// Returns the first master in project order that matches the bus kind and the name. An
        /// empty name matches any master of that kind; an EtherCAT master name of A or B that no
        /// master has matches the first EtherCAT master.
        /// </summary>
        public static Guid GetDeviceMasterGuidByName(string _name, DiagnosisDeviceType diagnosisDeviceType)
        {
            // Set only for the A or B names, to the first EtherCAT master met. It is returned
            // after the scan when no exact name match occurred; otherwise it stays Guid.Empty.
            Guid fallback = Guid.Empty;
            IProject _3SProject = SystemInstances.Engine.Projects.PrimaryProject;
            if (_3SProject != null)
            {
                foreach (Guid r in _3S.CoDeSys.Core.SystemInstances.ObjectMgr.GetAllObjects(_3SProject.Handle))
                {
                    try
                    {
                        IMetaObjectStub ms = SystemInstances.ObjectMgr.GetMetaObjectStub(_3SProject.Handle, r);                                                
                        Debug.Assert(ms != null);
                        // For objects that are not devices this is null, so the Type access below
                        // throws and the empty catch skips the object. That is how the scan
                        // narrows itself to devices.
                        IDeviceIdentification deviceIdentification = GetDeviceIdentification(ms);
                        if (diagnosisDeviceType == DiagnosisDeviceType.Ethercat)
                        {
                            if (deviceIdentification.Type == 64 && (deviceIdentification.Id == "109D 1001" || deviceIdentification.Id == "0000 0001" || deviceIdentification.Id == "0000 1002"))
                            {
                                // An exact, case-sensitive name match returns at once, so a later
                                // master with the same name is never reached.
                                if (ms.Name.Equals(_name))
                                {
                                    return ms.ObjectGuid;
                                }
                                // These compare against string literals that match the text of
                                // EtherCAT_Name_A and EtherCAT_Name_B, not against the fields.
                                // Changing a field alone does not change which name triggers the
                                // fallback.
                                if ("EtherCAT_Master_Evmenex_A".Equals(_name) && fallback == Guid.Empty)
                                {
                                    fallback = ms.ObjectGuid;
                                }
                                if ("EtherCAT_Master_Evmenex_B".Equals(_name) && fallback == Guid.Empty)
                                {
                                    fallback = ms.ObjectGuid;
                                }
                                // A null or empty name returns the first master of this kind in
                                // scan order.
                                if (string.IsNullOrEmpty(_name))
                                {
                                    return ms.ObjectGuid;
                                }
                            }
                        }
                        else if (diagnosisDeviceType == DiagnosisDeviceType.Modbus)
                        {
                            // Type and Id are compared exactly, and Id comparisons are
                            // case-sensitive. A Modbus name with no match returns nothing from
                            // this branch.
                            if ((deviceIdentification.Type == 40401 || deviceIdentification.Type == 40103 || deviceIdentification.Type == 40203) && deviceIdentification.Id == "109d 0001")
                            {
                                if (ms.Name.Equals(_name))
                                {
                                    return ms.ObjectGuid;
                                }
                                if (string.IsNullOrEmpty(_name))
                                {
                                    return ms.ObjectGuid;
                                }
                            }
                        }
                        else if (diagnosisDeviceType == DiagnosisDeviceType.ModbusTCP)
                        {
                            // Modbus TCP masters match on two Type values and two Id values. As
                            // with Modbus, an unmatched name here has no fallback.
                            if ((deviceIdentification.Type == 88 || deviceIdentification.Type == 40301) && (deviceIdentification.Id == "109d 0001" || deviceIdentification.Id == "0000 0002"))
                            {
                                if (ms.Name.Equals(_name))
                                {
                                    return ms.ObjectGuid;
                                }
                                if (string.IsNullOrEmpty(_name))
                                {
                                    return ms.ObjectGuid;
                                }
                            }
                        }
                    }
                    catch
                    { }
                }
            }
            return fallback;
        }

        /// <summary>
        /// Returns the first direct child of the active application whose type is an
        /// ITaskConfigObject, or Guid.Empty. Deeper descendants are not searched. The primary
        /// project must be open, because its handle is read before any check.
        /// </summary>
        public static Guid GetTaskConfig()
        {
            Int32 nProjHandle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
            Guid activeApplication = SystemInstances.Engine.Projects.PrimaryProject.ActiveApplication;
            if (activeApplication == Guid.Empty)
                return Guid.Empty;
            if (!SystemInstances.ObjectMgr.ExistsObject(nProjHandle, activeApplication))
                return Guid.Empty;
            IMetaObjectStub metaObjStub = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjHandle, activeApplication);
            Guid result = Guid.Empty;
            Guid[] subObjectGuids = metaObjStub.SubObjectGuids;
            for (int i = 0; i < subObjectGuids.Length; i++)
            {
                Guid subGuid = subObjectGuids[i];
                IMetaObjectStub submos = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjHandle, subGuid);
                if (typeof(ITaskConfigObject).IsAssignableFrom(submos.ObjectType))
                {
                    result = subGuid;
                    break;
                }
            }
            return result;
        }
        /// <summary>
        /// Returns the child of the task configuration whose name equals sEtherCATMasterName, or
        /// Guid.Empty. A task configuration must exist, because its GUID is used without a check
        /// for Guid.Empty.
        /// </summary>
        public static Guid GetBusCycleTaskGuid(int nProjHandle, string sEtherCATMasterName)
        {
            Guid curObjGuid = SystemInstances.Engine.Projects.PrimaryProject.ActiveApplication;
            Guid taskCfgGuid = GetTaskConfig();

            IMetaObjectStub taskCfgMosSub = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjHandle, taskCfgGuid);
            foreach (Guid guLoop in taskCfgMosSub.SubObjectGuids)
            {
                IMetaObjectStub subTaskCfgMos = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjHandle, guLoop);
                // == on strings is ordinal and case-sensitive.
                if (subTaskCfgMos.Name == sEtherCATMasterName)
                    return subTaskCfgMos.ObjectGuid;
            }
            return Guid.Empty;
        }
        /// <summary>
        /// Adds an external event of the given name through the task configuration object obtained
        /// for reading. Any exception, including a missing primary project, is swallowed and
        /// nothing is reported.
        /// </summary>
        public static void AddExternEventTask(string event_name)
        {
            try
            {
                int nProjHandle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
                Guid taskCfgGuid = GetTaskConfig();
                if (taskCfgGuid != Guid.Empty)
                {
                    IMetaObject taskCfgMetaObj = SystemInstances.ObjectMgr.GetObjectToRead(nProjHandle, taskCfgGuid);
                    if (taskCfgMetaObj != null)
                    {
                        ITaskConfigObject5 TaskCfg = taskCfgMetaObj.Object as ITaskConfigObject5;
                        if (TaskCfg != null)
                        {
                            TaskCfg.AddExternalEvent(event_name);
                        }
                    }
                }                
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Returns the first task whose name equals _taskname exactly. Returns null when there is
        /// none, when the configuration cannot be read, or when an exception occurs.
        /// </summary>
        public static ITaskObject getTaskObj(string _taskname)
        {
            try
            {
                int nProjHandle = SystemInstances.Engine.Projects.PrimaryProject.Handle;                
                Guid taskCfgGuid = GetTaskConfig();
                if (taskCfgGuid != Guid.Empty)
                {
                    IMetaObject taskCfgMetaObj = SystemInstances.ObjectMgr.GetObjectToRead(nProjHandle, taskCfgGuid);
                    if (taskCfgMetaObj != null)
                    {
                        ITaskConfigObject7 TaskCfg = taskCfgMetaObj.Object as ITaskConfigObject7;
                        if (TaskCfg != null)
                        {
                            foreach (ITaskObject task in TaskCfg.Tasks)
                            {
                                if (task.Name.Equals(_taskname))
                                    return task;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
            return null;
        }
        /// <summary>
        /// Removes the first POU named _pouname from a task named _taskname and writes the task
        /// back. Returns true once a POU was removed. Returns false when the POU name is null or
        /// empty, when nothing matches, or when an exception occurs.
        /// </summary>
        public static bool RemoveTaskPOU(string _taskname,string _pouname)
        {
            try
            {
                int nProjHandle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
                Guid taskCfgGuid = GetTaskConfig();
                if (taskCfgGuid != Guid.Empty && !string.IsNullOrEmpty(_pouname))
                {
                    IMetaObject taskCfgMetaObj = SystemInstances.ObjectMgr.GetObjectToRead(nProjHandle, taskCfgGuid);
                    if (taskCfgMetaObj != null)
                    {
                        ITaskConfigObject7 TaskCfg = taskCfgMetaObj.Object as ITaskConfigObject7;
                        if (TaskCfg != null)
                        {
                            foreach (ITaskObject task in TaskCfg.Tasks)
                            {
                                if (task.Name.Equals(_taskname))
                                {
                                    // If this task lacks the POU, the outer loop moves on to any
                                    // later task with the same name.
                                    foreach (IPouObject pou in  task.POUs)
                                    {
                                        if (pou.Name == _pouname)
                                        {
                                            // Returning right after Remove keeps the foreach from
                                            // advancing over the collection it has just changed.
                                            task.POUs.Remove(pou);
                                            // The change is committed with GetObjectToModify and
                                            // SetObject. true is returned even when no modifiable
                                            // object was obtained.
                                            IMetaObject newTaskMetaObj = SystemInstances.ObjectMgr.GetObjectToModify(task.MetaObject);
                                            if (newTaskMetaObj != null)
                                                SystemInstances.ObjectMgr.SetObject(newTaskMetaObj, true);
                                            return true;
                                        }
                                    }                                    
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
            return false;
        }
        /// <summary>
        /// Creates a task through the task-configuration utilities component, finds it again by
        /// name, sets its priority and an interval unit of µs, and stores it. The utilities are
        /// initialized with the project handle and active application before AddTask is called.
        /// Every exception is swallowed, so a failed creation gives the caller no sign.
        /// </summary>
        public static void AddTask(string Maindevid, string stPouName, string TaskName, string TaskKey, int defaultinterval, bool bcreatalways, int nPriority)
        {
            try
            {
                Int32 nProjHandle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
                Guid activeApplication = SystemInstances.Engine.Projects.PrimaryProject.ActiveApplication;
                Guid taskCfgGuid = GetTaskConfig();
                if (GUID_TaskConfigUtilities != Guid.Empty && taskCfgGuid != Guid.Empty)
                {
                    IMetaObject taskCfgMetaObj = SystemInstances.ObjectMgr.GetObjectToRead(nProjHandle, taskCfgGuid);
                    ITaskConfigUtilities3 taskConfig = ComponentManager.Singleton.CreateInstance<ITaskConfigUtilities3>(GUID_TaskConfigUtilities);
                    if (taskConfig != null && taskCfgMetaObj != null)
                    {
                        taskConfig.Initialize2(nProjHandle, activeApplication);
                        // The key is the task name followed by .EtherCAT_Task, so a TaskName of
                        // Axis gives Axis.EtherCAT_Task. The same key is passed as both the first
                        // and the third argument.
                        string eventKey = string.Format("{0}.{1}", TaskName, "EtherCAT_Task");
                        taskConfig.AddTask(eventKey, TaskName, eventKey, defaultinterval, bcreatalways, true);
                        // The task is found again through getTaskObj. If tasks with that name
                        // already existed, the first one found is the one updated.
                        ITaskObject6 cTask = getTaskObj(TaskName) as ITaskObject6;
                        if (cTask != null)
                        {                                                                                    
                            // Priority is a string property, so the int is written as decimal
                            // text.
                            cTask.Priority = nPriority.ToString();
                            // With the unit set to µs, GetTaskInterval returns a plain-number
                            // interval unchanged, as microseconds.
                            cTask.IntervalUnit = "µs";                            
                            IMetaObject newTaskMetaObj = SystemInstances.ObjectMgr.GetObjectToModify(cTask.MetaObject);
                            if (newTaskMetaObj != null)
                            {
                                SystemInstances.ObjectMgr.SetObject(newTaskMetaObj, true);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Finds a task by exact name, writes the priority as decimal text and commits the task
        /// through GetObjectToModify and SetObject. A task that is missing or is not an
        /// ITaskObject6 is ignored.
        /// </summary>
        public static void ModifyTaskPara(string TaskName,  int defaultinterval, int nPriority)
        {
            ITaskObject6 cTask = getTaskObj(TaskName)as ITaskObject6;
            if (cTask != null)
            {
                cTask.Priority = nPriority.ToString();                 
                IMetaObject newTaskMetaObj = SystemInstances.ObjectMgr.GetObjectToModify(cTask.MetaObject);
                if (newTaskMetaObj != null)
                {
                    SystemInstances.ObjectMgr.SetObject(newTaskMetaObj, true);
                }
            }
        }

        /// <summary>
        /// Returns false when the top-level device's Id is one of the three listed values, and true
        /// for every other Id. Any exception gives false. That includes having no primary project
        /// or a top object that is not a device, because the null identification then throws at Id.
        /// </summary>
        public static bool IsPAC()
        {
            try
            {                
                IMetaObjectStub vdmos = GetDeviceMetaObj();                
                IDeviceIdentification iDeviceIdentification = GetDeviceIdentification(vdmos);
                if (iDeviceIdentification.Id == "109d 0207" || iDeviceIdentification.Id == "109d 0208" || iDeviceIdentification.Id == "109d 0202")
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true only when the top-level device's Id is one of the seven listed values,
        /// compared case-sensitively. An exception gives false.
        /// </summary>
        public static bool IsMC()
        {
            try
            {
                IMetaObjectStub vdmos = GetDeviceMetaObj();
                IDeviceIdentification iDeviceIdentification = GetDeviceIdentification(vdmos);
                if (iDeviceIdentification.Id == "109d 020D" || iDeviceIdentification.Id == "109d 020E"
                    || iDeviceIdentification.Id == "109d 020F" || iDeviceIdentification.Id == "109d 0210"
                    || iDeviceIdentification.Id == "109d 0211" || iDeviceIdentification.Id == "109d 0212"
                    || iDeviceIdentification.Id == "109d 0213" )
                {
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Returns true for either of the two listed Ids. Any other Id, a missing project or an
        /// exception gives false.
        /// </summary>
        public static bool IsSC500()
        {
            try
            {
                IMetaObjectStub vdmos = GetDeviceMetaObj();
                IDeviceIdentification iDeviceIdentification = GetDeviceIdentification(vdmos);
                if (iDeviceIdentification.Id == "109d 0501" || iDeviceIdentification.Id == "109d 0502" )
                {
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Asks the device-info parser for the diagnosis flag, keyed by the given device's
        /// DeviceInfo.Name. Returns false with no primary project or a null device. The
        /// parameterless overload further down asks the same for the top-level device.
        /// </summary>
        public static bool isSupportDeviceDiagnosis(IDeviceObject plcDevObj)
        {
            bool bEn = false;
            if (SystemInstances.Engine.Projects.PrimaryProject == null)
                return false;
            if (plcDevObj != null)
            {
                IDevInfoSlaveFileParserFactory factory = DepInject.AppHandle.DevInfoSlaveFile;
                IDevInfoSlaveFileParser iParser = factory.CreateDeviceTreeParser();
                bEn = iParser.GetDevSupportDeviceDiagnosis(plcDevObj.DeviceInfo.Name);
            }
            return bEn;
        }

        /// <summary>
        /// Same pattern as the device-diagnosis check, for the network configuration flag.
        /// </summary>
        public static bool isSupportNetworkCfg(IDeviceObject plcDevObj)
        {
            bool bEn = false;
            if (SystemInstances.Engine.Projects.PrimaryProject == null)
                return false;
            if (plcDevObj != null)
            {
                IDevInfoSlaveFileParserFactory factory = DepInject.AppHandle.DevInfoSlaveFile;
                IDevInfoSlaveFileParser iParser = factory.CreateDeviceTreeParser();
                bEn = iParser.GetDevSupportNetworkCfg(plcDevObj.DeviceInfo.Name);
            }
            return bEn;
        }

        /// <summary>
        /// Returns the parser's trigger type string unchanged, or an empty string with no primary
        /// project. The parser is asked without a device name.
        /// </summary>
        public static string isSupportMTrig_HSIO()
        {
            string sType = "";
            if (SystemInstances.Engine.Projects.PrimaryProject == null)
                return "";
            IDevInfoSlaveFileParserFactory factory = DepInject.AppHandle.DevInfoSlaveFile;
            IDevInfoSlaveFileParser iParser = factory.CreateDeviceTreeParser();
            sType = iParser.GetSupportMTrgType();
            return sType;
        }

        /// <summary>
        /// Loads the top-level device of the active application and asks the parser for its servo
        /// function code flag. Returns false without a project or a top-level stub.
        /// </summary>
        public static bool isSupportServoFunCode()
        {
            bool bEn = false;
            if (SystemInstances.Engine.Projects.PrimaryProject == null)
                return false;
            int nProjHandle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
            IMetaObjectStub plc_cfgMos = GetDeviceMetaObj();
            if (plc_cfgMos != null)
            {
                // The direct cast throws InvalidCastException when the top-level object is not an
                // IDeviceObject, and this method does not catch it. The same cast appears in the
                // methods below.
                IDeviceObject curObj = (IDeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(nProjHandle, plc_cfgMos.ObjectGuid).Object;
                IDevInfoSlaveFileParserFactory factory = DepInject.AppHandle.DevInfoSlaveFile;
                IDevInfoSlaveFileParser iParser = factory.CreateDeviceTreeParser();
                bEn = iParser.GetDevSupportServoFunCode(curObj.DeviceInfo.Name);
            }
            return bEn;

        }
        /// <summary>
        /// Same steps as isSupportServoFunCode, asking for the axis 1027 configuration flag.
        /// </summary>
        public static bool isSupportEthercatAxis1027Cfg()
        {
            bool bEn = false;
            if (SystemInstances.Engine.Projects.PrimaryProject == null)
                return false;
            int nProjHandle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
            IMetaObjectStub plc_cfgMos = GetDeviceMetaObj();
            if (plc_cfgMos != null)
            {
                IDeviceObject curObj = (IDeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(nProjHandle, plc_cfgMos.ObjectGuid).Object;
                IDevInfoSlaveFileParserFactory factory = DepInject.AppHandle.DevInfoSlaveFile;
                IDevInfoSlaveFileParser iParser = factory.CreateDeviceTreeParser();
                bEn = iParser.GetDevSupportEthercatAxis1027Cfg(curObj.DeviceInfo.Name);
            }
            return bEn;
        }

        /// <summary>
        /// Reads the top-level device's local bus entry, a comma-separated string, and returns its
        /// first field as an int. Only entries with exactly one or exactly four fields are parsed:
        /// both 2,a,b,c and 2 give 2, which is LocalBusR2. Any other field count, a missing project
        /// or a missing device gives LocalNone.
        /// </summary>
        public static int GetLocalBusType()
        {
            int iRet = (int)ELocalBusType.LocalNone;
            if (SystemInstances.Engine.Projects.PrimaryProject == null)
                return iRet;
            int nProjHandle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
            IMetaObjectStub plc_cfgMos = GetDeviceMetaObj();
            if (plc_cfgMos != null)
            {
                IDeviceObject curObj = (IDeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(nProjHandle, plc_cfgMos.ObjectGuid).Object;
                IDevInfoSlaveFileParserFactory factory = DepInject.AppHandle.DevInfoSlaveFile;
                IDevInfoSlaveFileParser iParser = factory.CreateDeviceTreeParser();
                string localbustype = "";
                string sRet = iParser.GetDevSupportLocalBusDeviceInfo(curObj.DeviceInfo.Name);
                if (!string.IsNullOrEmpty(sRet))
                {
                    string[] split = sRet.Split(',');
                    if (split.Length == 4)
                    {
                        localbustype = split[0];

                        // int.TryParse writes 0 on failure, so a non-numeric first field also
                        // gives LocalNone. A number outside the enum, such as 9, is returned as it
                        // is.
                        int.TryParse(localbustype, out iRet);
                        return iRet;
                    }
                    else if (split.Length == 1)
                    {
                        localbustype = split[0];
                        int.TryParse(localbustype, out iRet);
                        return iRet;
                  }

                }
            }
            return iRet;
        }
        /// <summary>
        /// Parameterless form of the diagnosis check. The device is the active application's
        /// top-level ancestor, loaded with a direct cast.
        /// </summary>
        public static bool isSupportDeviceDiagnosis()
        {
            bool bEn = false;
            if (SystemInstances.Engine.Projects.PrimaryProject == null)
                return false;
            int nProjHandle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
            IMetaObjectStub plc_cfgMos = GetDeviceMetaObj();
            if (plc_cfgMos != null)
            {
                IDeviceObject curObj = (IDeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(nProjHandle, plc_cfgMos.ObjectGuid).Object;
                IDevInfoSlaveFileParserFactory factory = DepInject.AppHandle.DevInfoSlaveFile;
                IDevInfoSlaveFileParser iParser = factory.CreateDeviceTreeParser();
                bEn = iParser.GetDevSupportDeviceDiagnosis(curObj.DeviceInfo.Name);
            }
            return bEn;
        }

        /// <summary>
        /// Parameterless form of the network configuration check, for the top-level device.
        /// </summary>
        public static bool isSupportNetworkCfg()
        {
            bool bEn = false;
            if (SystemInstances.Engine.Projects.PrimaryProject == null)
                return false;
            int nProjHandle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
            IMetaObjectStub plc_cfgMos = GetDeviceMetaObj();
            if (plc_cfgMos != null)
            {
                IDeviceObject curObj = (IDeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(nProjHandle, plc_cfgMos.ObjectGuid).Object;
                IDevInfoSlaveFileParserFactory factory = DepInject.AppHandle.DevInfoSlaveFile;
                IDevInfoSlaveFileParser iParser = factory.CreateDeviceTreeParser();
                bEn = iParser.GetDevSupportNetworkCfg(curObj.DeviceInfo.Name);
            }
            return bEn;
        }
        
        /// <summary>
        /// Asks the parser for the top-level device's compile-limit flag. Returns false without a
        /// project or a top-level stub.
        /// </summary>
        public static bool isSupportCompileLimitEnable()
        {
            bool bEn = false;
            if (SystemInstances.Engine.Projects.PrimaryProject == null)
                return false;
            int nProjHandle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
            IMetaObjectStub plc_cfgMos = GetDeviceMetaObj();
            if (plc_cfgMos != null)
            {
                IDeviceObject curObj = (IDeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(nProjHandle, plc_cfgMos.ObjectGuid).Object;
                IDevInfoSlaveFileParserFactory factory = DepInject.AppHandle.DevInfoSlaveFile;
                IDevInfoSlaveFileParser iParser = factory.CreateDeviceTreeParser();
                bEn = iParser.GetDevSupportCompileLimitEnable(curObj.DeviceInfo.Name);
            }
            return bEn;
        }


        /// <summary>
        /// Asks the parser for the top-level device's context-menu flag. Returns false without a
        /// project or a top-level stub.
        /// </summary>
        public static bool isSupportContextMenuEnable()
        {
            bool bEn = false;
            if (SystemInstances.Engine.Projects.PrimaryProject == null)
                return false;
            int nProjHandle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
            IMetaObjectStub plc_cfgMos = GetDeviceMetaObj();
            if (plc_cfgMos != null)
            {
                IDeviceObject curObj = (IDeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(nProjHandle, plc_cfgMos.ObjectGuid).Object;
                IDevInfoSlaveFileParserFactory factory = DepInject.AppHandle.DevInfoSlaveFile;
                IDevInfoSlaveFileParser iParser = factory.CreateDeviceTreeParser();
                bEn = iParser.GetDevSupportContextMenuEnable(curObj.DeviceInfo.Name);
            }
            return bEn;
        }
        /// <summary>
        /// Fills sID and sVersion from fields 2 and 3 of the first EtherCAT bus entry when it has
        /// more than three fields. Otherwise the ref arguments keep the values the caller passed
        /// in. For example, 1,x,A7,V2 sets sID to A7 and sVersion to V2.
        /// </summary>
        public static void GetVersionInfo(ref string sID, ref string sVersion)
        {
            if (SystemInstances.Engine.Projects.PrimaryProject == null)
                return;
            int nProjHandle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
            IMetaObjectStub plc_cfgMos = GetDeviceMetaObj();
            if (plc_cfgMos != null)
            {
                IDeviceObject curObj = (IDeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(nProjHandle, plc_cfgMos.ObjectGuid).Object;
                IDevInfoSlaveFileParserFactory factory = DepInject.AppHandle.DevInfoSlaveFile;
                IDevInfoSlaveFileParser iParser = factory.CreateDeviceTreeParser();
                string sRet = iParser.GetDevSupportEtherCatBus(curObj.DeviceInfo.Name);
                if (!string.IsNullOrEmpty(sRet))
                {
                    string[] split = sRet.Split(',');
                    if (split.Length > 3)
                    {                        
                        sID = split[2];
                        sVersion = split[3];                        
                    }
                }
            }
        }
        /// <summary>
        /// Reads the first EtherCAT bus entry. A single field sets only bEn, from an integer where
        /// 0 means false and any other value true, and the method returns false. Five or more
        /// fields set bEn, sID, sVersion and sPortName from fields 0, 2, 3 and 4 and return true.
        /// Two to four fields change nothing.
        /// </summary>
        public static bool GetECATVersionInfo_A(ref bool bEn, ref string sID, ref string sVersion, ref string sPortName)
        {
            if (SystemInstances.Engine.Projects.PrimaryProject == null)
                return false;
            int nProjHandle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
            IMetaObjectStub plc_cfgMos = GetDeviceMetaObj();
            if (plc_cfgMos != null)
            {
                IDeviceObject curObj = (IDeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(nProjHandle, plc_cfgMos.ObjectGuid).Object;
                IDevInfoSlaveFileParserFactory factory = DepInject.AppHandle.DevInfoSlaveFile;
                IDevInfoSlaveFileParser iParser = factory.CreateDeviceTreeParser();
                string sRet = iParser.GetDevSupportEtherCatBus(curObj.DeviceInfo.Name);
                if (!string.IsNullOrEmpty(sRet))
                {
                    string[] split = sRet.Split(',');
                    // int.Parse throws FormatException for a non-numeric first field, and nothing
                    // here catches it.
                    if (split.Length == 1)
                        bEn = Convert.ToBoolean(int.Parse(split[0]));
                    if (split.Length > 4)
                    {
                        bEn = Convert.ToBoolean(int.Parse(split[0]));
                        sID = split[2];
                        sVersion = split[3];
                        sPortName = split[4];
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Same parsing as GetECATVersionInfo_A, applied to the second EtherCAT bus entry that
        /// GetDevSupportEtherCatBus2 returns.
        /// </summary>
        public static bool GetECATVersionInfo_B(ref bool bEn, ref string sID, ref string sVersion, ref string sPortName)
        {
            if (SystemInstances.Engine.Projects.PrimaryProject == null)
                return false;
            int nProjHandle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
            IMetaObjectStub plc_cfgMos = GetDeviceMetaObj();
            if (plc_cfgMos != null)
            {
                IDeviceObject curObj = (IDeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(nProjHandle, plc_cfgMos.ObjectGuid).Object;
                IDevInfoSlaveFileParserFactory factory = DepInject.AppHandle.DevInfoSlaveFile;
                IDevInfoSlaveFileParser iParser = factory.CreateDeviceTreeParser();
                string sRet = iParser.GetDevSupportEtherCatBus2(curObj.DeviceInfo.Name);
                if (!string.IsNullOrEmpty(sRet))
                {
                    string[] split = sRet.Split(',');
                    if(split.Length == 1)
                        bEn = Convert.ToBoolean(int.Parse(split[0]));
                    if (split.Length > 4)
                    {
                        bEn = Convert.ToBoolean(int.Parse(split[0]));
                        sID = split[2];
                        sVersion = split[3];
                        sPortName = split[4];
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Sets type, sID and sVersion from fields 0, 1 and 2 when the adapter entry has exactly
        /// three fields. Other field counts leave the ref arguments unchanged, and no return value
        /// tells the caller which case occurred.
        /// </summary>
        public static void GetEthernetIPAdapterVersionInfo(ref string type,ref string sID, ref string sVersion)
        {
            if (SystemInstances.Engine.Projects.PrimaryProject == null)
                return;
            int nProjHandle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
            IMetaObjectStub plc_cfgMos = GetDeviceMetaObj();
            if (plc_cfgMos != null)
            {
                IDeviceObject curObj = (IDeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(nProjHandle, plc_cfgMos.ObjectGuid).Object;
                IDevInfoSlaveFileParserFactory factory = DepInject.AppHandle.DevInfoSlaveFile;
                IDevInfoSlaveFileParser iParser = factory.CreateDeviceTreeParser();
                string sRet = iParser.GetDevSupportEthernetIPAdapter(curObj.DeviceInfo.Name);
                if (!string.IsNullOrEmpty(sRet))
                {
                    string[] split = sRet.Split(',');
                    if (split.Length == 3)
                    {
                        type = split[0];
                        sID = split[1];
                        sVersion = split[2];
                    }
                }
            }
        }
        /// <summary>
        /// Same three-field parsing as the adapter version, for the scanner entry.
        /// </summary>
        public static void GetEthernetIPScannerVersionInfo(ref string type,ref string sID, ref string sVersion)
        {
            if (SystemInstances.Engine.Projects.PrimaryProject == null)
                return;
            int nProjHandle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
            IMetaObjectStub plc_cfgMos = GetDeviceMetaObj();
            if (plc_cfgMos != null)
            {
                IDeviceObject curObj = (IDeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(nProjHandle, plc_cfgMos.ObjectGuid).Object;
                IDevInfoSlaveFileParserFactory factory = DepInject.AppHandle.DevInfoSlaveFile;
                IDevInfoSlaveFileParser iParser = factory.CreateDeviceTreeParser();
                string sRet = iParser.GetDevSupportEthernetIPScanner(curObj.DeviceInfo.Name);
                if (!string.IsNullOrEmpty(sRet))
                {
                    string[] split = sRet.Split(',');
                    if (split.Length == 3)
                    {
                        type = split[0];
                        sID = split[1];
                        sVersion = split[2];
                    }
                }
            }
        }

        /// <summary>
        /// Three-field parsing like the EtherNet/IP readers, but returns true when the fields were
        /// taken. The parser is cast to IDevInfoSlaveFileParser2 with as. If the factory returns a
        /// parser without that interface, the call on the null reference throws.
        /// </summary>
        public static bool GetBDExternCardAVersionInfo(ref string type,ref string sID, ref string sVersion)
        {
            if (SystemInstances.Engine.Projects.PrimaryProject == null)
                return false;
            int nProjHandle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
            IMetaObjectStub plc_cfgMos = GetDeviceMetaObj();
            if (plc_cfgMos != null)
            {
                IDeviceObject curObj = (IDeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(nProjHandle, plc_cfgMos.ObjectGuid).Object;
                IDevInfoSlaveFileParserFactory factory = DepInject.AppHandle.DevInfoSlaveFile;
                IDevInfoSlaveFileParser2 iParser = factory.CreateDeviceTreeParser() as IDevInfoSlaveFileParser2;
                string sRet = iParser.GetDevSupportDBExternCardA(curObj.DeviceInfo.Name);
                if (!string.IsNullOrEmpty(sRet))
                {
                    string[] split = sRet.Split(',');
                    if (split.Length == 3)
                    {
                        type = split[0];
                        sID = split[1];
                        sVersion = split[2];
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Same as GetBDExternCardAVersionInfo, for the card B entry.
        /// </summary>
        public static bool GetBDExternCardBVersionInfo(ref string type, ref string sID, ref string sVersion)
        {
            if (SystemInstances.Engine.Projects.PrimaryProject == null)
                return false;
            int nProjHandle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
            IMetaObjectStub plc_cfgMos = GetDeviceMetaObj();
            if (plc_cfgMos != null)
            {
                IDeviceObject curObj = (IDeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(nProjHandle, plc_cfgMos.ObjectGuid).Object;
                IDevInfoSlaveFileParserFactory factory = DepInject.AppHandle.DevInfoSlaveFile;
                IDevInfoSlaveFileParser2 iParser = factory.CreateDeviceTreeParser() as IDevInfoSlaveFileParser2;
                string sRet = iParser.GetDevSupportDBExternCardB(curObj.DeviceInfo.Name);
                if (!string.IsNullOrEmpty(sRet))
                {
                    string[] split = sRet.Split(',');
                    if (split.Length == 3)
                    {
                        type = split[0];
                        sID = split[1];
                        sVersion = split[2];
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the three-field serial port entry through IDevInfoSlaveFileParser2, in the same
        /// way as the card readers.
        /// </summary>
        public static bool GetSerialPortVersionInfo(ref string type, ref string sID, ref string sVersion)
        {
            if (SystemInstances.Engine.Projects.PrimaryProject == null)
                return false;
            int nProjHandle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
            IMetaObjectStub plc_cfgMos = GetDeviceMetaObj();
            if (plc_cfgMos != null)
            {
                IDeviceObject curObj = (IDeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(nProjHandle, plc_cfgMos.ObjectGuid).Object;
                IDevInfoSlaveFileParserFactory factory = DepInject.AppHandle.DevInfoSlaveFile;
                IDevInfoSlaveFileParser2 iParser = factory.CreateDeviceTreeParser() as IDevInfoSlaveFileParser2;
                string sRet = iParser.GetDevSupportSerialPort(curObj.DeviceInfo.Name);
                if (!string.IsNullOrEmpty(sRet))
                {
                    string[] split = sRet.Split(',');
                    if (split.Length == 3)
                    {
                        type = split[0];
                        sID = split[1];
                        sVersion = split[2];
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Reads the three-field COM port entry in the same way, returning true only when all three
        /// fields were taken.
        /// </summary>
        public static bool GetCOMPortVersionInfo(ref string type, ref string sID, ref string sVersion)
        {
            if (SystemInstances.Engine.Projects.PrimaryProject == null)
                return false;
            int nProjHandle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
            IMetaObjectStub plc_cfgMos = GetDeviceMetaObj();
            if (plc_cfgMos != null)
            {
                IDeviceObject curObj = (IDeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(nProjHandle, plc_cfgMos.ObjectGuid).Object;
                IDevInfoSlaveFileParserFactory factory = DepInject.AppHandle.DevInfoSlaveFile;
                IDevInfoSlaveFileParser2 iParser = factory.CreateDeviceTreeParser() as IDevInfoSlaveFileParser2;
                string sRet = iParser.GetDevSupportCOMPort(curObj.DeviceInfo.Name);
                if (!string.IsNullOrEmpty(sRet))
                {
                    string[] split = sRet.Split(',');
                    if (split.Length == 3)
                    {
                        type = split[0];
                        sID = split[1];
                        sVersion = split[2];
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Splits the same local bus entry that GetLocalBusType reads, but returns all its fields.
        /// Four fields fill every ref argument. One field fills localbustype and sets the other
        /// three to empty strings. Any other count returns false and changes nothing.
        /// </summary>
        public static bool GetLocalBusDeviceInfo(ref string localbustype, ref string type, ref string sID, ref string sVersion)
        {
            if (SystemInstances.Engine.Projects.PrimaryProject == null)
                return false;
            int nProjHandle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
            IMetaObjectStub plc_cfgMos = GetDeviceMetaObj();
            if (plc_cfgMos != null)
            {
                IDeviceObject curObj = (IDeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(nProjHandle, plc_cfgMos.ObjectGuid).Object;
                IDevInfoSlaveFileParserFactory factory = DepInject.AppHandle.DevInfoSlaveFile;
                IDevInfoSlaveFileParser iParser = factory.CreateDeviceTreeParser();
                string sRet = iParser.GetDevSupportLocalBusDeviceInfo(curObj.DeviceInfo.Name);
                if (!string.IsNullOrEmpty(sRet))
                {
                    string[] split = sRet.Split(',');
                    if (split.Length == 4)
                    {
                        localbustype = split[0];
                        type = split[1];
                        sID = split[2];
                        sVersion = split[3];
                        return true;
                    }
                    else if (split.Length == 1)
                    {
                        localbustype = split[0];
                        type = "";
                        sID = "";
                        sVersion = "";
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the parser's maximum persistent value for the top-level device. The 512 default
        /// is returned only when there is no project or no top-level stub. GetAreaParmetersFormPLC
        /// multiplies the result by 1024.
        /// </summary>
        public static int GetMaxPersistent()
        {
            int maxvalue = 512;
            if (SystemInstances.Engine.Projects.PrimaryProject == null)
                return maxvalue;
            int nProjHandle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
            IMetaObjectStub plc_cfgMos = GetDeviceMetaObj();
            if (plc_cfgMos != null)
            {
                IDeviceObject curObj = (IDeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(nProjHandle, plc_cfgMos.ObjectGuid).Object;
                IDevInfoSlaveFileParserFactory factory = DepInject.AppHandle.DevInfoSlaveFile;
                IDevInfoSlaveFileParser iParser = factory.CreateDeviceTreeParser();
                maxvalue = iParser.GetMaxPersistent(curObj.DeviceInfo.Name);                
            }
            return maxvalue;
        }

        /// <summary>
        /// Returns the parser's persistent mode for the top-level device, or 0 without a project or
        /// a top-level stub.
        /// </summary>
        public static int GetPersistentMode()
        {
            int maxvalue = 0;
            if (SystemInstances.Engine.Projects.PrimaryProject == null)
                return maxvalue;
            int nProjHandle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
            IMetaObjectStub plc_cfgMos = GetDeviceMetaObj();
            if (plc_cfgMos != null)
            {
                IDeviceObject curObj = (IDeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(nProjHandle, plc_cfgMos.ObjectGuid).Object;
                IDevInfoSlaveFileParserFactory factory = DepInject.AppHandle.DevInfoSlaveFile;
                IDevInfoSlaveFileParser iParser = factory.CreateDeviceTreeParser();
                maxvalue = iParser.GetPersistentMode(curObj.DeviceInfo.Name);                
            }
            return maxvalue;
        }

        /// <summary>
        /// Parses the persistent info entry. With at least three fields, fields 0, 1 and 2 become
        /// mode, persistentcount and Initstatus, and any extra fields are ignored; 1,256,0 gives
        /// mode 1, count 256 and status 0. Fewer fields or an empty entry return false without
        /// writing anything. A non-integer field throws FormatException, possibly after mode has
        /// already been written.
        /// </summary>
        public static bool GetPersistentInfo(ref int mode, ref int persistentcount,ref int Initstatus)
        {
            string ret = "";
            if (SystemInstances.Engine.Projects.PrimaryProject == null)
                return false;
            int nProjHandle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
            IMetaObjectStub plc_cfgMos = GetDeviceMetaObj();
            if (plc_cfgMos != null)
            {
                IDeviceObject curObj = (IDeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(nProjHandle, plc_cfgMos.ObjectGuid).Object;
                IDevInfoSlaveFileParserFactory factory = DepInject.AppHandle.DevInfoSlaveFile;
                IDevInfoSlaveFileParser iParser = factory.CreateDeviceTreeParser();
                ret = iParser.GetPersistentInfo(curObj.DeviceInfo.Name);
                if (!string.IsNullOrEmpty(ret))
                {
                    string[] split = ret.Split(',');
                    if (split.Length >= 3)
                    {
                        mode = int.Parse(split[0]);
                        persistentcount = int.Parse(split[1]);
                        Initstatus = int.Parse(split[2]);
                        return true;
                    }
                    else
                        return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Creates the persistent variable list helper component by GUID and returns its used area,
        /// with the mode in the out argument. Both results are 0 when there is no primary project
        /// or no top-level stub.
        /// </summary>
        public static int GetAddrPersistentDataInfo(out byte mode)
        {
            byte persistmode = 0;
            int addr = 0;
            if (SystemInstances.Engine.Projects.PrimaryProject == null)
            {
                mode = persistmode;
                return addr;
            }
            IMetaObjectStub plc_cfgMos = GetDeviceMetaObj();
            if (plc_cfgMos != null)
            {                
                IPersistentVarListHelper2 helper = ComponentManager.Singleton.CreateInstance<IPersistentVarListHelper2>(new Guid("{5e0a3bdf-7148-4852-b9b0-d30fb2455873}"));
                addr = helper.GetPersistentUsedArea(out persistmode);

            }
            mode = persistmode;
            return addr;
        }

        /// <summary>
        /// Returns the parser's net mask text for the top-level device, or an empty string without
        /// a project or a top-level stub.
        /// </summary>
        public static string GetNetMask()
        {
            string netmask = "";
            if (SystemInstances.Engine.Projects.PrimaryProject == null)
                return netmask;
            int nProjHandle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
            IMetaObjectStub plc_cfgMos = GetDeviceMetaObj();
            if (plc_cfgMos != null)
            {
                IDeviceObject curObj = (IDeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(nProjHandle, plc_cfgMos.ObjectGuid).Object;
                IDevInfoSlaveFileParserFactory factory = DepInject.AppHandle.DevInfoSlaveFile;
                IDevInfoSlaveFileParser iParser = factory.CreateDeviceTreeParser();
                netmask = iParser.GetDevNetMask(curObj.DeviceInfo.Name);
          
            }
            return netmask;
        }

        /// <summary>
        /// Reads the three-field entry for multiple Modbus TCP slaves through
        /// IDevInfoSlaveFileParser2, like the card readers. Returns true only when exactly three
        /// fields were taken.
        /// </summary>
        public static bool GetMutilModbusTcpDevInfo(ref string type, ref string sID, ref string sVersion)
        {
            if (SystemInstances.Engine.Projects.PrimaryProject == null)
                return false;
            int nProjHandle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
            IMetaObjectStub plc_cfgMos = GetDeviceMetaObj();
            if (plc_cfgMos != null)
            {
                IDeviceObject curObj = (IDeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(nProjHandle, plc_cfgMos.ObjectGuid).Object;
                IDevInfoSlaveFileParserFactory factory = DepInject.AppHandle.DevInfoSlaveFile;
                IDevInfoSlaveFileParser2 iParser = factory.CreateDeviceTreeParser() as IDevInfoSlaveFileParser2;
                string sRet = iParser.GetDevSupportMutilModbusTCPSlave(curObj.DeviceInfo.Name);
                if (!string.IsNullOrEmpty(sRet))
                {
                    string[] split = sRet.Split(',');
                    if (split.Length == 3)
                    {
                        type = split[0];
                        sID = split[1];
                        sVersion = split[2];
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Calls GetGuiResources for the current process with flag 0 and disposes the Process
        /// object afterward. GetUserCount does the same with flag 1. An exception from the call
        /// propagates, so -1 is never actually returned.
        /// </summary>
        public static int GetGDICount()
        {
            int GDINum = -1;
            using (Process process = Process.GetCurrentProcess())
            {
                GDINum = CSharp_User32Api.GetGuiResources(process.Handle, 0);
            }
            return GDINum;
        }

        public static int GetUserCount()
        {
            int UserNum = -1;
            using (Process process = Process.GetCurrentProcess())
            {
                UserNum = CSharp_User32Api.GetGuiResources(process.Handle, 1);
            }
            return UserNum;
        }

        /// <summary>
        /// Pass-through to DeviceInfoExtension, where the mapping between enum values and IDs is
        /// kept.
        /// </summary>
        public static string GetDeviceID(Enum enumValue)
        {
            return DeviceInfoExtension.GetDeviceID(enumValue);
        }

        /// <summary>
        /// The reverse lookup of GetDeviceID, also delegated to DeviceInfoExtension.
        /// </summary>
        public static Enum IDToDeviceName(string ID)
        {
            return DeviceInfoExtension.IDToDeviceName(ID);
        }
        /// <summary>
        /// Both series checks hand the Id unchanged to DeviceInfoExtension.
        /// </summary>
        public static bool IsSC5Series(string Id) =>
            DeviceInfoExtension.isSC5Series(Id);
        public static bool IsSC2Series(string Id) =>
            DeviceInfoExtension.isSC2Series(Id);
        #endregion

        #region Private Member Function

        /// <summary>
        /// Values that GetLocalBusType returns as int, taken from the first field of the device's
        /// local bus entry. LocalNone also stands for a missing or unparsable entry.
        /// </summary>
        public enum ELocalBusType
        {
            LocalNone = 0,
            LocalEBus = 1,
            LocalBusR2 = 2,
            LocalBusR1 = 3,
            LocalBusSCU = 4
        }
        #endregion

        /// <summary>
        /// Reads the persistent-settings mode and start address from the PLC device's connector
        /// whose module type is persistent settings. EndAddr and AreaSize are both set to
        /// GetMaxPersistent times 1024, so 512 gives 524288. If any step throws, for example a
        /// non-numeric mode or a mode above 255 that does not fit the byte, the method returns
        /// false with all outputs 0.
        /// </summary>
        public static bool GetAreaParmetersFormPLC(Guid plcDevGuid, out byte Mode, out uint StartAddr, out uint EndAddr, out uint AreaSize)
        {
            try
            {
                string mode;
                string sstartAddr;
                string sendAddr;
                IMetaObject curObjDevPlc = SystemInstances.ObjectMgr.GetObjectToRead(SystemInstances.Engine.Projects.PrimaryProject.Handle, plcDevGuid);
                IDeviceObject objDevPlc = curObjDevPlc.Object as IDeviceObject;

                // connIndex is -1 when no connector has the persistent settings module type, and
                // it is passed on to GetDeviceObjectValue as it is.
                int connIndex = GetConnectorIndexOfContainSettings(objDevPlc);
                mode = GetDeviceObjectValue(objDevPlc, connIndex, (int)EModuleType.MT_PERSISTENTSETTINGS, (int)EChannelID.C_PERSIST_MODE);
                sstartAddr = GetDeviceObjectValue(objDevPlc, connIndex, (int)EModuleType.MT_PERSISTENTSETTINGS, (int)EChannelID.C_PERSIST_STARTADDR);
                sendAddr = GetDeviceObjectValue(objDevPlc, connIndex, (int)EModuleType.MT_PERSISTENTSETTINGS, (int)EChannelID.C_PERSIST_ENDADDR);


                int Max = GetMaxPersistent();
                sendAddr = (Max * 1024).ToString();

                Mode = Convert.ToByte(mode);
                StartAddr = Convert.ToUInt32(sstartAddr);
                EndAddr = Convert.ToUInt32(sendAddr);
                AreaSize = (uint)(Max * 1024);

                return true;
            }
            catch (Exception)
            {
                Mode = 0;
                StartAddr = 0;
                EndAddr = 0;
                AreaSize = 0;
                return false;
            }
        }
        /// <summary>
        /// Returns the index of the first connector whose module type is persistent settings, or -1
        /// when no connector has it.
        /// </summary>
        private static int GetConnectorIndexOfContainSettings(IDeviceObject plcDevObj)
        {
            for (int i = 0; i < plcDevObj.Connectors.Count; i++)
            {
               if (plcDevObj.Connectors[i].ModuleType == (int)EModuleType.MT_PERSISTENTSETTINGS)
                    return i;
            }
            return -1;
        }
        /// <summary>
        /// Collects error codes from two components created by GUID: device parameter checks first,
        /// then virtual device warnings. A null or empty list adds nothing.
        /// </summary>
        public static List<ErrorCode> PlugError()
        {
            List<ErrorCode> AllErrorCode = new List<ErrorCode>();
            try
            {
                IDeviceParamCheck per = ComponentManager.Singleton.CreateInstance<IDeviceParamCheck>(new Guid("{3142251F-20E3-9A22-87DA-6654F837A8CF}"));
                List<ErrorCode> list = per.GetBD2AD1DAParam();
                if (list != null && list.Count != 0)
                {
                    AllErrorCode.AddRange(list);
                }
                // Runs after the first component's codes were added. If this step throws, the
                // catch swallows it and those earlier codes are still returned.
                IVirtualDeviceWarn iVirtualDeviceWarn = ComponentManager.Singleton.CreateInstance<IVirtualDeviceWarn>(new Guid("{918A11F7-382F-4a24-9AD6-BCEBEC340E95}"));
                List<ErrorCode> list2 = iVirtualDeviceWarn.GetVirtualDeviceWarn();
                if (list2 != null && list2.Count != 0)
                {
                    AllErrorCode.AddRange(list2);
                }
            }
            catch (Exception)
            {
            }
            return AllErrorCode;
        }

    }
}
