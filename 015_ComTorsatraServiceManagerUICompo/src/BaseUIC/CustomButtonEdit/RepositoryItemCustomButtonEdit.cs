/*
 * A repository item for the custom button edit that adds one entry to the DevExpress default
 * editor registry, linking the name CustomButtonEdit to the editor, repository item and view info
 * types and a standard ButtonEditPainter.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.CustomButtonEdit {
    public class RepositoryItemCustomButtonEdit : RepositoryItemButtonEdit {
        public const string CustomButtonEdit = "CustomButtonEdit";

        public override string EditorTypeName {
            get { return CustomButtonEdit; }
        }

        static RepositoryItemCustomButtonEdit() {
            RegisterCustomButtonEdit();
        }

        /// <summary>
        /// Both this class's static constructor and CustomButtonEdit's call this, so whichever type
        /// is touched first triggers the registration.
        /// </summary>
        public static void RegisterCustomButtonEdit() {
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(
                CustomButtonEdit,
                typeof(CustomButtonEdit),
                typeof(RepositoryItemCustomButtonEdit),
                typeof(CustomButtonEditViewInfo),
                new ButtonEditPainter(),
                true)
            );
        }
    }
}
