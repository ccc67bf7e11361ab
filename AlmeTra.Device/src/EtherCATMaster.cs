/*
 * One generic-axis device entry as read from XML: its type attribute plus device type, id and
 * version text.
 */
using System;
using System.Xml;

namespace AlmeTra.Device
{
    /// <summary>
    /// 设备类别节点
    /// </summary>
    [Serializable]
    public class EtherCATMaster
    {        
        [System.Xml.Serialization.XmlAttribute("type")]
        public string type { get; set; }

        [System.Xml.Serialization.XmlElement("dev_type")]
        public string dev_type { get; set; }

        /// <summary>
        /// Kept as text; GenericAxis parses it as a decimal integer when looking up by id.
        /// </summary>
        [System.Xml.Serialization.XmlElement("dev_id")]
        public string dev_id { get; set; }


        [System.Xml.Serialization.XmlElement("dev_version")]
        public string dev_version { get; set; }

       
    }
}
