// Stand-in for the DevExpress type DevExpress.Utils.Commands.ICommandUIState (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Utils.Commands
{
    public interface ICommandUIState
    {
    }
}
