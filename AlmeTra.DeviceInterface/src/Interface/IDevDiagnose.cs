/*
 * Declares the callback type a diagnosis component uses to report a diagnose state and a wait in
 * seconds. Also declares an interface with a settable slot that holds that callback.
 */
using AlmeTra.DeviceInterface.Public;
using DevDiagnoseStates = AlmeTra.DeviceInterface.Public.DeviceDiagnoseState;

namespace AlmeTra.DeviceInterface.Interface
{
    /// <summary>
    /// 更新主站诊断界面handle
    /// </summary>
    /// <param name="state"></param>
    /// <param name="waitSecond"></param>
    public delegate void UpdateDevDiagnoseUi(DevDiagnoseStates state, double waitSecond);

    public interface IDevDiagnose
    {
        /// <summary>
        /// 更新主站诊断界面handle
        /// </summary>
        UpdateDevDiagnoseUi UpdateDiagnoseUiDelegate { get; set; }
    }
}
