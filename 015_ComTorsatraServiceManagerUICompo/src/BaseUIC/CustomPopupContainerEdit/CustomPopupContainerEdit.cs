/*
 * A popup container editor. Its static constructor registers the custom editor type before any
 * instance exists, and its Properties expose the custom repository item.
 */
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.CustomPopupContainerEdit
{
    [ToolboxItem(true)]
    public class CustomPopupContainerEdit : PopupContainerEdit
    {
        static CustomPopupContainerEdit()
        {
            RepositoryItemCustomPopupContainerEdit.RegisterCustomPopupContainerEdit();
        }

        /// <summary>
        /// Must equal the name used in the registration so that the editor and its repository item
        /// are paired.
        /// </summary>
        public override string EditorTypeName
        {
            get { return "CustomPopupContainerEdit"; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemCustomPopupContainerEdit Properties
        {
            get { return (RepositoryItemCustomPopupContainerEdit)base.Properties; }
        }
    }
}
