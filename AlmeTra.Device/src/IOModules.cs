/*
 * One IO module element: its name, maximum power consumption text and its digital, analog and
 * temperature module groups.
 */
using System;
using System.Xml;

namespace AlmeTra.Device
{
    /// <summary>
    /// IO模块
    /// </summary>
    [Serializable]
    public class IOModules
    {
        /// <summary>
        /// The name EtherCATModule's string indexer matches against.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("name")]
        public string name { get; set; }

        [System.Xml.Serialization.XmlElement("MaxPowerConsumption")]
        public string MaxPowerConsumption { get; set; }

        /// <summary>
        /// Each module group is null when its element is absent from the IOModule element.
        /// </summary>
        [System.Xml.Serialization.XmlElement("digital_module")]
        public DigitalModule digital_module { get; set; }

        [System.Xml.Serialization.XmlElement("analog_module")]
        public AnalogModule analog_module { get; set; }

        [System.Xml.Serialization.XmlElement("temperature_module")]
        public TemperatureModule temperature_module { get; set; }
    }
}
