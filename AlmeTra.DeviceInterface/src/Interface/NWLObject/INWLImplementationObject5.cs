/*
 * Adds one more read-write flag about ladder assignments and inherits the conversion flag from
 * INWLImplementationObject3.
 */
using _3S.CoDeSys.NWLObject;
using _3S.CoDeSys.Core.Components;

namespace AlmeTra.DeviceInterface.Interface.NWLObject
{
    [ReleasedInterfaceAttribute]
    public interface INWLImplementationObject5 : INWLImplementationObject3
    {
        /// <summary>
        /// 标记梯形图的赋值是否为分支
        /// </summary>
        bool AssigmentToBranched
        {
            get;
            set;
        }

    }
}
