/*
 * Adds a leading "(Select All)" entry to the DevExpress checked list box and keeps its check state
 * in step with the other entries. The ItemCheck handler either pushes the select-all state down to
 * every other entry or recomputes it from them. A shared flag makes the handler ignore the
 * ItemCheck events raised by its own CheckState assignments.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC
{
    public class CheckedListBoxWithSelectAllControl : DevExpress.XtraEditors.CheckedListBoxControl
    {
        #region Properties
        /// <summary>
        /// Set once by the constructor. The filters compare by reference, so another item with the
        /// same text still counts as an ordinary entry.
        /// </summary>
        private readonly CheckedListBoxItem selectAllItem;
        /// <summary>
        /// True only while the handler is changing states itself, so the nested ItemCheck calls
        /// return at once.
        /// </summary>
        private bool    itemChecked;

        private const string    SELECT_ALL = "(Select All)";

        public IReadOnlyList<CheckedListBoxItem>    ItemsWithoutSelectAll
        {
            get
            {
                return  Items.Where(item => item != selectAllItem).ToList();
            }
        }

        public IReadOnlyList<CheckedListBoxItem>    CheckedItemsWithoutSelectAll
        {
            get
            {
                return  CheckedItems.Cast <CheckedListBoxItem>().Where(item => item != selectAllItem).ToList();
            }
        }
        #endregion

        #region Constructors
        public  CheckedListBoxWithSelectAllControl()
        {
            int indice = Items.Add(SELECT_ALL);
            this.selectAllItem  =   this.Items[indice];

            this.ItemCheck  +=  groupsCheckedListBoxControl_ItemCheck;
        }
        #endregion

        #region Private Methods
        private void groupsCheckedListBoxControl_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            if (this.itemChecked)
                return;

            var checked_items_without_select_all = ItemsWithoutSelectAll;

            CheckedListBoxItem  item    =   this.Items[e.Index];

            itemChecked = true;

            try
            {
                if (item == selectAllItem)
                {
                    CheckState  check_state =   CheckState.Checked;
                    // Unchecked and Indeterminate on the select-all entry both clear the other
                    // entries; only Checked checks them all.
                    if (item.CheckState != CheckState.Checked)
                        check_state =   CheckState.Unchecked;

                    foreach(var checked_item in checked_items_without_select_all)
                        checked_item.CheckState = check_state;
                }
                else
                {
                    // With four ordinary entries and two of them checked, the select-all entry
                    // becomes Indeterminate. With no ordinary entries both counts are 0, so it
                    // becomes Checked.
                    int checked_count = checked_items_without_select_all.Count(checked_item => checked_item.CheckState == CheckState.Checked);
                    int total_count =   checked_items_without_select_all.Count;

                    if (checked_count == total_count)
                        this.selectAllItem.CheckState   =   CheckState.Checked;
                    else if (checked_count == 0)
                        this.selectAllItem.CheckState   =   CheckState.Unchecked;
                    else
                        this.selectAllItem.CheckState   =   CheckState.Indeterminate;
                }
            }
            finally
            {
                // Reset in finally so an exception while setting states does not leave later
                // clicks ignored.
                this.itemChecked    =   false;
            }
        }
        #endregion
    }
}
