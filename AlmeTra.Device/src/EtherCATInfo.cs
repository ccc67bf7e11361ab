/*
 * One entry of the diagnosis code table: a numeric code with its description, reason, solution and
 * flag text.
 */
using System;
using System.Xml;

namespace AlmeTra.Device
{
    /// <summary>
    /// ethercat诊断信息
    /// </summary>
    [Serializable]
    public class EthercatInfo
    {
        /// <summary>
        /// Backing value for both the numeric CodeValue and the string Code; it stays 0 until a
        /// code attribute is read.
        /// </summary>
        private uint _nCode = 0;
        [System.Xml.Serialization.XmlIgnore]
        public uint CodeValue
        {
            get
            {
                return _nCode;
            }
        }

        [System.Xml.Serialization.XmlAttribute("code")]
        public string Code
        {
            get
            {
                return _nCode.ToString();
            }

            set
            {
                // UInt32.Parse accepts only decimal digits, so hex text such as 0x1A throws. That
                // fails the whole deserialization and makes DiagnosisDefines.Parse return null.
                _nCode = UInt32.Parse(value);
            }
        }

        /// <summary>
        /// Read-only alias of description. XmlSerializer skips it because it has no setter.
        /// </summary>
        public string Information
        {
            get
            {
                return description;
            }
        }

        [System.Xml.Serialization.XmlElement("description")]
        public string description { get; set; }

        [System.Xml.Serialization.XmlElement("reason")]
        public string reason { get; set; }

        [System.Xml.Serialization.XmlElement("solution")]
        public string solution { get; set; }

        [System.Xml.Serialization.XmlElement("anosisflag")]
        public string anosisflag { get; set; }
    }        
}
