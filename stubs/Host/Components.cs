// Stand-in for the automation IDE host (_3S.* namespaces): the component attributes and the
// component registry through which the host creates plug-in components by their type GUID.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace _3S.CoDeSys.Core.Components
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class ReleasedInterfaceAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class TypeGuidAttribute : Attribute
    {
        public TypeGuidAttribute(string guid) { Guid = new Guid(guid); }
        public Guid Guid { get; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class StorageVersionAttribute : Attribute
    {
        public StorageVersionAttribute(string version) { Version = version; }
        public string Version { get; }
    }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class DefaultSerializationAttribute : Attribute
    {
        public DefaultSerializationAttribute(string name) { Name = name; }
        public string Name { get; }
    }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class DefaultDuplicationAttribute : Attribute
    {
        public DefaultDuplicationAttribute(DuplicationMethod method) { Method = method; }
        public DuplicationMethod Method { get; }
    }

    public enum DuplicationMethod { None, Copy }

    /// <summary>Base of the host's storable objects.</summary>
    public class GenericObject2 { }

    public sealed class ComponentManager
    {
        private readonly Dictionary<Guid, Type> _types = new Dictionary<Guid, Type>();

        public static ComponentManager Singleton { get; } = new ComponentManager();

        public bool SameStartupCultureAsOS { get; set; } = true;
        public CultureInfo SpecificStartupCulture { get; set; } = CultureInfo.InvariantCulture;
        public InstanceFactory InstanceFactory { get; } = new InstanceFactory();

        /// <summary>Registers a component type under the GUID of its TypeGuid attribute.</summary>
        public void Register(Type type)
        {
            var attr = (TypeGuidAttribute)Attribute.GetCustomAttribute(type, typeof(TypeGuidAttribute));
            _types[attr.Guid] = type;
        }

        public T CreateInstance<T>(Guid typeGuid)
        {
            if (!_types.TryGetValue(typeGuid, out Type type))
                throw new ArgumentException("No component registered for type " + typeGuid);
            return (T)Activator.CreateInstance(type);
        }

        internal Type FindImplementation(Type contract) => _types.Values.FirstOrDefault(contract.IsAssignableFrom);
    }

    /// <summary>Gives one instance per registered component type: the host's system instances.</summary>
    public sealed class InstanceFactory
    {
        private readonly Dictionary<Type, object> _instances = new Dictionary<Type, object>();

        public T GetSystemInstance<T>() => (T)GetSystemInstance(typeof(T));

        internal object GetSystemInstance(Type contract)
        {
            Type type = ComponentManager.Singleton.FindImplementation(contract);
            if (type == null)
                return null;
            if (!_instances.TryGetValue(type, out object instance))
                _instances[type] = instance = Activator.CreateInstance(type);
            return instance;
        }
    }
}

namespace _3S.CoDeSys.Core.ComponentModel
{
    using _3S.CoDeSys.Core.Components;
    using System.Reflection;

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class InjectSingleInstanceAttribute : Attribute
    {
        public bool Shared { get; set; }
    }

    public interface ISharedSingleInstanceProvider<T>
    {
        T Value { get; }
    }

    public interface IDependencyInjectable
    {
        void InjectionComplete();
    }

    public sealed class ComponentModel
    {
        public static ComponentModel Singleton { get; } = new ComponentModel();

        /// <summary>
        /// Fills each property marked [InjectSingleInstance] with a provider of a registered
        /// implementation: the shared system instance when Shared is set, else an own instance.
        /// </summary>
        public void InjectDependencies(object target, Type type)
        {
            foreach (PropertyInfo property in type.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                var attr = property.GetCustomAttribute<InjectSingleInstanceAttribute>();
                if (attr == null)
                    continue;
                Type contract = property.PropertyType.GetGenericArguments()[0];
                Type providerType = typeof(Provider<>).MakeGenericType(contract);
                Func<object> create = attr.Shared
                    ? (Func<object>)(() => ComponentManager.Singleton.InstanceFactory.GetSystemInstance(contract))
                    : () => Activator.CreateInstance(ComponentManager.Singleton.FindImplementation(contract));
                property.SetValue(target, Activator.CreateInstance(providerType, create));
            }
            (target as IDependencyInjectable)?.InjectionComplete();
        }

        private sealed class Provider<T> : ISharedSingleInstanceProvider<T>
        {
            private readonly Lazy<object> _value;
            public Provider(Func<object> create) { _value = new Lazy<object>(create); }
            public T Value => (T)_value.Value;
        }
    }
}
