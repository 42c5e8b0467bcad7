/*
 * The view info for the custom button edit, which puts CustomEditorButtonPainter over an
 * ultra-flat button painter in place of the default button painter.
 */
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.CustomButtonEdit {
    public class CustomButtonEditViewInfo : ButtonEditViewInfo {
        public CustomButtonEditViewInfo(RepositoryItem item) : base(item) {
        }

        protected override EditorButtonPainter CreateButtonPainter() {
            return new CustomEditorButtonPainter(new UltraFlatButtonObjectPainter());
        }

        public new RepositoryItemCustomButtonEdit Item {
            // Null when the underlying item is not a RepositoryItemCustomButtonEdit.
            get { return base.Item as RepositoryItemCustomButtonEdit; }
        }
    }
}
