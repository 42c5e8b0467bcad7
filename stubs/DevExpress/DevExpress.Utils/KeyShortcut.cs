// Stand-in for the DevExpress type DevExpress.Utils.KeyShortcut (not served here), written from the callers in this tree: called members only.
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>A key combination.</summary>
    public class KeyShortcut
    {
        public KeyShortcut(Keys key)
        {
            Key = key;
        }

        public Keys Key { get; }
    }
}
