/*
 * Edits a permission group's name and the access level of each permission. LoadPermissionsGroup
 * builds the tree from the group and the structure. The user picks levels from dropdowns filled
 * from each node's Levels. Save checks that the name is not blank and then hands control to the
 * caller's OnSave delegate, which calls SavePermissionsGroup, sets EnableEdit and finally calls
 * CloseAsync. A row whose direct parent is set to the disabled level is shown in gray and cannot
 * be edited. SavePermissionsGroup, EnableEdit and CloseAsync do their work through Invoke, so they
 * can be called from the request callbacks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.PermissionsControl.PermissionsGroup
{
    internal partial class EditPermissionsGroupForm : BaseForm
    {
        /// <summary>
        /// The level id that means "disabled". A parent row is compared against it to decide
        /// whether its children are grayed and locked.
        /// </summary>
        private readonly BLBaseGUID userPermissionsDisabled;

        /// <summary> Delegates manipulation with form controls and saving.
        ///           After return delegate must close form itself. </summary>
        public SimpleHandler OnSave;

        public EditPermissionsGroupForm(BLBaseGUID userPermissionsDisabled)
        {
            this.userPermissionsDisabled = userPermissionsDisabled;

            this.InitializeComponent();
        }

        public void LoadPermissionsGroup(BLPermissionsGroupEditable group, BLPermissionStructureNode structure)
        {
            this.PermissionsGroupName = group.Name;

            // Nodes are appended between BeginUpdate and EndUpdate, so the tree redraws once after
            // building rather than once per node. ExpandAll then shows every row.
            this.permissionsTreeList.BeginUpdate();
            // A null parent makes the structure root's row a top-level node.
            UserPermissionsHelper.CreatePermissionsTree(
                group, structure, this.permissionsTreeList, null, this.userPermissionsDisabled);
            this.permissionsTreeList.ExpandAll();
            this.permissionsTreeList.EndUpdate();
        }

        public void SavePermissionsGroup(BLPermissionsGroupEditable group)
        {
            // Invoke runs the copy on the thread that owns the controls, because the name box and
            // the tree cells are read here.
            this.Invoke(new MethodInvoker(() =>
            {
                group.Name = this.PermissionsGroupName;
                UserPermissionsHelper.SavePermissionsValues(group.Values, this.permissionsTreeList.Nodes);
            }));

        }

        private string PermissionsGroupName
        {
            get { return this.nameTE.Text; }
            set { this.nameTE.Text = value; }
        }

        public ValidityData PermissionsGroupNameMask
        {
            set { DevExpressControlHelper.SetTextEditMask(this.nameTE, value); }
        }

        public string SaveButtonText
        {
            set { this.saveButton.Text = value; }
        }

        /// <summary>
        /// Editing is refused for rows with no levels to choose from. It is also refused when the
        /// direct parent row currently holds the disabled level. Only the immediate parent is
        /// checked, not rows further up.
        /// </summary>
        private void permissionsTreeList_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            PermissionTreeNode treeNode = (PermissionTreeNode)((TreeList)sender).FocusedNode;
            if (treeNode.Levels == null || treeNode.Levels.Count == 0)
            {
                e.Cancel = true;
                return;
            }

            PermissionTreeNode parentNode = (PermissionTreeNode)treeNode.ParentNode;
            if (parentNode != null)
            {
                e.Cancel = this.userPermissionsDisabled.Equals(parentNode.GetCurrnetLevel());
            }
        }

        private void permissionsTreeList_ShownEditor(object sender, EventArgs e)
        {
            TreeList treeList = (TreeList)sender;
            // The editor is not a ComboBoxEdit on rows that show no dropdown, and nothing is
            // changed for those.
            DevExpress.XtraEditors.ComboBoxEdit editor = treeList.ActiveEditor as DevExpress.XtraEditors.ComboBoxEdit;
            if (editor == null)
            {
                return;
            }

            PermissionTreeNode treeNode = (PermissionTreeNode)treeList.FocusedNode;
            // The shared dropdown is cleared and refilled with the focused node's own levels, so
            // each row offers only its own choices.
            editor.Properties.Items.Clear();
            editor.Properties.Items.AddRange(treeNode.Levels);
        }

        /// <summary>
        /// Locks or unlocks the tree, the Save button and the name box together. The setter goes
        /// through Invoke so the request callbacks can call it.
        /// </summary>
        public bool EnableEdit
        {
            set
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.permissionsTreeList.Enabled = value;
                    this.saveButton.Enabled = value;
                    this.nameTE.Enabled = value;
                }));
            }
        }

        public void CloseAsync()
        {
            // The form is closed through Invoke, so a completion callback can call this method.
            this.Invoke(new MethodInvoker(this.Close));
        }

        private void EditPermissionsGroupForm_Load(object sender, EventArgs e)
        {
            // The size at load becomes the minimum, so the window can be enlarged but never shrunk
            // below its designed size.
            this.MinimumSize = new Size(this.Width, this.Height);
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            // A name made only of spaces counts as empty. For example, "   " trims to length 0, so
            // an error is shown and OnSave is never reached.
            if (this.PermissionsGroupName.Trim().Length == 0)
            {
                MessageHelper.ShowErrorMessage(Resources.NAME_CANT_BE_EMPTY);
                return;
            }
            // When no OnSave is assigned, Save does nothing after the name check passes.
            if (this.OnSave != null)
            {
                this.OnSave();
            }
        }

        private void permissionsTreeList_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            if (e.Node == null || e.Column == null)
            {
                return;
            }

            // Gray text follows the same rule as ShowingEditor, so every locked row looks
            // disabled. Top-level rows have no parent and are never grayed.
            PermissionTreeNode permissionNode = (PermissionTreeNode)e.Node.ParentNode;
            if (permissionNode != null && this.userPermissionsDisabled.Equals(permissionNode.GetCurrnetLevel()))
            {
                e.Appearance.ForeColor = SystemColors.GrayText;
            }
            else
            {
                // Color.Empty restores the default color. Without it, a row could stay gray after
                // its parent is moved off the disabled level.
                e.Appearance.ForeColor = Color.Empty;
            }
        }

        private void valueRepositoryItem_EditValueChanged(object sender, EventArgs e)
        {
            // The choice is committed as soon as it is picked, and the tree is redrawn. Children
            // of a row that was just set to disabled or re-enabled change color at once instead of
            // after focus leaves.
            this.permissionsTreeList.CloseEditor();
            this.permissionsTreeList.Refresh();
        }
    }
}
