// Stand-in for the DevExpress type DevExpress.XtraRichEdit.Commands.RichEditCommand (not served here), written from the callers in this tree: called members only.
using DevExpress.Utils.Commands;

namespace DevExpress.XtraRichEdit.Commands
{
    /// <summary>A command of a rich text editor.</summary>
    public class RichEditCommand
    {
        public RichEditCommand(IRichEditControl control)
        {
            Control = control;
        }

        public IRichEditControl Control { get; }

        public virtual bool CanExecute()
        {
            return Control?.Document != null;
        }

        public void Execute()
        {
            if (CanExecute()) ForceExecute(new CommandUIState());
        }

        public virtual void ForceExecute(ICommandUIState state)
        {
        }

        private sealed class CommandUIState : ICommandUIState
        {
            public bool Enabled { get; set; } = true;

            public bool Checked { get; set; }
        }
    }
}
