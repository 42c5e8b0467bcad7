/*
 * Hands a bound command the editor's value from before an edit-value change, taken from OldValue,
 * instead of the event args.
 */
using System;
using DevExpress.Mvvm.UI;
using DevExpress.Xpf.Editors;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.EventArgsConverters
    {
    public class ListBoxPrevItemEventArgsConverter : EventArgsConverterBase<EditValueChangedEventArgs>
        {
        protected override object Convert( object sender, EditValueChangedEventArgs args )
            {
            return args.OldValue;
            }
        }
    }
