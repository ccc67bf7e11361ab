/*
 * Loads the EtherCAT diagnosis code table from an XML file in the PMCData folder next to the
 * running executable, choosing a Chinese or English file from the startup culture. Parse gets the
 * path from GetDiagInformationFileName and deserializes the DiagInformation root into EthercatInfo
 * entries. If the file is missing or malformed, it reports the error and returns null.
 */
using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.Components;
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace AlmeTra.Device
{
    /// <summary>
    /// 设备诊断编码定义
    /// </summary>
    [Serializable]
    [XmlRoot("DiagInformation", IsNullable = false)]
    public class DiagnosisDefines
    {
        /// <summary>
        /// One entry per EthercatInfo element under DiagInformation; each entry parses its code
        /// attribute as it is read.
        /// </summary>
        [XmlElement("EthercatInfo")]
        public EthercatInfo[] EthercatInfos { get; set; }

        public static DiagnosisDefines Parse()
        {
            FileStream fs = null;
            XmlReader xReader = null;
            DiagnosisDefines result;
            try
            {
                string sFilePath = GetDiagInformationFileName();
                fs = new FileStream(sFilePath, FileMode.Open, FileAccess.Read);
                xReader = XmlReader.Create(fs);
                XmlSerializer xSer = new XmlSerializer(typeof(DiagnosisDefines));
                // The as cast yields null instead of throwing if the result has another type.
                result = xSer.Deserialize(xReader) as DiagnosisDefines;
            }
            catch (Exception ex)
            {
                // The error text goes to the platform message service, while the caller sees only
                // the null result.
                SystemInstances.Engine.MessageService.Error(ex.Message);
                result = null;
            }
            finally
            {
                // Both handles are closed in finally, so the file is released even when
                // deserialization throws.
                if (fs != null)
                    fs.Close();

                if (xReader != null)
                    xReader.Close();
            }
            return result;
        }

        private static string GetDiagInformationFileName()
        {
            ComponentManager cm = ComponentManager.Singleton;
            CultureInfo culture;
            // The OS UI culture is used unless the component manager is set to a specific startup
            // culture.
            if (cm.SameStartupCultureAsOS)
                culture = CultureInfo.InstalledUICulture;
            else
                culture = cm.SpecificStartupCulture;

            string szMainModulePath = Process.GetCurrentProcess().MainModule.FileName;

            // Keeps everything up to and including the last backslash, so a path ending in
            // \App\host.exe becomes one ending in \App\, ready for the relative PMCData path.
            int nFind = szMainModulePath.LastIndexOf("\\");
            szMainModulePath = szMainModulePath.Substring(0, nFind + 1);

            //简体中文
            if (culture.Name.ToUpper().Equals("ZH-CN") || culture.Name.ToUpper().Equals("ZH-HANS") || culture.Name.ToUpper().Equals("ZH") ||
                culture.Name.ToUpper().Equals("ZH-CHS"))
            {
                // Chinese names are compared after ToUpper, so zh-cn and ZH-CN both pick this
                // file.
                szMainModulePath += "PMCData\\DiagnosisDefines.xml";//中文文件
            }
            else if (culture.Name.Equals("en") || culture.Name.Equals("en-US"))
            {
                szMainModulePath += "PMCData\\DiagnosisDefines_en.xml";//英文文件
            }
            else
            {
                // Any culture not matched above, such as fr-FR, gets the English file as well, so
                // the en branch gives the same result.
                szMainModulePath += "PMCData\\DiagnosisDefines_en.xml";//英文文件
            }

            return szMainModulePath;
        }
    }
}
