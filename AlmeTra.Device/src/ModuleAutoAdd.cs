using System;

namespace AlmeTra.Device.EetherCATModuleAutoAdd
{
    /// <summary>
    /// EtherCAT slaves whose modules are added automatically.
    /// </summary>
    [Serializable]
    public class EtherCatModuleAutoAdd
    {
        [System.Xml.Serialization.XmlElement("Slave")]
        public SlaveInfo[] Slaves { get; set; }
    }
}

namespace AlmeTra.Device.ExternCard
{
    /// <summary>
    /// Extern card modules that add a COM port automatically.
    /// </summary>
    [Serializable]
    public class BDModuleAutoAddCOM
    {
        [System.Xml.Serialization.XmlElement("ModuleInfo")]
        public ModuleInfo[] Modules { get; set; }
    }

    /// <summary>
    /// Devices that are pasted by adding a new one.
    /// </summary>
    [Serializable]
    public class PasteDevByAddNewOne
    {
        [System.Xml.Serialization.XmlElement("ModuleInfo")]
        public ModuleInfo[] Modules { get; set; }
    }
}
