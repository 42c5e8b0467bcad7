/*
 * Contract for a grouped selector in which each item holds a state of true, false or null.
 */
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.BaseUI.ThreeState
{
    public interface IThreeStateGroupedMultiSelector
    {
        IReadOnlyDictionary<object, IReadOnlyList<object>> Dictionary { get; }

        IReadOnlyDictionary<object, bool?> States { get; set; }
    }
}
