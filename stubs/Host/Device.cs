// Stand-in for the automation IDE host (_3S.* namespaces): device objects with their connectors,
// parameters, string table and type definitions, and the device repository, held in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using _3S.CoDeSys.Core.Device;
using _3S.CoDeSys.Core.Objects;

namespace _3S.CoDeSys.Core.Device
{
    public interface IDeviceIdentification
    {
        int Type { get; }
        string Id { get; }
    }

    public interface IDeviceInfo
    {
        string Name { get; }
    }
}

namespace _3S.CoDeSys.DeviceObject
{
    public enum AccessRight { None, Read, Write, ReadWrite }

    public enum ChannelType { None, Input, Output }

    public interface IDeviceDescription
    {
        IDeviceInfo DeviceInfo { get; }
        IDeviceIdentification DeviceIdentification { get; }
    }

    public interface IDeviceRepository
    {
        IDeviceDescription GetDevice(IDeviceIdentification identification);
    }

    public interface IDeviceProperty : IObjectProperty
    {
        IDeviceIdentification DeviceIdentification { get; }
    }

    public interface IDriverInfo { }

    public interface IDriverInfo2 : IDriverInfo
    {
        Guid IoApplication { get; }
    }

    public interface IStringRef
    {
        string Namespace { get; }
        string Identifier { get; }
        string Default { get; }
    }

    public interface IStringTable2
    {
        IStringRef CreateStringRef(string sNamespace, string sIdentifier, string sDefault);
    }

    public interface ITypeBitField
    {
        void AddComponent(string name, string type, IStringRef description, string initValue);
    }

    public interface ITypeDefinitions
    {
        ITypeBitField AddBitfieldType(string sNamespace, string name, string baseType);
        IDictionary<string, ITypeBitField> Types { get; }
    }

    public interface IVariableMapping
    {
        string Variable { get; }
    }

    public interface IVariableMappingCollection
    {
        int Count { get; }
        IVariableMapping this[int index] { get; }
        IVariableMapping AddMapping(string variable, bool createVariable);
    }

    public interface IIoMapping
    {
        IVariableMappingCollection VariableMappings { get; }
    }

    public interface IParameter
    {
        long Id { get; }
        string Value { get; set; }
    }

    public interface IParameter6 : IParameter
    {
        IIoMapping IoMapping { get; }
        void SetDescription(IStringRef description);
    }

    public interface IParameter21 : IParameter6
    {
        string ParamType { get; }
        ChannelType ChannelType { get; }
        string VisibleName { get; }
        string Description { get; }
        AccessRight GetAccessRight(bool online);
    }

    public interface IParameterSet
    {
        bool Contains(long id);
        IParameter GetParameter(long id);
        void RemoveParameter(long id);
        IParameter AddParameter(long id, string name, AccessRight onlineAccess, AccessRight offlineAccess, ChannelType channelType, string type);
    }

    public interface IConnector
    {
        int ModuleType { get; }
        IParameterSet HostParameterSet { get; }
    }

    public interface IDeviceObject : IObject
    {
        IDeviceInfo DeviceInfo { get; }
        IList<IConnector> Connectors { get; }
        bool Disable { get; }
    }

    public interface IDeviceObject2 : IDeviceObject
    {
        IDriverInfo DriverInfo { get; }
    }

    public interface IDeviceObject6 : IDeviceObject2
    {
        IStringTable2 StringTable { get; }
    }

    public interface IDeviceObject10 : IDeviceObject6
    {
        IDeviceIdentification DeviceIdentificationNoSimulation { get; }
    }

    public interface IDeviceObject14 : IDeviceObject10
    {
        bool CreateBitChannels { get; set; }
        ITypeDefinitions TypeDefinitions { get; }
    }

    public interface IDeviceObject16 : IDeviceObject14 { }

    public sealed class DeviceIdentification : IDeviceIdentification
    {
        public DeviceIdentification(int type, string id) { Type = type; Id = id; }
        public int Type { get; }
        public string Id { get; }
    }

    public sealed class DeviceDescription : IDeviceDescription, IDeviceInfo
    {
        public DeviceDescription(string name, IDeviceIdentification identification) { Name = name; DeviceIdentification = identification; }
        public string Name { get; }
        public IDeviceInfo DeviceInfo => this;
        public IDeviceIdentification DeviceIdentification { get; }
    }

    /// <summary>The installed device descriptions, looked up by type and id.</summary>
    [_3S.CoDeSys.Core.Components.TypeGuid("{35136486-3649-4987-ba42-7ed0d5706e88}")]
    public sealed class DeviceRepository : IDeviceRepository
    {
        public List<IDeviceDescription> Devices { get; } = new List<IDeviceDescription>();

        public IDeviceDescription GetDevice(IDeviceIdentification identification) =>
            identification == null ? null : Devices.FirstOrDefault(d => d.DeviceIdentification.Type == identification.Type && d.DeviceIdentification.Id == identification.Id);
    }

    public sealed class DeviceProperty : IDeviceProperty
    {
        public DeviceProperty(IDeviceIdentification identification) { DeviceIdentification = identification; }
        public IDeviceIdentification DeviceIdentification { get; }
    }

    public sealed class DriverInfo : IDriverInfo2
    {
        public Guid IoApplication { get; set; }
    }

    public sealed class StringRef : IStringRef
    {
        public string Namespace { get; set; }
        public string Identifier { get; set; }
        public string Default { get; set; }
    }

    public sealed class StringTable : IStringTable2
    {
        public List<IStringRef> Entries { get; } = new List<IStringRef>();

        public IStringRef CreateStringRef(string sNamespace, string sIdentifier, string sDefault)
        {
            var entry = new StringRef { Namespace = sNamespace, Identifier = sIdentifier, Default = sDefault };
            Entries.Add(entry);
            return entry;
        }
    }

    public sealed class TypeBitField : ITypeBitField
    {
        public TypeBitField(string name, string baseType) { Name = name; BaseType = baseType; }
        public string Name { get; }
        public string BaseType { get; }
        public List<string> Components { get; } = new List<string>();

        public void AddComponent(string name, string type, IStringRef description, string initValue) => Components.Add(name + ":" + type + ":=" + initValue);
    }

    public sealed class TypeDefinitions : ITypeDefinitions
    {
        public IDictionary<string, ITypeBitField> Types { get; } = new Dictionary<string, ITypeBitField>();

        /// <summary>Builds a bitfield type; it is kept only once it is added to Types.</summary>
        public ITypeBitField AddBitfieldType(string sNamespace, string name, string baseType) => new TypeBitField(name, baseType);
    }

    public sealed class VariableMapping : IVariableMapping
    {
        public string Variable { get; set; }
    }

    public sealed class VariableMappingCollection : IVariableMappingCollection
    {
        private readonly List<IVariableMapping> _mappings = new List<IVariableMapping>();
        public int Count => _mappings.Count;
        public IVariableMapping this[int index] => _mappings[index];

        public IVariableMapping AddMapping(string variable, bool createVariable)
        {
            var mapping = new VariableMapping { Variable = variable };
            _mappings.Add(mapping);
            return mapping;
        }
    }

    public sealed class Parameter : IParameter21, IIoMapping
    {
        private readonly AccessRight _onlineAccess, _offlineAccess;

        public Parameter(long id, string name, AccessRight onlineAccess, AccessRight offlineAccess, ChannelType channelType, string type)
        {
            Id = id; VisibleName = name; _onlineAccess = onlineAccess; _offlineAccess = offlineAccess; ChannelType = channelType; ParamType = type;
        }

        public long Id { get; }
        public string ParamType { get; }
        public ChannelType ChannelType { get; }
        public string VisibleName { get; }
        public string Description { get; set; }
        public string Value { get; set; }
        public IIoMapping IoMapping => this;
        public IVariableMappingCollection VariableMappings { get; } = new VariableMappingCollection();

        public AccessRight GetAccessRight(bool online) => online ? _onlineAccess : _offlineAccess;

        public void SetDescription(IStringRef description) => Description = description.Default;
    }

    public sealed class ParameterSet : IParameterSet
    {
        private readonly SortedDictionary<long, IParameter> _parameters = new SortedDictionary<long, IParameter>();

        public bool Contains(long id) => _parameters.ContainsKey(id);
        public IParameter GetParameter(long id) => _parameters.TryGetValue(id, out IParameter p) ? p : null;
        public void RemoveParameter(long id) => _parameters.Remove(id);
        public IEnumerable<IParameter> Parameters => _parameters.Values;

        public IParameter AddParameter(long id, string name, AccessRight onlineAccess, AccessRight offlineAccess, ChannelType channelType, string type) =>
            _parameters[id] = new Parameter(id, name, onlineAccess, offlineAccess, channelType, type);
    }

    public sealed class Connector : IConnector
    {
        public Connector(int moduleType) { ModuleType = moduleType; }
        public int ModuleType { get; }
        public IParameterSet HostParameterSet { get; } = new ParameterSet();
    }

    /// <summary>A device in the project tree.</summary>
    public class DeviceObject : IDeviceObject16
    {
        public DeviceObject(IDeviceDescription description) { Description = description; }
        public IDeviceDescription Description { get; }
        public IMetaObject MetaObject { get; set; }
        public IDeviceInfo DeviceInfo => Description.DeviceInfo;
        public IList<IConnector> Connectors { get; } = new List<IConnector>();
        public bool Disable { get; set; }
        public IDriverInfo DriverInfo { get; } = new DriverInfo();
        public IStringTable2 StringTable { get; } = new StringTable();
        public IDeviceIdentification DeviceIdentificationNoSimulation => Description.DeviceIdentification;
        public bool CreateBitChannels { get; set; }
        public ITypeDefinitions TypeDefinitions { get; } = new TypeDefinitions();
    }
}
