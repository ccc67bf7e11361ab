/*
 * Extends IProjectWizard with an Execute overload that takes a project name, a location, a device
 * description, and an implementation-object factory with its GUID, and returns an IProject.
 */
using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.DeviceObject;
using _3S.CoDeSys.ImplementationObject;
using System;

namespace AlmeTra.DeviceInterface.Interface
{
    [ReleasedInterface]
    public interface ISelbeNorProjectWizard : IProjectWizard
    {
        IProject Execute(string stProjectName, string stProjectLocation, IDeviceDescription devDescription, Guid ImplementationObjectFactoryGuid, IImplementationObjectFactory Factory);
    }
}
