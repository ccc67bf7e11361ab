using _3S.CoDeSys.DeviceObject;

namespace AlmeTra.DeviceInterface.Public
{
    /// <summary>
    /// Device-tree constants and parameter access that Common builds on.
    /// </summary>
    public abstract class CommonBase
    {
        public enum EDeviceType
        {
            DT_ETHERCATSLAVE_TREND = 65
        }

        public enum EModuleType
        {
            MT_PERSISTENTSETTINGS = 9001
        }

        public enum EChannelID
        {
            C_PERSIST_MODE = 1,
            C_PERSIST_STARTADDR = 2,
            C_PERSIST_ENDADDR = 3
        }

        /// <summary>
        /// Reads the value of parameter channelId on connector connIndex. A connector of another
        /// module type gives an empty string; an index out of range throws.
        /// </summary>
        public static string GetDeviceObjectValue(IDeviceObject deviceObj, int connIndex, int moduleType, int channelId)
        {
            IConnector connector = deviceObj.Connectors[connIndex];
            if (connector.ModuleType != moduleType)
                return string.Empty;
            return connector.HostParameterSet.GetParameter(channelId).Value;
        }
    }
}
