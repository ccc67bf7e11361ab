/*
 * Describes one module in a digital, analog or temperature group, with its XML fields kept as
 * text.
 */
using System;
using System.Xml;

namespace AlmeTra.Device
{
    [Serializable]
    public class ModuleInfo
    {
        //定义属性
        [System.Xml.Serialization.XmlAttribute("moduleName")]
        public string moduleName { get; set; } 
        [System.Xml.Serialization.XmlElement("description")]
        public string description { get; set; }
        [System.Xml.Serialization.XmlElement("picture_name")]
        public string picture_name { get; set; }

        [System.Xml.Serialization.XmlElement("dev_type")]
        public string dev_type { get; set; }

        /// <summary>
        /// Must be decimal integer text for the int indexers of the module groups; otherwise a
        /// lookup by id throws.
        /// </summary>
        [System.Xml.Serialization.XmlElement("dev_id")]
        public string dev_id { get; set; }


        [System.Xml.Serialization.XmlElement("dev_version")]
        public string dev_version { get; set; }

        /// <summary>
        /// Kept as unparsed text, like MaxPowerConsumption on IOModules.
        /// </summary>
        [System.Xml.Serialization.XmlElement("PowerConsumption")]
        public string PowerConsumption { get; set; }
    }
}
