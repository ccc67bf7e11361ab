/*
 * A value type holding one module's diagnosis snapshot: five byte status fields and three ushort
 * fields for conformance, the faulty IO module position and the station code.
 */
namespace AlmeTra.DeviceInterface.Interface
{
    /// <summary>
    /// 模块诊断数据
    /// </summary>
    public struct DevModuleDiagnoseData
    {
        public byte byBaseInfo;
        public byte bySdCardError;
        public byte byFlashError;
        public byte bySystemError;
        public byte bySpiBusError;
        public ushort Conformance;
        public ushort byErrIoModulePos;
        public ushort nErrStationCode;

        /// <summary>
        /// Equal only when obj is a boxed DevModuleDiagnoseData and all eight fields match. A null
        /// obj or any other type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is DevModuleDiagnoseData))
            {
                return false;
            }
            DevModuleDiagnoseData other = (DevModuleDiagnoseData)obj;
            return other.byBaseInfo == byBaseInfo
                && other.bySdCardError == bySdCardError
                && other.byFlashError == byFlashError
                && other.bySystemError == bySystemError
                && other.bySpiBusError == bySpiBusError
                && other.Conformance == Conformance
                && other.byErrIoModulePos == byErrIoModulePos
                && other.nErrStationCode == nErrStationCode;
        }

        /// <summary>
        /// Delegates to ValueType.GetHashCode instead of combining the fields compared in Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
