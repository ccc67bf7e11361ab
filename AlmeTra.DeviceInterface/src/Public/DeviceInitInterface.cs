/*
 * Defines the ErrorCode records that parameter checks such as IDeviceParamCheck return, the
 * DeviceInfo attribute that tags enum members with identity data, and internal lookups between
 * device IDs and those members. GetDeviceID reads an ID from a member's first DeviceInfo, and the
 * IDtoName getter runs it once over five device enums to fill a static, process-wide table.
 * IDToDeviceName resolves IDs through that table and falls back on a prefix check. The two series
 * checks compare an ID with fixed member IDs obtained through Common.GetDeviceID.
 */
using _3S.CoDeSys.DeviceObject;
using System;
using System.Collections.Generic;
namespace AlmeTra.DeviceInterface.Public
{
    /// <summary>
    /// A plain settable record in which only Grade has an initializer, so DeviceName and
    /// ErrorMessage stay null until set.
    /// </summary>
    public class ErrorCode
    {
        public PlugNames PlugName { get; set; }
        public string DeviceName { get; set; }
        public Grades Grade { get; set; } = Grades.Error;  //错误的等级，目前主要是为了兼容以前的 Warning 为兼容起做初始化	
        public string ErrorMessage { get; set; }
    }
    /// <summary>
    /// Attribute of a Device 规定了特性类，现在直接规定死了，不能应用通用情况，以后再考虑，以S2.3．decvproj为例子子
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true, Inherited = false)]
    public class DeviceInfo : Attribute
    {
        /// <summary>
        /// Every property starts as string.Empty, so an attribute that sets only some of them never
        /// yields null for the rest.
        /// </summary>
        public string Name { get; set; } = string.Empty;

        public string Company { get; set; } = string.Empty;

        public string Group { get; set; } = string.Empty;

        public string Type { get; set; } = string.Empty;

        public string ID { get; set; } = string.Empty;

        public string Version { get; set; } = string.Empty;

        public string ModelNumber { get; set; } = string.Empty;

        public string Describe { get; set; } = string.Empty;
    }
    /// <summary>
    /// Its only state is the static cache below, which every caller in the process shares.
    /// </summary>
    internal static class DeviceInfoExtension
    {
        /// <summary>
        /// Keys are device IDs, and values are enum members from five different enum types, boxed
        /// as object.
        /// </summary>
        private static Dictionary<string, object> IDtoNameCache = new Dictionary<string, object>();

        private static Dictionary<string, object> IDtoName
        {
            get
            {
                // The table is filled only while it is empty, so the enum scan runs once.
                // PLCs that share an ID (MC508 and MX308-CE, MC516 and MX316-CE) map to the first
                // member declared.
                if (IDtoNameCache.Count <= 0)
                {
                    foreach (Enum item in Enum.GetValues(typeof(SelbeNorPlcDevice)))
                    {
                        string id = GetDeviceID(item);
                        if (!IDtoNameCache.ContainsKey(id))
                        {
                            IDtoNameCache.Add(id, item);
                        }
                    }
                    // These four loops have no ContainsKey guard. An ID repeated here, or one
                    // already taken by a PLC member, makes Add throw ArgumentException.
                    foreach (Enum item in Enum.GetValues(typeof(RXECDevice)))
                    {
                        IDtoNameCache.Add(GetDeviceID(item), item);
                    }
                    foreach (Enum item in Enum.GetValues(typeof(ServoDevice)))
                    {
                        IDtoNameCache.Add(GetDeviceID(item), item);
                    }
                    foreach (Enum item in Enum.GetValues(typeof(StepperDevice)))
                    {
                        IDtoNameCache.Add(GetDeviceID(item), item);
                    }
                    foreach (Enum item in Enum.GetValues(typeof(ModuleDevice)))
                    {
                        IDtoNameCache.Add(GetDeviceID(item), item);
                    }
                }
                return IDtoNameCache;
            }
        }
        public static string GetDeviceID(System.Enum enumValue)
        {
            // The value must be a declared member. ToString of an undeclared or combined value
            // names no field, so fi is null and the next line throws.
            var fi = enumValue.GetType().GetField(enumValue.ToString());

            var attributes = (DeviceInfo[])fi.GetCustomAttributes(typeof(DeviceInfo), false);
            // AllowMultiple lets a field carry several DeviceInfo attributes, but only the first
            // one's ID is used. For example, a member tagged with ID "X" yields "X", and an
            // untagged member named Y yields "Y".
            return attributes.Length > 0 ? attributes[0].ID : enumValue.ToString();
        }
        public static System.Enum IDToDeviceName(string ID)
        {
            // A cached ID is returned before the prefix test runs, and the cast hands back the
            // member as it was boxed in the table.
            if (IDtoName.ContainsKey(ID))
                return (System.Enum)IDtoName[ID];
            else
            {
                try
                {
                    // Unknown IDs starting with "109d" (any case) are reported as
                    // SelbeNorPlcDevice.Null. An ID shorter than four characters or null throws
                    // here, the catch swallows it, and the method returns null.
                    if (ID.Substring(0, 4).ToLower() == "109d")
                    {
                        return SelbeNorPlcDevice.Null;
                    }
                }
                catch (Exception)
                {

                }
            }
            // Also the result for any unknown ID whose first four characters are not that prefix.
            return null;
        }

        /// <summary>
        /// A case-sensitive string comparison against thirteen SC5 member IDs, evaluated left to
        /// right and stopping at the first match.
        /// </summary>
        public static bool isSC5Series(string Id)
        {
            if (Id == Common.GetDeviceID(SelbeNorPlcDevice.SC5U_40E16DS)
                || Id == Common.GetDeviceID(SelbeNorPlcDevice.SC5U_40E16S)
                || Id == Common.GetDeviceID(SelbeNorPlcDevice.SC5U_40E8DS)
                || Id == Common.GetDeviceID(SelbeNorPlcDevice.SC5U_40E8S)
                || Id == Common.GetDeviceID(SelbeNorPlcDevice.SC5U_60E16DS)
                || Id == Common.GetDeviceID(SelbeNorPlcDevice.SC5U_60E16S)
                || Id == Common.GetDeviceID(SelbeNorPlcDevice.SC5U_60E32DS)
                || Id == Common.GetDeviceID(SelbeNorPlcDevice.SC5U_60E32S)
                || Id == Common.GetDeviceID(SelbeNorPlcDevice.SC5U_60E8DS)
                || Id == Common.GetDeviceID(SelbeNorPlcDevice.SC5_32E16DS)
                || Id == Common.GetDeviceID(SelbeNorPlcDevice.SC5_32E32DS)
                || Id == Common.GetDeviceID(SelbeNorPlcDevice.SC5_32E8DS)
                || Id == Common.GetDeviceID(SelbeNorPlcDevice.SC5U_60E8S)
                    )
            {
                return true;
            }
            return false;
        }

        public static bool isSC2Series(string Id)
        {
            // Uses the same pattern for three SC2 members, so any other ID, including one that
            // differs only in case, returns false.
            if (Id == Common.GetDeviceID(SelbeNorPlcDevice.SC2_C32A4DS)
                || Id == Common.GetDeviceID(SelbeNorPlcDevice.SC2_C32A6DS)
                || Id == Common.GetDeviceID(SelbeNorPlcDevice.SC2_C32A8DS)
               )
            {
                return true;
            }
            return false;
        }
    }
}
