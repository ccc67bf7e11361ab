/*
 * Adds a further conversion flag for demux box instructions on top of version 6; all earlier
 * conversion flags stay available through inheritance.
 */
using _3S.CoDeSys.NWLObject;
using _3S.CoDeSys.Core.Components;

namespace AlmeTra.DeviceInterface.Interface.NWLObject
{
    [ReleasedInterfaceAttribute]
    public interface INWLImplementationObject7 : INWLImplementationObject6
    {

        /// <summary>
        /// 旧格式总貌DB方块指令转换为新格式的并联式总貌DB方块指令
        /// </summary>
        bool DemuxToParalleled
        {
            get;
            set;
        }
    }
}
