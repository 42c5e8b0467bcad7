// Stand-in for the DevExpress type DevExpress.Xpf.Bars.IControllerAction (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.Bars
{
    /// <summary>An action changing a bar or menu (adding or removing an item).</summary>
    public interface IControllerAction
    {
    }
}
