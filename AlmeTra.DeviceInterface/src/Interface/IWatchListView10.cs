using _3S.CoDeSys.Core.LanguageModel;
using _3S.CoDeSys.WatchList;
using System;
using System.Collections.Generic;
using _3S.CoDeSys.Core.Components;

namespace AlmeTra.DeviceInterface.Interface
{
    /// <summary>
    /// 代触监控的窗口接口。
    /// </summary>
    [ReleasedInterfaceAttribute]
    public interface IWatchListView10 : IWatchListView9
    {
        /// <summary>
        /// 重新填充
        /// </summary>
        /// <param name="TreeNode"></param>
        /// <param name="applicationGuid"></param>
        void Refill1(List<IVariable> TreeNode,Guid applicationGuid);

        /// <summary>
        /// 添加初值一列
        /// </summary>
        void AddInitalColumn();

        /// <summary>
        /// 隐藏值
        /// </summary>
        void HideValueColumn();

        /// <summary>
        /// 显示值及强制列
        /// </summary>
        void ShowValueColumn();

        /// <summary>
        /// 是否属性编辑器（新）
        /// </summary>
        /// <param name="YesOrNot"> 设为true是属性编辑器</param>
        /// <returns></returns>
        bool IsNewPersistentEditor(bool YesOrNot);
    }
}
