using _3S.CoDeSys.Core.Objects;

namespace AlmeTra.DeviceInterface.Interface
{
    //此接口用于控制插件的插入顺序
    public interface IPluginInterfaceClass 
    {
        /// <summary>
        /// 初始化插件对象的接口
        /// </summary>
        /// <return> 返回被创建的对象若是返回null，则此插件不产生对象</return>
        IObject InitPlugin();
    }
}
