using _3S.CoDeSys.SymbolConfigObject;

namespace AlmeTra.DeviceInterface.Interface
{
    /// <summary>
    /// 新的符号表功能接口
    /// </summary>
    public interface ISymbolConfigObject15 : ISymbolConfigObject14
    {
        /// <summary>
        /// 名称编码类型
        /// </summary>
        EncodingType NameStringEncodingType { get; set; }
    }
}
