// Stand-in for the DevExpress type DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit (not served here), written from the callers in this tree: called members only.
using System.Drawing;
using DevExpress.XtraEditors.ColorPick.Picker;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The settings of a colour pick editor.</summary>
    public class RepositoryItemColorPickEdit : RepositoryItemColorEdit
    {
        public Color AutomaticColor { get; set; } = Color.Black;

        public ColorDialogOptions ColorDialogOptions { get; } = new ColorDialogOptions();
    }
}
