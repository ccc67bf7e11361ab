/*
 * Starts and stops device diagnosis, and reads two version strings for a device GUID, with success
 * reported as a bool.
 */
using System;

namespace AlmeTra.DeviceInterface.Interface
{
    /// <summary>
    /// 诊断控制器
    /// </summary>
    public interface IDiagnosisController
    {
        bool StartDeviceDiagnosis();
        void StopDeviceDiagnosis();

        bool GetEthercatDeviceVersion(Guid devGuid, out string sBoardSoftwareVersion, out string sLogicSoftwareVersion);

    }
}
