/*
 * Uses new to make PositionOffset settable, and adds a settable position and length.
 */
using _3S.CoDeSys.Core.Messages;

namespace AlmeTra.DeviceInterface.Interface
{
    public interface IGeneralMessage2 : IGeneralMessage, IMessage
    {
        new short PositionOffset { get;set; }
        long Position { get; set; }
        short Length { get; set; }

    }
}
