/*
 * A persistent recipe variable made of a name, a type class, a signature GUID and a list of recipe
 * values held as strings, all of them settable.
 */
using System;
using System.Collections.Generic;
using _3S.CoDeSys.Core.LanguageModel;

namespace AlmeTra.DeviceInterface.Interface
{
    public interface IPersRecipeVariable
    {
        string VariableName { get; set; }

        /// <summary>
        /// 变量类型
        /// </summary>
        TypeClass Type { get; set; }
        /// <summary>
        /// 签名Guid
        /// </summary>
        Guid SignatureGuid { get; set; }
        /// <summary>
        /// 配方数值
        /// </summary>
        List<string> RecipeValueList { get; set; }
    }
}
