/*
 * A read-only record of a slave ID, an added count and a description.
 */
namespace AlmeTra.DeviceInterface.Interface
{
    public interface IAddAxisSlaveInfo
    {
        string SlaveID { get; }
        int AddCount { get; }
        string Description { get; }
    }
}
