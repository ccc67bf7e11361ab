/*
 * Pairs a variable name with one value held as text, plus a link back to the persistent variable
 * node it belongs to.
 */
using _3S.CoDeSys.Core.Components;

namespace AlmeTra.DeviceInterface.Interface
{
    [ReleasedInterfaceAttribute]
    public interface IUnitReciepValue
    {
        string VariableName { get; set; }

        /// <summary>
        /// The value is a string, the same element type as the node's recipe value list.
        /// </summary>
        string VariableValue { get; set; }

        IPersistentVarData ParentData { get; set; }

        /// <summary>
        /// 修改一个变量的配方值
        /// </summary>
        /// <param name="nIdex">原SLCLD配方数据的第几个</param>
        /// <param name="stValue"></param>
        void SaveReciepData(int nIdex, string stValue);
    }
}
