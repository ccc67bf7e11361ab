/*
 * Reports memory, input and output sizes as read-only integers.
 */
namespace AlmeTra.DeviceInterface.Interface
{
    public interface IGetAdressSize
    {
        int MemerySize { get; }
        int InputSize { get; }
        int OutputSize { get; }
    }
}
