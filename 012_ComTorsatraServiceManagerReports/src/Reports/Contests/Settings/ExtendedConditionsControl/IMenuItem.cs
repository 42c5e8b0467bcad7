/*
 * Contract for a menu entry that yields a sequence of parameter strings.
 */
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.ExtendedConditionsControl
{
    internal interface IMenuItem
    {
        IEnumerable<string> GetParameters();
    }
}
