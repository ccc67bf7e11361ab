/*
 * Holds one member of a user-defined type as a name and a type, both as text.
 */
namespace AlmeTra.DeviceInterface.Interface
{
    public interface IUserDefData
    {
        string VariableName { get; set; }

        string VariableType { get; set; }
    }
}
