using _3S.CoDeSys.Core.Objects;

namespace AlmeTra.DeviceInterface.Interface
{
    /// <summary>
    /// Network configuration hook for adding a CiA402 axis under an object.
    /// </summary>
    public interface INetWork
    {
        /// <summary>
        /// 添加CiA402轴
        /// </summary>
        /// <param name="mo"></param>
        void AddCia402Aixs(IMetaObjectStub mo);
    }
}
