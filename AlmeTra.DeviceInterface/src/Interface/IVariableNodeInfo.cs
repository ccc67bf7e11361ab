/*
 * A node view of a persistent variable for recipe editing. It has a name, a type class, a
 * signature id and string values for each recipe, the same shape as IPersistentVarData.
 */
using System;
using System.Collections.Generic;
using _3S.CoDeSys.Core.LanguageModel;
using _3S.CoDeSys.Core.Components;

namespace AlmeTra.DeviceInterface.Interface
{
    /// <summary>
    /// 以下所有接口都是用于持久性编辑器，用于管理持久性GVL中的配方
    /// </summary>
    [ReleasedInterfaceAttribute]
    public interface IVariableNodeInfo
    {
        #region VariableName

        string VariableName
        {
            get;
            set;
        }

        #endregion

        #region VariableTypeClass

        TypeClass VariableTypeClass
        {
            get;
            set;
        }

        #endregion

        #region SignatureGuid

        Guid SignatureGuid
        {
            get;
            set;
        }

        #endregion

        #region ReciepValueList

        List<string> ReciepValueList
        {
            get;
            set;
        }

        #endregion

        /// <summary>
        /// The parent is write-only: implementers receive the owning data node, but callers cannot
        /// read it back through this interface.
        /// </summary>
        IPersistentVarData ParentData
        {
            set;
        }

        /// <summary>
        /// Takes a recipe index and the new value as text, the same signature as
        /// IUnitReciepValue.SaveReciepData.
        /// </summary>
        void SaveReciepData(int nIdex, string stValue);
    }
}
