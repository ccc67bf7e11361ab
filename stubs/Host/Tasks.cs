// Stand-in for the automation IDE host (_3S.* namespaces): the application, PLC logic, task
// configuration and tasks of a project, and the host's task configuration utilities component.
using System;
using System.Collections.Generic;
using System.Linq;
using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.TaskConfig;

namespace _3S.CoDeSys.PlcLogicObject
{
    public interface IPlcLogicObject : IObject { }

    public sealed class PlcLogicObject : IPlcLogicObject
    {
        public IMetaObject MetaObject { get; set; }
    }

    /// <summary>An application under the PLC logic.</summary>
    public sealed class ApplicationObject : IObject
    {
        public IMetaObject MetaObject { get; set; }
    }
}

namespace _3S.CoDeSys.TaskConfig
{
    public enum KindOfTask { Cyclic, Event, Freewheeling, ExternalEvent }

    public interface IPouObject
    {
        string Name { get; }
    }

    public interface ITaskObject : IObject
    {
        string Name { get; }
        KindOfTask KindOf { get; }
        string Interval { get; }
        string IntervalUnit { get; }
        IList<IPouObject> POUs { get; }
    }

    public interface ITaskObject6 : ITaskObject
    {
        string Priority { get; set; }
        new string IntervalUnit { get; set; }
    }

    public interface ITaskConfigObject : IObject { }

    public interface ITaskConfigObject5 : ITaskConfigObject
    {
        void AddExternalEvent(string eventName);
    }

    public interface ITaskConfigObject7 : ITaskConfigObject5
    {
        IEnumerable<ITaskObject> Tasks { get; }
    }

    public sealed class PouObject : IPouObject
    {
        public PouObject(string name) { Name = name; }
        public string Name { get; }
    }

    public sealed class TaskObject : ITaskObject6
    {
        public IMetaObject MetaObject { get; set; }
        public string Name => ((IMetaObjectStub)MetaObject).Name;
        public KindOfTask KindOf { get; set; }
        public string Interval { get; set; }
        public string IntervalUnit { get; set; }
        public string Priority { get; set; }
        public IList<IPouObject> POUs { get; } = new List<IPouObject>();
    }

    /// <summary>The task configuration: its tasks are its child objects in the project tree.</summary>
    public sealed class TaskConfigObject : ITaskConfigObject7
    {
        public IMetaObject MetaObject { get; set; }
        public List<string> ExternalEvents { get; } = new List<string>();

        public void AddExternalEvent(string eventName) => ExternalEvents.Add(eventName);

        public IEnumerable<ITaskObject> Tasks =>
            ((IMetaObjectStub)MetaObject).SubObjectGuids.Select(g => SystemInstances.ObjectMgr.GetObjectToRead(MetaObject.ProjectHandle, g).Object).OfType<ITaskObject>();
    }
}

namespace _3S.CoDeSys.TaskConfigUtilities
{
    public interface ITaskConfigUtilities3
    {
        void Initialize2(int projectHandle, Guid applicationGuid);
        void AddTask(string taskKey, string taskName, string eventKey, int interval, bool bCreateAlways, bool bCyclic);
    }

    /// <summary>Creates tasks in the task configuration of an application.</summary>
    [TypeGuid("{2e14c805-0529-4776-a96f-ec7446113cb4}")]
    public sealed class TaskConfigUtilities : ITaskConfigUtilities3
    {
        private int _projectHandle;
        private TaskConfigObject _taskConfig;

        public void Initialize2(int projectHandle, Guid applicationGuid)
        {
            _projectHandle = projectHandle;
            _taskConfig = SystemInstances.ObjectMgr.GetMetaObjectStub(projectHandle, applicationGuid).SubObjectGuids
                .Select(g => SystemInstances.ObjectMgr.GetObjectToRead(projectHandle, g).Object).OfType<TaskConfigObject>().First();
        }

        /// <summary>
        /// An existing task of that name is kept, unless bCreateAlways asks for a new one in its
        /// place. The interval is given in the task's interval unit.
        /// </summary>
        public void AddTask(string taskKey, string taskName, string eventKey, int interval, bool bCreateAlways, bool bCyclic)
        {
            ITaskObject existing = _taskConfig.Tasks.FirstOrDefault(t => t.Name == taskName);
            if (existing != null && !bCreateAlways)
                return;
            if (existing != null)
                SystemInstances.ObjectMgr.RemoveObject(_projectHandle, existing.MetaObject.ObjectGuid);
            var task = new TaskObject { KindOf = bCyclic ? KindOfTask.Cyclic : KindOfTask.ExternalEvent, Interval = interval.ToString(), IntervalUnit = "ms", Priority = "1" };
            SystemInstances.ObjectMgr.AddObject(_projectHandle, _taskConfig.MetaObject.ObjectGuid, taskName, task);
        }
    }
}
