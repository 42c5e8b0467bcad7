/*
 * A group box wrapping a checked list, both docked to fill the control. Read-only mode works by
 * toggling the Enabled state of each list item.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure.GUI {
    // Это список опций в группе с возможностью задать ReadOnly режим для него
    public class CheckListInGroup : XtraUserControl, IReadOnlyControl {
        private bool isReadOnly;

        private System.ComponentModel.IContainer components;
        private GroupControl groupControl;
        private CheckedListBoxControl checkedListBoxControl;

        public CheckListInGroup() {
            InitializeComponent();
        }

        public string GroupText {
            get {
                return groupControl.Text;
            }
            set {
                groupControl.Text = value;
            }
        }

        public CheckedListBoxControl CheckedListBoxControl {
            get {
                return checkedListBoxControl;
            }
        }

        public bool ReadOnly {
            get {
                return isReadOnly;
            }
            set {
                isReadOnly = value;
                UpdateReadOnly();
            }
        }

        /// <summary>
        /// The items are copied into a List so ForEach can be used. Only items present at this
        /// moment are changed, so callers must set ReadOnly again after adding items.
        /// </summary>
        private void UpdateReadOnly() {
            new List<DevExpress.XtraEditors.Controls.CheckedListBoxItem>(checkedListBoxControl.Items).ForEach(item => {
                item.Enabled = !isReadOnly;
            });
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// CheckOnClick lets one click toggle an item. Ascending sort orders the items by text, not
        /// by the order they were added.
        /// </summary>
        private void InitializeComponent() {
            groupControl = new GroupControl();
            checkedListBoxControl = new CheckedListBoxControl();
            ((System.ComponentModel.ISupportInitialize)groupControl).BeginInit();
            groupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)checkedListBoxControl).BeginInit();
            SuspendLayout();

            groupControl.Controls.Add(checkedListBoxControl);
            groupControl.Dock = DockStyle.Fill;
            groupControl.Location = new Point(0, 0);
            groupControl.Name = "groupControl";
            groupControl.Size = new Size(150, 150);
            groupControl.TabIndex = 0;
            groupControl.Text = "groupControl1";

            checkedListBoxControl.CheckOnClick = true;
            checkedListBoxControl.Dock = DockStyle.Fill;
            checkedListBoxControl.Location = new Point(2, 20);
            checkedListBoxControl.Name = "checkedListBoxControl";
            checkedListBoxControl.Size = new Size(146, 128);
            checkedListBoxControl.SortOrder = SortOrder.Ascending;
            checkedListBoxControl.TabIndex = 0;

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(groupControl);
            Name = "CheckListInGroup";
            ((System.ComponentModel.ISupportInitialize)groupControl).EndInit();
            groupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)checkedListBoxControl).EndInit();
            ResumeLayout(false);
        }
    }
}
