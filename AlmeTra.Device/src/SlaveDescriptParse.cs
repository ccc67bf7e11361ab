/*
 * Reads the DeviceSlaveDescription.xml slave configuration from the PMCData folder next to the
 * executable into a SlaveDescriptParse tree. It also offers helpers that read and write whole text
 * files and save an XML string into that folder. Parse builds the path with
 * GetConfigDevTreeFileName and deserializes the ethercat_slave_config root; on failure it reports
 * the error through the message service and returns null. WriteStrToXML finds its folder through
 * GetConfigPathFileName and returns 0 on success and -1 on any failure.
 */
using System;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using _3S.CoDeSys.Core;
using System.IO;
using System.Globalization;
using _3S.CoDeSys.Core.Components;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace AlmeTra.Device
{
    /// <summary>
    /// 设备对应的模块信息
    /// </summary>
    [Serializable]
    [XmlRoot("ethercat_slave_config", IsNullable = false)]  
    public class SlaveDescriptParse
    {
        /// <summary>
        /// Native entry point in XmlProcess.dll, called with cdecl. The file name goes in as a
        /// StringBuilder, the caller supplies the byte buffer, and a length comes back through
        /// nDataLen.
        /// </summary>
        [DllImport("XmlProcess.dll", EntryPoint = "GetXmlFileStreamData", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern bool GetXmlFileStreamData(StringBuilder pszFileName, byte[] DataBuffer, out int nDataLen);

        /// <summary>
        /// Null when the document has no device_slave element.
        /// </summary>
        [System.Xml.Serialization.XmlElement("device_slave")]
        public DeviceSlaveDev slaveDev { get; set; }

        public static string FileStreamRead(string path)
        {
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                // One Read call into this 5,242,880-byte buffer, so at most that many bytes are
                // decoded.
                byte[] buf = new byte[5242880];

                int size = fs.Read(buf, 0, buf.Length);

                // Only the bytes actually read are decoded, so the unused part of the buffer adds
                // no zero characters. A leading UTF-8 byte order mark stays in the string as
                // U+FEFF.
                return Encoding.UTF8.GetString(buf, 0, size);
            }
        }

        public static void FileStreamWrite(string path, string str)
        {
            // FileMode.Create replaces any existing file, and Encoding.UTF8.GetBytes writes no
            // byte order mark.
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                byte[] buf = Encoding.UTF8.GetBytes(str);

                fs.Write(buf, 0, buf.Length);
            }
        }

        public static int WriteStrToXML(string strXmlName, string strXML)
        {
            try
            {
                // Yields the executable folder, then PMCData\, then the name itself.
                string sFilePath = GetConfigPathFileName(strXmlName);//获取的文件路径为配置库绝对路径
                // The name is used twice, as folder and as file. For strXmlName Axis the target is
                // the executable folder followed by PMCData\Axis/Axis.XML, so that folder must
                // already exist.
                sFilePath = sFilePath + "/" + strXmlName + ".XML";
                XmlDocument doc = new XmlDocument();       
                // LoadXml rejects malformed text before Save runs, so a bad string leaves any
                // existing file unchanged.
                doc.LoadXml(strXML);
                doc.Save(sFilePath);
                return 0;
            }
            catch (Exception)
            {
                // A parse error, a missing folder and an IO error all end here as -1, with no
                // message shown.
                return -1;
            }
        }


        /// <summary>
        /// 从指定路径读取xml文件
        /// </summary>
        public static SlaveDescriptParse Parse()
        {
            XmlReader reader = null;
            Stream fs = null;
            SlaveDescriptParse result;
            string XmlFilePath = string.Empty;
            try
            {
                // Always resolves to PMCData\DeviceSlaveDescription.xml under the executable
                // folder.
                XmlFilePath = GetConfigDevTreeFileName();//获取的文件路径为配置库绝对路径
                fs = new FileStream(XmlFilePath, FileMode.Open, FileAccess.Read);
                reader = XmlReader.Create(fs);
                XmlSerializer xSer = new XmlSerializer(typeof(SlaveDescriptParse));
                result = xSer.Deserialize(reader) as SlaveDescriptParse;
            }
            catch (Exception ex)
            {
                // Only the message service sees the exception text; the caller just gets null.
                SystemInstances.Engine.MessageService.Error(ex.Message);
                result = null;
            }
            finally
            {
                // Closed in finally, so the file handle is freed even when deserialization throws.
                if (fs != null)
                    fs.Close();
                if (reader != null)
                    reader.Close();
            }
            return result;
        }
        /// <summary>
        /// All three culture branches append the same file name, so the culture lookup does not
        /// change the result; only the executable folder does.
        /// </summary>
        private static string GetConfigDevTreeFileName()
        {
            ComponentManager cm = ComponentManager.Singleton;
            CultureInfo culture;
            if (cm.SameStartupCultureAsOS)
            {
                culture = CultureInfo.InstalledUICulture;
            }
            else
            {
                culture = cm.SpecificStartupCulture;
            }
            string szMainModulePath = Process.GetCurrentProcess().MainModule.FileName;
            // Cuts the executable file name after the last backslash, keeping the trailing
            // backslash so the relative PMCData part can be appended.
            int nFind = szMainModulePath.LastIndexOf("\\");
            szMainModulePath = szMainModulePath.Substring(0, nFind + 1);

            //简体中文
            if (culture.Name.ToUpper().Equals("ZH-CN") || culture.Name.ToUpper().Equals("ZH-HANS") || culture.Name.ToUpper().Equals("ZH") ||
                culture.Name.ToUpper().Equals("ZH-CHS"))
            {
                szMainModulePath += "PMCData\\DeviceSlaveDescription.xml";
            }
            else if (culture.Name.Equals("en") || culture.Name.Equals("en-US"))
            {
                szMainModulePath += "PMCData\\DeviceSlaveDescription.xml";
            }
            else
            {
                szMainModulePath += "PMCData\\DeviceSlaveDescription.xml";
            }

            return szMainModulePath;
        }

        /// <summary>
        /// Like GetConfigDevTreeFileName, every branch gives the executable folder, then PMCData\,
        /// then the given name, whatever the culture.
        /// </summary>
        private static string GetConfigPathFileName(string filename)
        {
            ComponentManager cm = ComponentManager.Singleton;
            CultureInfo culture;
            if (cm.SameStartupCultureAsOS)
            {
                culture = CultureInfo.InstalledUICulture;
            }
            else
            {
                culture = cm.SpecificStartupCulture;
            }
            string szMainModulePath = Process.GetCurrentProcess().MainModule.FileName;
            int nFind = szMainModulePath.LastIndexOf("\\");
            szMainModulePath = szMainModulePath.Substring(0, nFind + 1);

            //简体中文
            if (culture.Name.ToUpper().Equals("ZH-CN") || culture.Name.ToUpper().Equals("ZH-HANS") || culture.Name.ToUpper().Equals("ZH") ||
                culture.Name.ToUpper().Equals("ZH-CHS"))
            {
                szMainModulePath = szMainModulePath + "PMCData\\" + filename;
            }
            else if (culture.Name.Equals("en") || culture.Name.Equals("en-US"))
            {
                szMainModulePath = szMainModulePath + "PMCData\\" + filename;
            }
            else
            {
                szMainModulePath = szMainModulePath + "PMCData\\" + filename;
            }

            return szMainModulePath;
        }
    }

    /// <summary>
    /// Content of the device_slave element; each property is null when its element is absent.
    /// </summary>
    [Serializable]
    public class DeviceSlaveDev
    {
        [System.Xml.Serialization.XmlElement("Ethercat_module")]
        public EtherCATModule Ethercat_module { get; set; }

        [System.Xml.Serialization.XmlElement("Ethercat_protocol")]
        public EtherCATProtocol Ethercat_protocol { get; set; }

        /// <summary>
        /// Each of the three auto-add and extern card sections is read as one child element.
        /// </summary>
        [System.Xml.Serialization.XmlElement("EtherCatModuleAutoAdd")]
        public AlmeTra.Device.EetherCATModuleAutoAdd.EtherCatModuleAutoAdd EtherCatModuleAutoAdd { get; set; }

        [System.Xml.Serialization.XmlElement("BDModuleAutoAddCOM")]
        public AlmeTra.Device.ExternCard.BDModuleAutoAddCOM BDModuleAutoAddCOM { get; set; }

        [System.Xml.Serialization.XmlElement("PasteDevByAddNewOne")]
        public AlmeTra.Device.ExternCard.PasteDevByAddNewOne PasteDevByAddNewOne { get; set; }

    }

}
