using System;
using _3S.CoDeSys.Core.Messages;
using _3S.CoDeSys.Core.Components;

namespace AlmeTra.DeviceInterface.Interface
{
    /// <summary>
    /// 通用变量合法性消息
    /// </summary>
    [ReleasedInterface]
    public interface IGeneralMessage : IMessage
    {
        /// <summary>
        /// 正在编辑的对象的guid。此数据将会在此对象上显示消息
        /// </summary>
        Guid ObjectGuid
        {
            // The message is shown on the object with this Guid.
            get;
            set;
        }

        /// <summary>
        /// 工程句柄
        /// </summary>
        int ProjectHandle
        {
            // Handle of the project the message belongs to.
            get;
            set;
        }

        /// <summary>
        /// 消息等级 Info，Warning，Error，FatalError
        /// </summary>
        Severity Severity
        {
            get;
            set;
        }

        /// <summary>
        /// 消息内容
        /// </summary>
        string Text
        {
            get;
            set;
        }

        /// <summary>
        /// 消息偏移量
        /// </summary>
        short PositionOffset
        {
            // Read-only here; IGeneralMessage2 adds a setter by hiding this member with new.
            get;
        }
    }
}
