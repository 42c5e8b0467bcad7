/*
 * A DevExpress ButtonEdit subclass whose type name and Properties both point at
 * RepositoryItemCustomButtonEdit; its static constructor runs the editor registration before the
 * class is first used.
 */
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Drawing;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.CustomButtonEdit {
    public class CustomButtonEdit : ButtonEdit {
        static CustomButtonEdit() {
            RepositoryItemCustomButtonEdit.RegisterCustomButtonEdit();
        }

        public override string EditorTypeName {
            get { return "CustomButtonEdit"; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemCustomButtonEdit Properties {
            // The as cast yields null if the base repository item is of another type.
            get { return base.Properties as RepositoryItemCustomButtonEdit; }
        }
    }
}
