/*
 * Three methods that return node name, node address and IP address strings.
 */
namespace AlmeTra.DeviceInterface.Interface
{
    public interface IPInfoClass
    {
        string NodeName();
        string NodeAddress();
        string IPAddress();
    }
}
