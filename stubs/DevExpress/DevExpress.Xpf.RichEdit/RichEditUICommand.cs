// Stand-in for the DevExpress type DevExpress.Xpf.RichEdit.RichEditUICommand (not served here), written from the callers in this tree: called members only.
using System.Windows.Input;

namespace DevExpress.Xpf.RichEdit
{
    /// <summary>The rich edit commands a bar item can bind to.</summary>
    public static class RichEditUICommand
    {
        public static ICommand FormatBulletedList { get; } = new RoutedUICommand("Bullets", nameof(FormatBulletedList), typeof(RichEditUICommand));

        public static ICommand FormatNumberingList { get; } = new RoutedUICommand("Numbering", nameof(FormatNumberingList), typeof(RichEditUICommand));
    }
}
