/*
 * Adds an execution size to the snippet: width and height are read-only and can only be changed
 * together through SetExcuteSize.
 */
using _3S.CoDeSys.NWLObject;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.Core.Components;

namespace AlmeTra.DeviceInterface.Interface.NWLObject
{
    public interface ISTSnippet1 : ISTSnippet
    {
        int ExcuteWidth
        {
            get;
        }

        int ExcuteHeight
        {
            get;
        }

        void SetExcuteSize(int nExcuteWidth,int nExcuteHeight);
    }
}
