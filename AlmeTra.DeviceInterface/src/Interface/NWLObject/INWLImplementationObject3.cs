/*
 * Extends INWLImplementationObject2 with one read-write conversion flag; the version chain lets
 * code test for this interface before it touches the flag.
 */
using _3S.CoDeSys.NWLObject;
using _3S.CoDeSys.Core.Components;

namespace AlmeTra.DeviceInterface.Interface.NWLObject
{
    /// <summary>
    /// 网络标签上打开的的Implemention对象。
    /// </summary>
    [ReleasedInterfaceAttribute]
    public interface INWLImplementationObject3 : INWLImplementationObject2
    {
        /// <summary>
        /// 梯形图对象是否已经由新格式转为老格式保存
        /// </summary>
        bool CodesysLDConverted
        {
            get;
            set;
        }

    }
}
