/*
 * Contract for a selector of named items, each holding true, false or null.
 */
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.BaseUI.ThreeState
{
    public interface IThreeStateMultiSelector
    {
        IReadOnlyDictionary<object, string> Dictionary { get; }

        IReadOnlyDictionary<object, bool?> States { get; set; }
    }
}
