using System;

namespace AlmeTra.DeviceInterface.Interface
{
    /// <summary>
    /// Gives access to the thread that saves language-model data for one application, for example
    /// to wait on it.
    /// </summary>
    public interface ILMProviderService2
    {
        /// <summary>
        /// 获取 LMProvider 的保存线程
        /// </summary>
        /// <param name="appGuid">app对应唯一的guid</param>
        /// <returns></returns>
        System.Threading.Thread GetsavingThread(Guid appGuid);
    }
}
