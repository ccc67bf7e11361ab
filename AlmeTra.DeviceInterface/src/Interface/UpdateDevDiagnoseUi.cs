using DeviceActiveX.DiagnosticForm;

using AlmeTra.DeviceInterface.Interface;

namespace DeviceActiveX.DiagnosticForm
{
    /// <summary>
    /// 更新界面
    /// </summary>
    /// <param name="diagData">界面数据</param>
    public delegate void UpdateDevDiagnoseUi(DevModuleDiagnoseData diagData);
}
