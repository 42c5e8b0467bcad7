/*
 * Dictionary item whose label is always a string; it adds nothing beyond fixing that type
 * argument.
 */
using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.Reports.Common.GUI
{
    public class ComboDictionaryItem<T> : DictionaryItem<T, string>
    {
        public ComboDictionaryItem(T key, string value) : base(key, value)
        {
        }
    } 
}
