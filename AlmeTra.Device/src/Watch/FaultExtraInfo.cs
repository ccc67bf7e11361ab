/*
 * Four mutable text slots for extra EtherCAT diagnosis suffix data, each starting as an empty
 * string rather than null.
 */
namespace AlmeTra.Device.Watch
{
    /// <summary>
    /// ethercat诊断后缀扩展信息
    /// </summary>
    public class FaultExtraInfo
    {
        public string strExtraInfo1 = "";
        public string strExtraInfo2 = "";
        public string strExtraInfo3 = "";
        public string strExtraInfo4 = "";
    }
}
