/*
 * Holds the Slave entries of the auto-add axis data and returns one by position.
 */
using System;
using System.Xml;

namespace AlmeTra.Device
{
    /// <summary>
    /// 自动轴数据
    /// </summary>
    [Serializable]
    public class AutoAddAxis
    {
        [System.Xml.Serialization.XmlElement("Slave")]
        public SlaveInfo[] Slaves { get; set; }

        /// <summary>
        /// An index of Slaves.Length or more gives null instead of throwing, but a negative index
        /// still throws IndexOutOfRangeException.
        /// </summary>
        public SlaveInfo this[int index]
        {
            get
            {
                //如果没有找到，则返回null
                if (index < Slaves.Length)
                {
                    return Slaves[index];
                }
                else
                    return null;
            }
        }
    }
}
