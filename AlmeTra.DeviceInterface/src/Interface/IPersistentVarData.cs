/*
 * Describes one persistent variable as a node: its name, type class, signature id and its recipe
 * values, each stored as a string.
 */
using System;
using System.Collections.Generic;
using _3S.CoDeSys.Core.LanguageModel;
using _3S.CoDeSys.Core.Components;

namespace AlmeTra.DeviceInterface.Interface
{
    [ReleasedInterfaceAttribute]
    public interface IPersistentVarData
    {
        string VariableName { get; set; }

        TypeClass VariableTypeClass { get; set; }

        Guid SignatureGuid { get; set; }

        List<string> ReciepValueList { get; set; }

        /// <summary>
        /// The children use the same interface, so nodes can nest into a tree of any depth.
        /// </summary>
        List<IPersistentVarData> ChildrenList { get; set; }
    }
}
