// Stand-in for the DevExpress type DevExpress.Xpf.Bars.BarEditItem (not served here), written from the callers in this tree: called members only.
using System.Windows;
using DevExpress.Xpf.Editors.Settings;

namespace DevExpress.Xpf.Bars
{
    /// <summary>An editor placed on a bar.</summary>
    public class BarEditItem : BarItem
    {
        public static readonly DependencyProperty EditValueProperty =
            DependencyProperty.Register(nameof(EditValue), typeof(object), typeof(BarEditItem));

        public object EditValue
        {
            get { return GetValue(EditValueProperty); }
            set { SetValue(EditValueProperty, value); }
        }

        public double EditWidth { get; set; }

        public BaseEditSettings EditSettings { get; set; }
    }
}
