/*
 * One Slave entry of the auto-add axis data; ID and AddAxisCount stay as unparsed text.
 */
using System;
using System.Xml;

namespace AlmeTra.Device
{
    /// <summary>
    /// 自动轴数据
    /// </summary>
    [Serializable]
    public class SlaveInfo
    {
        [System.Xml.Serialization.XmlElement("ID")]
        public string ID { get; set; }

        [System.Xml.Serialization.XmlElement("AddAxisCount")]
        public string AddAxisCount { get; set; }
    }
}
