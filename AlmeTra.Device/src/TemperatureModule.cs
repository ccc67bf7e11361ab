/*
 * Holds the temperature module descriptions read from XML and finds one by numeric device id or by
 * exact module name.
 */
using System;
using System.Xml;

namespace AlmeTra.Device
{
    [Serializable]
    public class TemperatureModule
    {
        /// <summary>
        /// Each ModuleInfo child element becomes one array entry, in document order; a null array
        /// makes both lookups throw.
        /// </summary>
        [System.Xml.Serialization.XmlElement("ModuleInfo")]
        public ModuleInfo[] Modules { get; set; }

        /// <summary>
        /// 通过模块id取对应的模块 
        /// </summary>
        public ModuleInfo this[int DevId]
        {
            get
            {
                for (int i = 0; i < Modules.Length; i++)
                {
                    ModuleInfo module = Modules[i];
                    // Parses dev_id as decimal text on each step, so a non-numeric or missing id
                    // throws and stops the scan; the first equal id wins.
                    if (Int32.Parse(module.dev_id) == DevId)
                        return module;
                }
                return null;
            }
        }

        /// <summary>
        /// 通过模块名取对应的模块 
        /// </summary>
        public ModuleInfo this[string sModuleName]
        {
            get
            {
                for (int i = 0; i < Modules.Length; i++)
                {
                    ModuleInfo module = Modules[i];

                    // Case-sensitive match on moduleName; when no entry matches, the loop ends and
                    // null is returned.
                    if (String.Compare(module.moduleName, sModuleName) == 0)
                    {
                        return module;
                    }                 
                }

                return null;
            }
        }       
    }
}
