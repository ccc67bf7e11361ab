using System;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.Core.PostBuild;
using _3S.CoDeSys.Core.LanguageModel;
using _3S.CoDeSys.Core;

namespace AlmeTra.DeviceInterface.Interface
{
    /// <summary>
    /// Interface für Download der Persistent-Values ins PLC für den Target Fall
    /// </summary>
    [ReleasedInterfaceAttribute]
    public interface IPersistentGVLVariableStore
    {
        /// <summary>
        /// Versucht die Persistent-XML der Gerätebaumbasierenden Applikation als XML-Definition ins PLC zu downloaden
        /// </summary>
        /// <param name="appGuid">Guid der Applikation</param>
        /// <param name="codeId">CodeId des Retain-Blocks</param>
        /// <param name="dataId">DataId des Retain-Blocks</param>
        /// <returns></returns>
        bool DownloadPersistentGVLXmlDefine(Guid appGuid, string codeId, string dataId, string applicationName);
    }
}
