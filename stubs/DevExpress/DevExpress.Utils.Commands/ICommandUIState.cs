// Stand-in for the DevExpress type DevExpress.Utils.Commands.ICommandUIState (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Utils.Commands
{
    /// <summary>The state of the element a command runs from.</summary>
    public interface ICommandUIState
    {
        bool Enabled { get; set; }

        bool Checked { get; set; }
    }
}
