/*
 * Receives notice that an object, identified by a project handle and a guid, was modified.
 */
using System;
using _3S.CoDeSys.Core.Components;

namespace AlmeTra.DeviceInterface.Interface.NWLObject
{
    [ReleasedInterfaceAttribute]
    public interface INWLEditorEventController
    {
        void OnObjectModified(int ProjectHandel, Guid guid);
    }
}
