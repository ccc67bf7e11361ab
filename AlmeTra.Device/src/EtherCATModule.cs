/*
 * Holds the IOModule elements and looks one up by its name attribute.
 */
using System;
using System.Xml;

namespace AlmeTra.Device
{
    [Serializable]
    public class EtherCATModule
    {
        [System.Xml.Serialization.XmlElement("IOModule")]
        public IOModules[] IOModules { get; set; }

        /// <summary>
        /// 通过IO模块名获取IO模块信息
        /// </summary>
        public IOModules this[string name]
        {
            get
            {
                for (int i = 0; i < this.IOModules.Length; i++)
                {
                    IOModules module = IOModules[i];
                    // Exact, case-sensitive match; the first IOModules with that name is returned,
                    // or null if none has it. IOModules must not be null, or the loop throws.
                    if (String.Compare(module.name, name)==0)
                        return module;
                }
                return null;
            }
        }

         
        
    }
}
