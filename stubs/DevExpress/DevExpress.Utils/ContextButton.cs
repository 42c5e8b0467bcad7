// Stand-in for the DevExpress type DevExpress.Utils.ContextButton (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Utils
{
    /// <summary>A context button with a caption.</summary>
    public class ContextButton : ContextItem
    {
        public string Caption { get; set; }
    }
}
