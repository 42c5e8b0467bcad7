/*
 * A DevExpress user control for filtering by player group: two check boxes for the "permanently
 * included" and "permanently excluded" options sit above a checked list of groups that has a
 * select-all entry. Callers fill the list with AddPlayerGroups first. After that they can set
 * SelectedPlayerGroups, and they read the choices back through the same properties. The order
 * matters because the selection setter can only check items that are already in the list.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using DevExpress.XtraEditors.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common
{
    internal class PlayerGroupsFilterControl : BaseInvokeControl
    {
        public PlayerGroupsFilterControl()
        {
            InitializeComponent();
        }

        public bool PermanentlyIncludedInGroupsChecked
        {
            get { return permanentlyIncludedInGroupsCheckEdit.Checked; }
            set { permanentlyIncludedInGroupsCheckEdit.Checked = value; }
        }

        public bool PermanentlyExcludedFromGroupsChecked
        {
            get { return permanentlyExcludedFromGroupsCheckEdit.Checked; }
            set { permanentlyExcludedFromGroupsCheckEdit.Checked = value; }
        }

        public void AddPlayerGroups(IReadOnlyDictionary<BLBaseGUID, string> playerGroups)
        {
            // A null or empty dictionary returns at once, so any groups loaded earlier stay in the
            // list.
            if (playerGroups == null || !playerGroups.Any())
            {
                return;
            }

            // Only the real group items are removed, so the select-all entry stays in place.
            foreach (CheckedListBoxItem item in groupsCheckedListBoxControl.ItemsWithoutSelectAll)
            {
                groupsCheckedListBoxControl.Items.Remove(item);
            }

            foreach (var group in playerGroups)
            {
                // Each item wraps the group GUID together with its display name.
                // SelectedPlayerGroups casts items back to this type to read the key.
                groupsCheckedListBoxControl.Items.Add(new ComboDictionaryItem<BLBaseGUID>(group.Key, group.Value));
            }
        }

        public IReadOnlyList<BLBaseGUID> SelectedPlayerGroups
        {
            get
            {
                // Each read builds a new list of the keys of the checked items and leaves out the
                // select-all entry.
                return groupsCheckedListBoxControl.CheckedItemsWithoutSelectAll.Select(item => ((ComboDictionaryItem<BLBaseGUID>)item.Value).Key).ToList();
            }
            set
            {
                // Items whose key is in the given list become checked and all others become
                // unchecked. IDs with no matching item are ignored, so for IDs [A, X] and items A
                // and B, only A ends up checked.
                foreach (CheckedListBoxItem item in groupsCheckedListBoxControl.ItemsWithoutSelectAll)
                {
                    ComboDictionaryItem<BLBaseGUID> it = (ComboDictionaryItem<BLBaseGUID>)item.Value;
                    item.CheckState = value.Contains(it.Key) ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The check boxes are stacked at the top. The list sits below them and is anchored on all
        /// four sides, so it stretches when the control is resized.
        /// </summary>
        private void InitializeComponent()
        {
            this.permanentlyIncludedInGroupsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.permanentlyExcludedFromGroupsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.groupsCheckedListBoxControl = new Com.Torsatra.ServiceManager.UIComponents.BaseUIC.CheckedListBoxWithSelectAllControl();
            ((System.ComponentModel.ISupportInitialize)(this.permanentlyIncludedInGroupsCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.permanentlyExcludedFromGroupsCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupsCheckedListBoxControl)).BeginInit();
            this.SuspendLayout();
            // 
            // permanentlyIncludedInGroupsCheckEdit
            // 
            this.permanentlyIncludedInGroupsCheckEdit.Location = new System.Drawing.Point(3, 3);
            this.permanentlyIncludedInGroupsCheckEdit.Name = "permanentlyIncludedInGroupsCheckEdit";
            this.permanentlyIncludedInGroupsCheckEdit.Properties.AutoWidth = true;
            this.permanentlyIncludedInGroupsCheckEdit.Properties.Caption = "Include Permanently";
            this.permanentlyIncludedInGroupsCheckEdit.Size = new System.Drawing.Size(120, 19);
            this.permanentlyIncludedInGroupsCheckEdit.TabIndex = 0;
            // 
            // permanentlyExcludedFromGroupsCheckEdit
            // 
            this.permanentlyExcludedFromGroupsCheckEdit.Location = new System.Drawing.Point(3, 28);
            this.permanentlyExcludedFromGroupsCheckEdit.Name = "permanentlyExcludedFromGroupsCheckEdit";
            this.permanentlyExcludedFromGroupsCheckEdit.Properties.AutoWidth = true;
            this.permanentlyExcludedFromGroupsCheckEdit.Properties.Caption = "Exclude Permanently";
            this.permanentlyExcludedFromGroupsCheckEdit.Size = new System.Drawing.Size(122, 19);
            this.permanentlyExcludedFromGroupsCheckEdit.TabIndex = 1;
            // 
            // groupsCheckedListBoxControl
            // 
            this.groupsCheckedListBoxControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupsCheckedListBoxControl.CheckOnClick = true;
            this.groupsCheckedListBoxControl.Location = new System.Drawing.Point(-1, 52);
            this.groupsCheckedListBoxControl.Name = "groupsCheckedListBoxControl";
            this.groupsCheckedListBoxControl.Size = new System.Drawing.Size(243, 250);
            this.groupsCheckedListBoxControl.TabIndex = 2;
            // 
            // PlayerGroupsFilterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupsCheckedListBoxControl);
            this.Controls.Add(this.permanentlyExcludedFromGroupsCheckEdit);
            this.Controls.Add(this.permanentlyIncludedInGroupsCheckEdit);
            this.Name = "PlayerGroupsFilterControl";
            this.Size = new System.Drawing.Size(242, 301);
            ((System.ComponentModel.ISupportInitialize)(this.permanentlyIncludedInGroupsCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.permanentlyExcludedFromGroupsCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupsCheckedListBoxControl)).EndInit();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.CheckEdit permanentlyIncludedInGroupsCheckEdit;
        private DevExpress.XtraEditors.CheckEdit permanentlyExcludedFromGroupsCheckEdit;
        private Com.Torsatra.ServiceManager.UIComponents.BaseUIC.CheckedListBoxWithSelectAllControl groupsCheckedListBoxControl;
    }
}
