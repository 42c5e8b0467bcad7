/*
 * Repository item for the custom popup editor; it hosts a control and keeps the popup within the
 * form. SetPopupControl installs the control, subscribes a QueryPopUp handler and remembers the
 * popup height at that moment. Each time the popup is about to open, that remembered height is
 * shrunk to the space left below the editor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.CustomPopupContainerEdit
{
    [UserRepositoryItem("RegisterCustomPopupContainerEdit")]
    public class RepositoryItemCustomPopupContainerEdit : RepositoryItemPopupContainerEdit
    {
        public const string CustomPopupContainerEdit = "CustomPopupContainerEdit";

        private int initialHeight;

        static RepositoryItemCustomPopupContainerEdit()
        {
            RegisterCustomPopupContainerEdit();
        }

        /// <summary>
        /// The height is read after the helper runs, so it reflects the size the helper leaves in
        /// place. It is the upper bound for every later popup.
        /// </summary>
        public void SetPopupControl(Control control)
        {
            DevExpressControlHelper.InitPopupContainerEdit(this, control);
            QueryPopUp += CustomPopupContainerEdit_QueryPopUp;
            initialHeight = PopupFormSize.Height;
        }

        /// <summary>
        /// Returns the first child of the popup container cast to T, or null when there is no
        /// container, no child, or the child is not a T.
        /// </summary>
        public T GetPopupControl<T>() where T : Control
        {
            if (PopupControl == null || PopupControl.Controls.Count == 0) return null;
            return PopupControl.Controls[0] as T;
        }

        public override String EditorTypeName
        {
            get
            {
                return CustomPopupContainerEdit;
            }
        }

        public static void RegisterCustomPopupContainerEdit()
        {
            EditorRegistrationInfo.Default.Editors.Add(
                new EditorClassInfo(CustomPopupContainerEdit, typeof(CustomPopupContainerEdit),
                    typeof(RepositoryItemCustomPopupContainerEdit), typeof(PopupContainerEditViewInfo),
                    new ButtonEditPainter(), true));
        }

        /// <summary>
        /// Example: form client height 600, editor top at 400 in form coordinates and editor height
        /// 20 give 180 pixels below the editor. A remembered height of 250 becomes 180, while 150
        /// stays 150. The remembered height is never overwritten, so the popup grows back when
        /// there is room again. Without a form, nothing changes.
        /// </summary>
        private void CustomPopupContainerEdit_QueryPopUp(object sender, CancelEventArgs e)
        {
            CustomPopupContainerEdit currEdit = (CustomPopupContainerEdit) sender;
            RepositoryItemPopupContainerEdit repEdit = currEdit.Properties;

            Form currForm = currEdit.FindForm();
            if (currForm == null) return;

            Point parentPoint = currForm.PointToClient(currEdit.PointToScreen(new Point()));
            int maxFormHeightByScreenPosition = currForm.ClientRectangle.Height - parentPoint.Y - currEdit.Height;
            int curMinWidth = repEdit.PopupFormMinSize.Width;

            int newControlHeight = initialHeight > maxFormHeightByScreenPosition ? maxFormHeightByScreenPosition : initialHeight;    
            repEdit.PopupFormMinSize = new Size(curMinWidth, newControlHeight);
            repEdit.PopupFormSize = new Size(curMinWidth, newControlHeight);
        }
    }
}
