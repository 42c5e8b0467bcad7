// Stand-in for the DevExpress type DevExpress.XtraEditors.ViewInfo.ButtonEditViewInfo (not served here), written from the callers in this tree: called members only.
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.ViewInfo
{
    /// <summary>The layout of a button editor; its buttons are drawn by <see cref="CreateButtonPainter"/>'s painter.</summary>
    public class ButtonEditViewInfo : TextEditViewInfo
    {
        private EditorButtonPainter buttonPainter;

        public ButtonEditViewInfo(RepositoryItem item) : base(item)
        {
        }

        protected virtual EditorButtonPainter CreateButtonPainter()
        {
            return new EditorButtonPainter(new UltraFlatButtonObjectPainter());
        }
    }
}
