namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Grid.Behaviors.Layout
    {
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// The layout changed event args.
    /// </summary>
    public class LayoutChangedEventArgs : EventArgs
        {
        /// <summary>
        /// Gets or sets the layout changed types.
        /// </summary>
        public List<LayoutChangedType> LayoutChangedTypes { get; set; }
        }
    }
