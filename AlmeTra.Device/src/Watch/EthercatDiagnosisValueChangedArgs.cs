/*
 * Event arguments carrying an EtherCAT diagnosis string, with the watched expression inherited
 * from WatchValueChangedArgs.
 */
using System;

namespace AlmeTra.Device.Watch
{
    /// <summary>
    /// Ethercat诊断数据改变时传递的参数
    /// </summary>
    public class EthercatDiagnosisValueChangedArgs : WatchValueChangedArgs
    {
        string _ethercatDiagString;
        /// <summary>
        /// Ethercat诊断数据
        /// </summary>
        public string EthercatDiagnosisString
        {
            get
            {
                return _ethercatDiagString;
            }
        }

        /// <summary>
        /// Keeps the string as given, including null; there is no way to change it afterwards.
        /// </summary>
        public EthercatDiagnosisValueChangedArgs(String sDiagString)
        {
            _ethercatDiagString = sDiagString;
        }
    }
}
