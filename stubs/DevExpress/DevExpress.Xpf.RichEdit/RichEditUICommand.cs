// Stand-in for the DevExpress type DevExpress.Xpf.RichEdit.RichEditUICommand (not served here), written from the callers in this tree: called members only.
using System.Windows.Input;

namespace DevExpress.Xpf.RichEdit
{
    /// <summary>The rich edit commands a bar item can bind to.</summary>
    public class RichEditUICommand : RoutedUICommand
    {
        public static ICommand FormatBulletedList { get; } = new RoutedUICommand("Bullets", nameof(FormatBulletedList), typeof(RichEditUICommand));

        public static ICommand FormatNumberingList { get; } = new RoutedUICommand("Numbering", nameof(FormatNumberingList), typeof(RichEditUICommand));

        private RichEditUICommand(string text, string name, DevExpress.XtraRichEdit.Commands.RichEditCommandId commandId)
            : base(text, name, typeof(RichEditUICommand))
        {
            CommandId = commandId;
        }

        /// <summary>The command of the rich edit control this UI command runs.</summary>
        public DevExpress.XtraRichEdit.Commands.RichEditCommandId CommandId { get; }

        public static RichEditUICommand EditCopy { get; } = new RichEditUICommand("Copy", nameof(EditCopy), DevExpress.XtraRichEdit.Commands.RichEditCommandId.CopySelection);
    }
}
