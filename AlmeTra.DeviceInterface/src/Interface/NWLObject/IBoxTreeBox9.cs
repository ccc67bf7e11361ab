/*
 * Extends the box tree box with read-write flags that classify a box (selectable type, parallel,
 * demux-style, plain box) and a read-only main input pin index.
 */
using _3S.CoDeSys.NWLObject;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.Core.Components;

namespace AlmeTra.DeviceInterface.Interface.NWLObject
{
    [ReleasedInterfaceAttribute]
    public interface IBoxTreeBox9 : IBoxTreeBox8
    {
        /// <summary>
        /// 新增指令时是否在允许类型选择列表中显示
        /// </summary>
        bool IsBoxType
        {
            get;
            set;
        }

        /// <summary>
        /// 是否并联BOX
        /// </summary>
        bool IsParallelBox
        {
            get;
            set;
        }

        /// <summary>
        /// 是否为总貌DB类指令
        /// </summary>
        bool IsDemuxBox
        {
            get;
            set;
        }

        /// <summary>
        /// 获得BOX中定义的第一个输入引角作为主引角的序号
        /// </summary>
        int? MainInputIndex1
        {
            // The index is read-only and nullable, so callers must handle a null result before
            // using it as an index.
            get;
        }

        /// <summary>
        /// 是否是Box指令
        /// </summary>
        bool IsBox
        {
            get;
            set;
        }
    }
}
