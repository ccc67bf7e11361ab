/*
 * Builds on version 5 with two independent read-write flags, one for each data conversion step, so
 * each step's completion is tracked apart from the other.
 */
using _3S.CoDeSys.NWLObject;
using _3S.CoDeSys.Core.Components;

namespace AlmeTra.DeviceInterface.Interface.NWLObject
{
    [ReleasedInterfaceAttribute]
    public interface INWLImplementationObject6 : INWLImplementationObject5
    {

        /// <summary>
        /// 老数据转换补丁11版，检查并转换了没有输入引脚的box
        /// </summary>
        bool BoxWithoutInputsConverted
        {
            get;
            set;
        }
        /// <summary>
        /// 老数据转换补丁14版，修复了闪屏的梯形图
        /// </summary>
        bool ExecuteIdsRepaired
        {
            get;
            set;
        }
    }
}
