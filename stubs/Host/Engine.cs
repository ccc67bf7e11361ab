// Stand-in for the automation IDE host (_3S.* namespaces): the engine with its message service,
// projects, object manager and online manager, all held in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using _3S.CoDeSys.Core.Engine;
using _3S.CoDeSys.Core.Messages;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.Core.Online;
using _3S.CoDeSys.Core.Project;

namespace _3S.CoDeSys.Core
{
    public static class SystemInstances
    {
        public static IEngine Engine { get; } = new HostEngine();
        public static ObjectManager ObjectMgr => Engine.ObjectManager;
        public static OnlineDeviceManager OnlineMgr => Engine.OnlineDeviceManager;

        private sealed class HostEngine : IEngine
        {
            public MessageService MessageService { get; } = new MessageService();
            public ProjectManager Projects { get; } = new ProjectManager();
            public ObjectManager ObjectManager { get; } = new ObjectManager();
            public OnlineDeviceManager OnlineDeviceManager { get; } = new OnlineDeviceManager();
        }
    }

    public interface IProject
    {
        int Handle { get; }
        Guid ActiveApplication { get; }
    }

    public interface IProgressCallback2 { }

    public interface IProjectWizard { }
}

namespace _3S.CoDeSys.Core.Engine
{
    public interface IEngine
    {
        MessageService MessageService { get; }
        ProjectManager Projects { get; }
        ObjectManager ObjectManager { get; }
        OnlineDeviceManager OnlineDeviceManager { get; }
    }
}

namespace _3S.CoDeSys.Core.Messages
{
    public enum Severity { Information, Warning, Error }

    public interface IMessage { }

    /// <summary>Prints the host's messages to the console and keeps them.</summary>
    public sealed class MessageService
    {
        public List<string> Errors { get; } = new List<string>();

        public void Error(string message)
        {
            Errors.Add(message);
            Console.WriteLine("[host error] " + message);
        }
    }
}

namespace _3S.CoDeSys.Core.Project
{
    public sealed class Project : IProject
    {
        public Project(int handle) { Handle = handle; }
        public int Handle { get; }
        public Guid ActiveApplication { get; set; }
    }

    public sealed class ProjectManager
    {
        public IProject PrimaryProject { get; set; }
    }
}

namespace _3S.CoDeSys.Core.Objects
{
    public interface IObject
    {
        IMetaObject MetaObject { get; set; }
    }

    public interface IObjectProperty { }

    public interface IMetaObject
    {
        int ProjectHandle { get; }
        Guid ObjectGuid { get; }
        IObject Object { get; }
    }

    public interface IMetaObjectStub
    {
        int ProjectHandle { get; }
        Guid ObjectGuid { get; }
        Guid ParentObjectGuid { get; }
        string Name { get; }
        Type ObjectType { get; }
        IObjectProperty[] Properties { get; }
        Guid[] SubObjectGuids { get; }
    }

    public interface IGenericInterfaceExtensionProvider
    {
        bool IsFunctionAvailable(string functionName);
        System.Xml.XmlDocument CallFunction(string functionName, System.Xml.XmlDocument input);
    }

    /// <summary>The project tree: objects with their names, parents and children, by project handle.</summary>
    public sealed class ObjectManager
    {
        private readonly List<Entry> _entries = new List<Entry>();

        public Guid AddObject(int projectHandle, Guid parentGuid, string name, IObject obj, params IObjectProperty[] properties)
        {
            var entry = new Entry { ProjectHandle = projectHandle, ObjectGuid = Guid.NewGuid(), ParentObjectGuid = parentGuid, Name = name, Object = obj, Properties = properties, Manager = this };
            _entries.Add(entry);
            obj.MetaObject = entry;
            return entry.ObjectGuid;
        }

        public void RemoveObject(int projectHandle, Guid objectGuid)
        {
            foreach (Guid child in Find(projectHandle, objectGuid).SubObjectGuids)
                RemoveObject(projectHandle, child);
            _entries.Remove(Find(projectHandle, objectGuid));
        }

        public bool ExistsObject(int projectHandle, Guid objectGuid) => _entries.Any(e => e.ProjectHandle == projectHandle && e.ObjectGuid == objectGuid);

        public IMetaObjectStub GetMetaObjectStub(int projectHandle, Guid objectGuid) => Find(projectHandle, objectGuid);

        public IMetaObject GetObjectToRead(int projectHandle, Guid objectGuid) => Find(projectHandle, objectGuid);

        public IMetaObject GetObjectToModify(IMetaObject metaObject) => Find(metaObject.ProjectHandle, metaObject.ObjectGuid);

        /// <summary>Stores the modified object back under its GUID.</summary>
        public void SetObject(IMetaObject metaObject, bool notify) => Find(metaObject.ProjectHandle, metaObject.ObjectGuid).Object = metaObject.Object;

        public Guid[] GetAllObjects(int projectHandle) => _entries.Where(e => e.ProjectHandle == projectHandle).Select(e => e.ObjectGuid).ToArray();

        /// <summary>Returns the name and, when a sibling already bears it, that sibling's GUID.</summary>
        public string GetUniqueName(int projectHandle, Guid parentGuid, Guid objectNamespace, string name, out Guid conflictGuid)
        {
            Entry conflict = _entries.FirstOrDefault(e => e.ProjectHandle == projectHandle && e.ParentObjectGuid == parentGuid
                && string.Equals(e.Name, name, StringComparison.OrdinalIgnoreCase));
            conflictGuid = conflict?.ObjectGuid ?? Guid.Empty;
            return name;
        }

        private Entry Find(int projectHandle, Guid objectGuid) =>
            _entries.FirstOrDefault(e => e.ProjectHandle == projectHandle && e.ObjectGuid == objectGuid)
            ?? throw new ArgumentException("No object " + objectGuid + " in project " + projectHandle);

        private sealed class Entry : IMetaObject, IMetaObjectStub
        {
            public ObjectManager Manager;
            public int ProjectHandle { get; set; }
            public Guid ObjectGuid { get; set; }
            public Guid ParentObjectGuid { get; set; }
            public string Name { get; set; }
            public IObject Object { get; set; }
            public IObjectProperty[] Properties { get; set; }
            public Type ObjectType => Object.GetType();
            public Guid[] SubObjectGuids => Manager._entries.Where(e => e.ProjectHandle == ProjectHandle && e.ParentObjectGuid == ObjectGuid).Select(e => e.ObjectGuid).ToArray();
        }
    }
}

namespace _3S.CoDeSys.Core.Online
{
    public interface IOnlineDevice
    {
        Guid DeviceObjectGuid { get; }
    }

    public interface IOnlineDevice3 : IOnlineDevice { }

    public enum VarRefState { Valid, Invalid }

    /// <summary>Keeps one online device per top-level device object.</summary>
    public sealed class OnlineDeviceManager
    {
        private readonly Dictionary<Guid, IOnlineDevice> _devices = new Dictionary<Guid, IOnlineDevice>();

        public IOnlineDevice GetOnlineDevice(Guid deviceObjectGuid)
        {
            if (!_devices.TryGetValue(deviceObjectGuid, out IOnlineDevice device))
                _devices[deviceObjectGuid] = device = new OnlineDevice(deviceObjectGuid);
            return device;
        }

        private sealed class OnlineDevice : IOnlineDevice3
        {
            public OnlineDevice(Guid guid) { DeviceObjectGuid = guid; }
            public Guid DeviceObjectGuid { get; }
        }
    }
}
