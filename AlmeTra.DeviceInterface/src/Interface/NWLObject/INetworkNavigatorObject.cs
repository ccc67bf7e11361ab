/*
 * Supplies read-only identity for a network in navigation: a display name, a numeric id and an
 * index that is kept as text, not as a number.
 */
using _3S.CoDeSys.Core.LanguageModel;
using _3S.CoDeSys.Core.Impl.SourcePositions;
using _3S.CoDeSys.Core.Components;

namespace AlmeTra.DeviceInterface.Interface.NWLObject
{
    [ReleasedInterfaceAttribute]
    public interface INetworkNavigatorObject
    {
        /// <summary>
        /// 获取网络的名称。
        /// </summary>
        string NetworkName { get; }

        /// <summary>
        /// 获取网络的性Id。
        /// </summary>
        long NetworkId { get; }

        /// <summary>
        /// 获取网络的索引。
        /// </summary>
        string NetworkIndex { get; }
    }
}
