/*
 * Exposes one service call that uploads a BIN source file and reports success as a boolean.
 */
using _3S.CoDeSys.Core.Components;

namespace AlmeTra.DeviceInterface.Interface
{
    [ReleasedInterfaceAttribute]
    public interface IUploadAndSaveBINService
    {
        /// <summary>
        /// 上传BIN源文件
        /// </summary>
        /// <returns>true:成功，false:失败</returns>
        bool UploadBINService();
    }
}
