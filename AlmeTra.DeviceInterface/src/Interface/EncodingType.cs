/*
 * Text encoding choices, with Default as zero. TypeGuid gives the enum a fixed platform type
 * identity.
 */
using _3S.CoDeSys.Core.Components;

namespace AlmeTra.DeviceInterface.Interface
{
    /// <summary>
    /// 编码类型
    /// </summary>
    [TypeGuid("{c42e32c1-15d3-4037-94c0-86c97f32bceb}")]
    public enum EncodingType
    {
        Default = 0,
        GB2312 = 1,
        GBK = 2,
        UTF8 = 3,
    }
}
