/*
 * Lists element names, as strings, for an array type under a given instance path.
 */
using System.Collections.Generic;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.Core.LanguageModel;

namespace AlmeTra.DeviceInterface.Interface
{
    [ReleasedInterface]
    public interface IArrayElementsProvider
    {
        List<string> GetArrayDataName(IArrayType type, string stInstancePath);
    }
}
