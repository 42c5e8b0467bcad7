using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.GroupedCheckedListBoxControl
{

    public class GroupedComboBoxControl : PopupContainerEdit
    {
        /// <summary>  
        /// GroupedComboBoxControl constructor.
        /// </summary>
        public GroupedComboBoxControl()
        {
            // Enter closes the popup as well, and it goes through the same closing path as a
            // normal close.
            Properties.CloseUpKey = new KeyShortcut(Keys.Enter);
            groupedListBoxControl = new GroupedListBoxControl();
            groupedListBoxControl.SetPopupContainerEdit(this);
        }

        /// <summary>  
        /// Adds nodes to the component. Pass values in a dictionary with the dictionary value serving as a group of nodes. The component creates such groups automatically and categorizes the nodes based on the key in the dictionary.
        /// </summary>
        public void AddItems<T, V>(IReadOnlyDictionary<T, System.Collections.Generic.IReadOnlyList<V>> dictionary)
        {
            groupedListBoxControl.AddNodes(dictionary);
            // The popup is initialised after the nodes are added, so it can be set up with the
            // filled list.
            DevExpressControlHelper.InitPopupContainerEdit(this, groupedListBoxControl);
        }

        /// <summary>  
        /// Returns nodes of the component.
        /// </summary>
        public System.Collections.IList Items => groupedListBoxControl.GetValues();

        protected override void OnPopupShown()
        {
            base.OnPopupShown();
            // Runs after the base call so the list is shown before the current value is focused in
            // it.
            groupedListBoxControl.SetFocusedValue(EditValue);
        }

        protected override void OnPopupClosing(CloseUpEventArgs e)
        {
            base.OnPopupClosing(e);
            // The value is taken from the list only on a normal close; on cancel the edit value
            // stays unchanged.
            if (e.CloseMode != PopupCloseMode.Normal)
            {
                return;
            }
            e.Value = groupedListBoxControl.GetFocusedValue();
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object SelectedItem
        {
            get { return EditValue; }
            set { EditValue = value; }
        }

        protected readonly GroupedListBoxControl groupedListBoxControl;
    }
}
