/*
 * Extra hooks for a custom device editor page on top of IEditorPage: initialize against an editor,
 * reporting success as a bool, reload, and save on close.
 */
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.DeviceEditor;

namespace AlmeTra.DeviceInterface.Interface
{
    /// <summary>
    /// 继承编辑器所需的类，增加自定义编辑器时实现该接口
    /// </summary>
    [ReleasedInterface]
    public interface IDeviceEditorPage : IEditorPage
    {
        void Reload();
        /// <summary>
        /// 编辑器关闭保存时调用的方法
        /// </summary>
        /// <param name="bCommit">是否保存</param>
        void Save(bool bCommit);

        bool Initialize(IDeviceEditor editor);
    }
}
