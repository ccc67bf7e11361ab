/*
 * Event arguments carrying a list of general diagnosis entries, plus the watched expression from
 * the base class.
 */
using AlmeTra.DeviceInterface.Interface;
using System.Collections.Generic;

namespace AlmeTra.Device.Watch
{
    /// <summary>
    /// 普通诊断数据改变事件参数
    /// </summary>
    public class GeneralDiagnosisValueChangedArgs : WatchValueChangedArgs
    {
        List<IGeneralDiagnosisInfo> _generalDiagnosisList;

        /// <summary>
        /// 诊断数据列表
        /// </summary>
        public List<IGeneralDiagnosisInfo> GeneralDiagnosisInfoList
        {
            get
            {
                return _generalDiagnosisList;
            }
        }

        /// <summary>
        /// Stores the caller's list reference without copying, so later changes to that list show
        /// through GeneralDiagnosisInfoList; a null argument stays null.
        /// </summary>
        public GeneralDiagnosisValueChangedArgs(List<IGeneralDiagnosisInfo> generalDiagList)
        {
            _generalDiagnosisList = generalDiagList;
        }
    }
}
