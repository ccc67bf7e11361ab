using _3S.CoDeSys.Core.Online;

namespace AlmeTra.DeviceInterface.Interface
{
    /// <summary>
    /// Online value as text together with its reference state. Value should only be trusted when
    /// State indicates a valid read.
    /// </summary>
    public interface IOnlineVarValue
    {
        /// <summary>
        /// 变量的值
        /// </summary>
        string Value { get; }

        /// <summary>
        /// 状态
        /// </summary>
        VarRefState State { get; }
    }
}
