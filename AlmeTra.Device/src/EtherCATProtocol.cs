/*
 * Describes the EtherCAT protocol node of the slave configuration: description text, a picture
 * name, and the auto-add and generic axis data nested beneath it.
 */
using System;
using System.Xml;

namespace AlmeTra.Device
{
    [Serializable]
    public class EtherCATProtocol
    {
        [System.Xml.Serialization.XmlElement("description")]
        public string description {get;set;}
        [System.Xml.Serialization.XmlElement("picture_name")]
        public string picture_name {get;set;}
        /// <summary>
        /// 自动轴
        /// </summary>
        [System.Xml.Serialization.XmlElement("AutoAddAxis")]
        public AutoAddAxis AutoAddAxisInfo
        {
            // Stays null when the XML has no AutoAddAxis element.
            get;
            set;
        }

        /// <summary>
        /// 通用轴
        /// </summary>
        [System.Xml.Serialization.XmlElement("Generic_axis")]
        public GenericAxis GenericAxisInfo
        {
            // Stays null when no Generic_axis element is present, so check it before using the
            // indexers of GenericAxis.
            get;
            set;
        }
    }
}
