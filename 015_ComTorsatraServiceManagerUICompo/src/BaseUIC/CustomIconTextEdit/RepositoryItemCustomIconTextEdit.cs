using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.CustomIconTextEdit
{
    /// <summary>
    /// Settings of a text editor with an icon: the image list and index of the icon, the icon
    /// click and the icon selection raised before the icon is drawn.
    /// </summary>
    public class RepositoryItemCustomIconTextEdit : RepositoryItemTextEdit
    {
        public const string CustomIconTextEdit = "CustomIconTextEdit";

        static RepositoryItemCustomIconTextEdit()
        {
            RegisterCustomIconTextEdit();
        }

        public override string EditorTypeName
        {
            get { return CustomIconTextEdit; }
        }

        public static void RegisterCustomIconTextEdit()
        {
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(
                CustomIconTextEdit,
                typeof(CustomIconTextEdit),
                typeof(RepositoryItemCustomIconTextEdit),
                typeof(CustomIconTextEditViewInfo),
                new CustomIconTextEditPainter(),
                true)
            );
        }

        public object ImageList { get; set; }

        public int ImageIndex { get; set; } = -1;

        public event IconClickEventHandler IconClick;

        public event EventHandler<OnIconSelectionEventArgs> OnIconSelection;

        public void RaiseIconClick(MouseEventArgs e)
        {
            IconClick?.Invoke(OwnerEdit, e);
        }

        public void RaiseOnIconSelection(OnIconSelectionEventArgs e)
        {
            OnIconSelection?.Invoke(OwnerEdit, e);
        }
    }
}
