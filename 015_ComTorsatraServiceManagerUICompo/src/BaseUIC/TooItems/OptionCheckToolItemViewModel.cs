/*
 * Unnamed check tool item with an integer Group; the template selector gives it
 * OptionCheckItemTemplate.
 */
using System;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.TooItems
{
    public class OptionCheckToolItemViewModel : CheckToolItemViewModel
    {
        public OptionCheckToolItemViewModel(Action<ToolClickArgs> callback) : base(null, callback) { }

        public int Group { get; set; }
    }
}
