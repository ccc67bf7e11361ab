/*
 * Holds the EtherCATMaster entries of the generic axis data and finds one by numeric device id or
 * by its type attribute.
 */
using System;
using System.Xml;

namespace AlmeTra.Device
{
    /// <summary>
    /// 通用轴数据
    /// </summary>
    [Serializable]
    public class GenericAxis
    {
        /// <summary>
        /// One entry per EtherCATMaster element; the array must be set before either indexer is
        /// used.
        /// </summary>
        [System.Xml.Serialization.XmlElement("EtherCATMaster")]
        public EtherCATMaster[] EtherCATMasters { get; set; }

        /// <summary>
        /// 通过设备id取对应的设备 
        /// </summary>
        public EtherCATMaster this[int DevId]
        {
            get{
                for (int i = 0; i < EtherCATMasters.Length; i++)
                {
                    EtherCATMaster axisNode = EtherCATMasters[i];
                    // dev_id is parsed as a decimal number for each entry until one matches.
                    // Non-numeric or missing text throws and stops the search.
                    if (Int32.Parse(axisNode.dev_id) == DevId)
                        return axisNode;
                }
                return null;
            }
        }

        /// <summary>
        /// 通过设备类型取对应的设备 
        /// </summary>
        public EtherCATMaster this[string sType]
        {
            get
            {
                for (int i = 0; i < EtherCATMasters.Length; i++)
                {
                    EtherCATMaster axisNode = EtherCATMasters[i];

                    // Compares the type attribute exactly and case-sensitively; the first match
                    // wins, and null means no entry has this type.
                    if (String.Compare(axisNode.type, sType) == 0)
                    {
                        return axisNode;
                    }                 
                }

                return null;
            }
        }       
    }
}
