/*
 * Returns the results of the named parameter check as a list of ErrorCode records.
 */
using AlmeTra.DeviceInterface.Public;
using System.Collections.Generic;

namespace AlmeTra.DeviceInterface.Interface
{
    public interface IDeviceParamCheck
    {
        List<ErrorCode> GetBD2AD1DAParam();
    }
}
