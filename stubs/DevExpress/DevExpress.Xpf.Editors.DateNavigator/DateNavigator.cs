// Stand-in for the DevExpress type DevExpress.Xpf.Editors.DateNavigator.DateNavigator (not served here), written from the callers in this tree: called members only.
using System;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Editors.DateNavigator
{
    /// <summary>A month calendar; FocusedDate is the date it shows and focuses.</summary>
    public class DateNavigator : Control
    {
        public static readonly DependencyProperty FocusedDateProperty =
            DependencyProperty.Register(nameof(FocusedDate), typeof(DateTime), typeof(DateNavigator));

        public DateTime FocusedDate
        {
            get { return (DateTime)GetValue(FocusedDateProperty); }
            set { SetValue(FocusedDateProperty, value); }
        }
    }
}
