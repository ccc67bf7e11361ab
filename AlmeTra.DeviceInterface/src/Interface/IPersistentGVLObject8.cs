using _3S.CoDeSys.GVLObject;
using _3S.CoDeSys.Core.LanguageModel;
using System.Collections.Generic;
using _3S.CoDeSys.Core;
using System.Collections;
using System;
using System.Runtime.InteropServices;
using _3S.CoDeSys.Core.Components;


namespace AlmeTra.DeviceInterface.Interface
{
    /// <summary>
    /// Extends IPersistentGVLObject7 with recipe handling for the newer module format; FB
    /// single-instance tables are kept apart from the ordinary tables.
    /// </summary>
    [ReleasedInterfaceAttribute]
    public interface IPersistentGVLObject8 : IPersistentGVLObject7
    {
        #region NewModuleReciepData

        /// <summary>
        /// 读取新型模块保持型变量SortedList，包含FB表和非FB表
        /// </summary>
        SortedList<string, IPersRecipeVariable> NewModuleReciepData
        {
            // Keyed by variable name; SortedList keeps the entries ordered by that key and rejects
            // a duplicate key.
            get;
            set;
        }

        /// <summary>
        /// FB单实例表
        /// </summary>
        SortedList<string, IPersRecipeVariable> NewModuleFBReciepData
        {
            // Holds only the FB single-instance entries, so a caller wanting every entry must read
            // both this list and NewModuleReciepData.
            get;
            set;
        }

        #endregion

        /// <summary>
        /// 获取所有表（包括FB表和非FB表）的配方数据（节点值）
        /// </summary>
        /// <param name="bNeedRefresh"></param>
        /// <returns></returns>
        Dictionary<string, IUnitReciepValue> GetAllReciepValue(int nIdex, ref bool bNeedRefresh, List<IPersistentVarData> recipeData, List<IPersistentVarData> fbRecipeData);

        /// <summary>
        /// 获取配方节点表数据
        /// </summary>
        /// <returns></returns>
        Dictionary<string, IVariableNodeInfo> GetAllVarReciepValues(List<IPersistentVarData> recipeData, List<IPersistentVarData> fbRecipeData);

        /// <summary>
        /// 重置配方值，根据编译结果重新设置配方表，在生成配方文件时调用此接口
        /// </summary>
        bool RefreshReciepData(ICompileContext4 compileContext, out List<IPersistentVarData> recipeData, out List<IPersistentVarData> fbRecipeData);

        /// <summary>
        /// 保存新型模块配方表数据
        /// </summary>
        void SaveNewModuleRecipeData(List<IPersistentVarData> recipeData, List<IPersistentVarData> fbRecipeData);

        /// <summary>
        /// 写一条配方数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        bool WriteOneRecipeData(IPersistentVarData data);

        #region ReciepNameList

        /// <summary>
        /// 配方名称表
        /// </summary>
        List<string> ReciepNameList
        {
            // The order of names matters, because RemoveReciepName and AddReciepData address a
            // recipe by its position.
            get;
            set;
        }

        #endregion

        #region ReciepData

        /// <summary>
        /// 配方值表
        /// </summary>
        List<IPersistentVarData> ReciepData
        {
            // Each entry carries one value per recipe in ReciepValueList, so the recipe index used
            // here must match the position in ReciepNameList.
            get;
            set;
        }

        #endregion

        /// <summary>
        /// 刷新初值字典
        /// </summary>
        /// <param name="PersistentObjGuid"></param>
        void RefreshInitValue(Guid PersistentObjGuid);

        /// <summary>
        /// 保存配方名
        /// </summary>
        /// <param name="stReciepName">名称</param>
        void SaveReciepName(string stReciepName);

        /// <summary>
        ///  移除指定配方名
        /// </summary>
        /// <param name="index"></param>
        void RemoveReciepName(int index);

        /// <summary>
        /// 移除指定配方数据
        /// </summary>
        /// <param name="nIdex"></param>
        void RemoveReciepData(int nIdex);

        /// <summary>
        /// 增加配方值
        /// </summary>
        /// <param name="nIdex">配方号</param>
        bool AddReciepData(int nIdex);

        /// <summary>
        /// 修改变量的地址
        /// </summary>
        /// <param name="stName">变量名字</param>
        /// <param name="Addr">地址</param>
        void ModifyVarAddr(string stName, string Addr, Guid signtureGuid);

        /// <summary>
        /// 设置进度回调接口
        /// </summary>
        /// <param name="callBack"></param>
        void SetCallBack(IProgressCallback2 callBack);

        /// <summary>
        /// The default of true makes a refresh happen unless the caller asks to skip it.
        /// </summary>
        Dictionary<string, IUnitReciepValue> GetAllInitValue(bool bNeedRefresh = true);

        /// <summary>
        /// 获取所有变量节点的配方初值
        /// </summary>
        /// <returns></returns>
        Dictionary<string, IVariableNodeInfo> GetAllVarReciepValues();

        /// <summary>
        /// 刷新FB实例初值
        /// </summary>
        /// <param name="PersistentObjGuid"></param>
        void RefreshFbInitValue(Guid PersistentObjGuid);

        /// <summary>
        /// 下载持久化保持型XML到PLC
        /// </summary>
        /// <param name="AppGuid"></param>
        /// <param name="bOnlineModify"></param>
        /// <returns></returns>
        bool UploadPLCXMLToCheck(Guid AppGuid,out bool bOnlineModify);

        /// <summary>
        /// 获取/设置标准模式控制
        /// </summary>
        bool IsStandardMode2
        {
            // Named with a 2 suffix so it can sit beside the standard-mode member of the older
            // interface without clashing with it.
            get;
            set;
        }

        /// <summary>
        /// 获取/设置Copy保持型地址的语言模型，仅复制时缓存而已
        /// </summary>
        string CopyAddressLanguageModel
        {
            // Serves only as a cache during a copy; nothing in this interface persists it.
            get;
            set;
        }

        /// <summary>
        /// 下载PLC后调用，删除persistent.dat文件
        /// </summary>
        /// <returns></returns>
        bool DeletePersistentXML();
    }
}
