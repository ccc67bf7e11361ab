/*
 * Base for the diagnosis change arguments, holding the identifier of the watched expression.
 */
namespace AlmeTra.Device.Watch
{
    public class WatchValueChangedArgs
    {
        /// <summary>
        /// 诊断数据的监控表达式
        /// </summary>
        public string ChangedVarIdentifier { get; set; }
    }
}
