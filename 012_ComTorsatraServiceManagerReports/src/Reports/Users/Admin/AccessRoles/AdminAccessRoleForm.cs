/*
 * Provides a dialog for creating or editing an access role: its name, its group and the set of
 * permissions it holds. The bean loads data elsewhere and reports back through the two callbacks
 * the constructor registers, and each callback marshals onto the UI thread with Invoke. After a
 * successful load the form builds a map from each permission to the roles holding it. It fills the
 * left tree with this role's permissions and the right tree with all other known permissions. The
 * Assign and Delete links move a permission between the two trees and keep the assignedPermissions
 * list in step. Save writes name, group and list back into the bean's role config and calls
 * bean.Save, with the Copy and Save buttons disabled until loading succeeds and again while a save
 * is running.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.Common;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.AccessRoles
{
    internal class AdminAccessRoleForm : BaseForm
    {
        /// <summary>
        /// Source of the edited role config, the config of every role, the unassigned permissions,
        /// the operation type and the Save delegate; the form writes results back into it on save.
        /// </summary>
        private readonly AdminAccessRoleBean bean;

        /// <summary>
        /// Keyed by permission name; each value maps role GUID to role name for every role holding
        /// that permission, or is null for names taken from bean.UnassignedPermissions. Stays null
        /// until a successful load, and the tooltip, filter and link handlers index it directly.
        /// </summary>
        private IDictionary<string, IDictionary<BLBaseGUID, string>> rolesDictionary;
        /// <summary>
        /// Working copy of this role's permissions, edited by the link handlers and the copy
        /// button; on save this same list object becomes the config's Permissions.
        /// </summary>
        private List<string> assignedPermissions;
        /// <summary>
        /// Data source of the group lookup; new groups typed by the user are appended to this same
        /// list.
        /// </summary>
        private ICollection<RoleGroup> roleGroups;

        /// <summary>
        /// Chains to the private constructor so all controls exist before the bean's callbacks are
        /// hooked; those callbacks may arrive from another thread, which is why both use Invoke.
        /// </summary>
        public AdminAccessRoleForm(AdminAccessRoleBean bean) : this()
        {
            this.bean = bean;
            this.bean.UpdateGUIAfterLoading = UpdateGUIAfterLoading;
            this.bean.UpdateGUIAfterSaving = UpdateGUIAfterSaving;
        }

        /// <summary>
        /// Builds the designer layout, applies the name mask and the required rule, and binds the
        /// group lookup. Saving starts disabled so nothing can be saved before the bean has loaded.
        /// </summary>
        private AdminAccessRoleForm()
        {
            InitializeComponent();

            DevExpressControlHelper.IncludeBarManager(this);

            DevExpressControlHelper.SetTextEditMask(roleTextEdit, LocalValidityMasks.CharsFrom3To256);
            DevExpressControlHelper.ConfigureDefaultToolTip(toolTipController);

            groupLookUpEdit.Properties.MaxLength = 256;

            dxValidationProvider.SetValidationRule(roleTextEdit, new RequiredValidationRule());

            // The column field name and the Value/Display members all use GROUP, which must match
            // the RoleGroup.Group property for binding to work.
            groupLookUpEdit.Properties.Columns.Add(new LookUpColumnInfo(GROUP, string.Empty, 0, DevExpress.Utils.FormatType.None, string.Empty, true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending));
            groupLookUpEdit.Properties.ValueMember = GROUP;
            groupLookUpEdit.Properties.DisplayMember = GROUP;

            EnableSaving(false);
        }

        private string Role
        {
            get { return (string)roleTextEdit.EditValue; }
            set { roleTextEdit.EditValue = value; }
        }

        private string Group
        {
            get { return (string)groupLookUpEdit.EditValue; }
            set { groupLookUpEdit.EditValue = value; }
        }

        /// <summary>
        /// Indexes follow the order set in InitializeComponent: 0 is inserted from Resources.info,
        /// and 1 and 2 come from the resource stream. The three images mark a permission held by
        /// another role, by no role, or by this role.
        /// </summary>
        private Image AssignedPermissionImage
        {
            get { return imageCollection.Images[0]; }
        }

        private Image UnassignedPermissionImage
        {
            get { return imageCollection.Images[1]; }
        }

        private Image AssignedPermissionThisRoleImage
        {
            get { return imageCollection.Images[2]; }
        }

        /// <summary>
        /// Copy and Save are always toggled together, because both need loaded data.
        /// </summary>
        private void EnableSaving(bool enabled)
        {
            copySimpleButton.Enabled = enabled;
            saveSimpleButton.Enabled = enabled;
        }

        /// <summary>
        /// Appends a row to the left tree; the values follow its column order: image, permission
        /// name, link text.
        /// </summary>
        private void AddAssignedPermission(string permission)
        {
            var value = new object[] {
                    AssignedPermissionThisRoleImage,
                    permission,
                    DELETE
                };
            assignedPermissionsTreeList.AppendNode(value, null);
        }

        /// <summary>
        /// Rebuilds the left tree from scratch inside BeginUpdate/EndUpdate, so the whole refill
        /// causes one redraw.
        /// </summary>
        private void AddAssignedPermissions(ICollection<string> permissions)
        {
            assignedPermissionsTreeList.BeginUpdate();
            assignedPermissionsTreeList.ClearNodes();
            foreach (string permission in permissions)
            {
                AddAssignedPermission(permission);
            }
            assignedPermissionsTreeList.EndUpdate();
        }

        /// <summary>
        /// Makes the right tree raise FilterNode for its nodes, re-applying the text filter and the
        /// hide-assigned option.
        /// </summary>
        private void FilterPermissions()
        {
            permissionsTreeList.FilterNodes();
        }

        /// <summary>
        /// Runs on load completion. On failure it only keeps saving disabled. On success it fills
        /// the name, group list, permission map and both trees, in that order.
        /// </summary>
        private void UpdateGUIAfterLoading(bool isLoaded)
        {
            Invoke((MethodInvoker)(() =>
            {
                if (isLoaded)
                {
                    BLAdminAccessRoleConfig roleConfig = bean.AdminAccessRoleConfig;
                    Role = roleConfig.Name;

                    ICollection<BLAdminAccessRoleConfig> roleConfigs = bean.AdminPermissionsConfig.Roles;

                    // Seeded with an empty-string key for RoleGroup(null), so the lookup offers a
                    // no-group entry; roles with a null group fold into it through ??. Example:
                    // groups null, "A", "A", "B" give three entries: null, "A", "B".
                    IDictionary<string, RoleGroup> roleGroupsDictionary = new Dictionary<string, RoleGroup> { { string.Empty, new RoleGroup(null) } };
                    foreach (var roleConf in roleConfigs)
                    {
                        string group = roleConf.Group ?? string.Empty;
                        if (!roleGroupsDictionary.ContainsKey(group))
                        {
                            roleGroupsDictionary.Add(group, new RoleGroup(group));
                        }
                    }
                    roleGroups = new List<RoleGroup>(roleGroupsDictionary.Values);
                    groupLookUpEdit.Properties.DataSource = roleGroups;
                    // Set after DataSource so the value can be matched against the list's items.
                    Group = roleConfig.Group;

                    // create a map of roles with each permission
                    rolesDictionary = new Dictionary<string, IDictionary<BLBaseGUID, string>>();
                    // Example: role R1 (guid g1) holding P1 and P2 and role R2 (g2) holding P2
                    // give P1 → {g1:R1} and P2 → {g1:R1, g2:R2}.
                    foreach (var roleConf in roleConfigs)
                    {
                        foreach (string permission in roleConf.Permissions)
                        {
                            IDictionary<BLBaseGUID, string> roles;
                            if (rolesDictionary.ContainsKey(permission))
                            {
                                roles = rolesDictionary[permission];
                            }
                            else
                            {
                                roles = new Dictionary<BLBaseGUID, string>();
                                rolesDictionary.Add(permission, roles);
                            }
                            roles.Add(roleConf.Guid, roleConf.Name);
                        }
                    }

                    // pick up permissions with no roles
                    foreach (string unassignedPermission in bean.UnassignedPermissions)
                    {
                        // A null value marks a permission with no role; later code tests it with
                        // CollectionUtils.IsEmpty rather than comparing to null.
                        rolesDictionary.Add(unassignedPermission, null);
                    }

                    // now populate the list of permissions for this role and all permissions in general
                    assignedPermissions = new List<string>(roleConfig.Permissions);
                    AddAssignedPermissions(assignedPermissions);

                    permissionsTreeList.BeginUpdate();
                    // The right tree gets every known permission not already on this role, grey
                    // when no role holds it and the other image when some role does.
                    foreach (string permission in rolesDictionary.Keys)
                    {
                        if (!assignedPermissions.Contains(permission))
                        {
                            Image image = CollectionUtils.IsEmpty(rolesDictionary[permission]) ? UnassignedPermissionImage : AssignedPermissionImage;
                            AddAssignedPermission(image, permission);
                        }
                    }
                    permissionsTreeList.EndUpdate();

                    EnableSaving(true);
                }
                else
                {
                    EnableSaving(false);
                }
            }));
        }

        /// <summary>
        /// The flag reports the save result: success closes the dialog, failure re-enables the
        /// buttons so the user can retry.
        /// </summary>
        private void UpdateGUIAfterSaving(bool isLoaded)
        {
            Invoke((MethodInvoker)(() =>
            {
                if (isLoaded)
                {
                    Close();
                }
                else
                {
                    EnableSaving(true);
                }
            }));
        }

        /// <summary>
        /// Titles the form by operation type; other types keep the designer's text. The size at
        /// load becomes the minimum, so the layout cannot shrink below it.
        /// </summary>
        private void RoleForm_Load(object sender, EventArgs e)
        {
            switch (bean.OperationType)
            {
                case OperationType.Create:
                    Text = Resources.CREATE_NEW_ROLE;
                    break;
                case OperationType.Edit:
                    Text = Resources.EDIT_ROLE;
                    break;
            }

            // set min size for this form
            MinimumSize = new Size(Width, Height);
        }

        /// <summary>
        /// Re-validates as soon as focus leaves the name field, so the required-field error appears
        /// without waiting for Save.
        /// </summary>
        private void roleTextEdit_Validated(object sender, EventArgs e)
        {
            dxValidationProvider.Validate((Control)sender);
        }

        /// <summary>
        /// Text typed into the lookup that matches no entry becomes a new RoleGroup in roleGroups,
        /// which is the lookup's own DataSource. Setting Handled accepts the value.
        /// </summary>
        private void groupLookUpEdit_ProcessNewValue(object sender, ProcessNewValueEventArgs e)
        {
            RoleGroup roleGroup = new RoleGroup(e.DisplayValue.ToString());
            roleGroups.Add(roleGroup);
            e.Handled = true;
        }

        /// <summary>
        /// True only when at least one role other than the current one holds the permission. With
        /// the map above and g1 as the current role, P2 gives true because of g2, and P1 gives
        /// false.
        /// </summary>
        private bool IsAssignedPermission(string permission)
        {
            // Need to distinguish between "not assigned" and "assigned to this role only" when the permission 
            // can be both unassigned and assigned to the current role.
            if (CollectionUtils.IsEmpty(rolesDictionary[permission]))
            {
                return false;
            }

            BLBaseGUID guid = bean.AdminAccessRoleConfig.Guid;
            foreach (var entry in rolesDictionary[permission])
            {
                if (!entry.Key.Equals(guid))
                {
                    // assigned to another role
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Right-tree counterpart of the left-tree overload; the caller chooses the image, and the
        /// link text is ASSIGN.
        /// </summary>
        private void AddAssignedPermission(Image image, string permission)
        {
            var value = new object[] {
                        image,
                        permission,
                        ASSIGN
                    };
            permissionsTreeList.AppendNode(value, null);
        }

        /// <summary>
        /// Uses the focused node as the clicked row. The permission returns to the right tree with
        /// an image recomputed from the other roles. FilterPermissions runs last, so the new row
        /// obeys the current text filter and hide-assigned option.
        /// </summary>
        private void deletePermissionRepositoryItemHyperLinkEdit_OpenLink(object sender, OpenLinkEventArgs e)
        {
            e.Handled = true;

            TreeListNode node = assignedPermissionsTreeList.FocusedNode;
            string permission = (string)node[rolePermissionsTreeListColumn];
            assignedPermissions.Remove(permission);
            assignedPermissionsTreeList.DeleteNode(node);

            Image permissionImage = IsAssignedPermission(permission) ? AssignedPermissionImage : UnassignedPermissionImage;
            AddAssignedPermission(permissionImage, permission);

            FilterPermissions();
        }

        /// <summary>
        /// Also wired to the hide-assigned check box. After filtering it scrolls the tree back to
        /// its first node.
        /// </summary>
        private void permissionTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            FilterPermissions();

            TreeListNode node = permissionsTreeList.MoveFirst();
            permissionsTreeList.MakeNodeVisible(node);
        }

        /// <summary>
        /// Mirror of the delete handler: the permission is added to the list, its right-tree row is
        /// removed, a left row is appended, and the filter is re-applied.
        /// </summary>
        private void assignPermissionRepositoryItemHyperLinkEdit_OpenLink(object sender, OpenLinkEventArgs e)
        {
            e.Handled = true;

            string permission = (string)permissionsTreeList.FocusedNode[allPermissionsTreeListColumn];
            assignedPermissions.Add(permission);
            permissionsTreeList.DeleteNode(permissionsTreeList.FocusedNode);
            AddAssignedPermission(permission);

            FilterPermissions();
        }

        /// <summary>
        /// Merges rather than replaces: only permissions the role lacks are added. Example: list
        /// {P1} and selected role {P1, P3} give {P1, P3}, and P3's row leaves the right tree. The
        /// loop breaks right after DeleteNode because it changes the collection being enumerated.
        /// The left tree is then rebuilt once.
        /// </summary>
        private void copySimpleButton_Click(object sender, EventArgs e)
        {
            CopyPermissionsForm form = new CopyPermissionsForm(bean.AdminPermissionsConfig.Roles);
            if (form.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            foreach (string permission in form.SelectedRole.Permissions)
            {
                if (!assignedPermissions.Contains(permission))
                {
                    assignedPermissions.Add(permission);
                    foreach (TreeListNode node in permissionsTreeList.Nodes)
                    {
                        if ((string)node[allPermissionsTreeListColumn] == permission)
                        {
                            permissionsTreeList.DeleteNode(node);
                            break;
                        }
                    }
                }
            }
            AddAssignedPermissions(assignedPermissions);
        }

        /// <summary>
        /// Case-insensitive substring match on the name: filter "rep" keeps "Reports.View". When
        /// hide-assigned is checked, permissions held by another role are hidden as well. Handled
        /// tells the tree to use this visibility.
        /// </summary>
        private void permissionsTreeList_FilterNode(object sender, FilterNodeEventArgs e)
        {
            string permission = (string)e.Node[allPermissionsTreeListColumn];
            bool passFilter = true;

            string filterValue = (string)permissionTextEdit.EditValue;
            if (!string.IsNullOrEmpty(filterValue))
            {
                passFilter = permission.ToLower().Contains(filterValue.ToLower());
            }

            if (hideAssignedCheckEdit.Checked)
            {
                passFilter = passFilter && !IsAssignedPermission(permission);
            }

            e.Node.Visible = passFilter;
            e.Handled = true;
        }

        /// <summary>
        /// Lists other roles holding the permission, each quoted on its own line. Example: P2 with
        /// current role R1 and other role R2 gives "Assigned to 'R2'" in the right tree, and
        /// "Assigned to this role,\n'R2'" if P2 is on this role.
        /// </summary>
        private string CreateTooltip(string permission)
        {
            ICollection<string> roles;
            if (CollectionUtils.IsEmpty(rolesDictionary[permission]))
            {
                roles = null;
            }
            else
            {
                roles = new List<string>();
                var currentRoleGuid = bean.AdminAccessRoleConfig.Guid;
                foreach (var entry in rolesDictionary[permission])
                {
                    if (!entry.Key.Equals(currentRoleGuid))
                    {
                        roles.Add($"'{entry.Value}'");
                    }
                }
            }

            if (assignedPermissions.Contains(permission))
            {
                // this permission is assigned to this role
                if (!CollectionUtils.IsEmpty(roles))
                {
                    return $"Assigned to this role,\n{StringUtils.GetSeparatedString(roles, "\n")}";
                }
                return "Assigned to this role";
            }

            // this permission is not assigned to this role
            if (CollectionUtils.IsEmpty(roles))
            {
                return "Unassigned";
            }
            return $"Assigned to {StringUtils.GetSeparatedString(roles, "\n")}";
        }

        /// <summary>
        /// Shared by both trees. A tooltip appears only over a cell of the image column; the
        /// permission name is read from the same row through that tree's own column pair.
        /// </summary>
        private void toolTipController_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            TreeList treeList;
            TreeListColumn rolesColumn, permissionsColumn;
            Control control = e.SelectedControl;
            if (control == assignedPermissionsTreeList)
            {
                treeList = assignedPermissionsTreeList;
                rolesColumn = assignedPermissionsToRoleTreeListColumn;
                permissionsColumn = rolePermissionsTreeListColumn;
            }
            else if (control == permissionsTreeList)
            {
                treeList = permissionsTreeList;
                rolesColumn = assignedPermissionsTreeListColumn;
                permissionsColumn = allPermissionsTreeListColumn;
            }
            else
            {
                return;
            }

            TreeListHitInfo hitInfo = treeList.CalcHitInfo(e.ControlMousePosition);
            if (hitInfo.HitInfoType != HitInfoType.Cell || hitInfo.Column != rolesColumn)
            {
                return;
            }

            var node = hitInfo.Node;
            string permission = (string)node[permissionsColumn];
            string text = CreateTooltip(permission);

            var toolTipInfo = new TreeListCellToolTipInfo(node, hitInfo.Column, null);
            e.Info = new DevExpress.Utils.ToolTipControlInfo(toolTipInfo, text);
        }

        /// <summary>
        /// Nothing happens if validation fails. Otherwise the buttons stay disabled until
        /// UpdateGUIAfterSaving reports back, or for good if no Save delegate is set.
        /// </summary>
        private void saveSimpleButton_Click(object sender, EventArgs e)
        {
            if (!dxValidationProvider.Validate())
            {
                return;
            }

            bean.AdminAccessRoleConfig.Name = Role;
            bean.AdminAccessRoleConfig.Group = Group;
            bean.AdminAccessRoleConfig.Permissions = assignedPermissions;

            EnableSaving(false);

            if (bean.Save != null)
            {
                bean.Save();
            }
        }

        private void cancelSimpleButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Disposing components also disposes the tooltip controller, validation provider and image
        /// collection created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The event subscriptions made here are the only thing connecting the
        /// handlers above to the controls, and the image order it sets is what the image
        /// properties' indexes rely on.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdminAccessRoleForm));
            roleLabelControl = new LabelControl();
            roleTextEdit = new TextEdit();
            groupLabelControl = new LabelControl();
            groupLookUpEdit = new LookUpEdit();
            assignedPermissionsGroupControl = new GroupControl();
            assignedPermissionsTreeList = new TreeList();
            assignedPermissionsToRoleTreeListColumn = new TreeListColumn();
            assignedPermissionsToRoleRepositoryItemPictureEdit = new RepositoryItemPictureEdit();
            rolePermissionsTreeListColumn = new TreeListColumn();
            deleteTreeListColumn = new TreeListColumn();
            deletePermissionRepositoryItemHyperLinkEdit = new RepositoryItemHyperLinkEdit();
            toolTipController = new DevExpress.Utils.ToolTipController(components);
            permissionsGroupControl = new GroupControl();
            permissionsTreeList = new TreeList();
            assignedPermissionsTreeListColumn = new TreeListColumn();
            assignedPermissionsRepositoryItemPictureEdit = new RepositoryItemPictureEdit();
            allPermissionsTreeListColumn = new TreeListColumn();
            assignPermissionTreeListColumn = new TreeListColumn();
            assignPermissionRepositoryItemHyperLinkEdit = new RepositoryItemHyperLinkEdit();
            hideAssignedCheckEdit = new CheckEdit();
            permissionTextEdit = new TextEdit();
            cancelSimpleButton = new SimpleButton();
            saveSimpleButton = new SimpleButton();
            copySimpleButton = new SimpleButton();
            dxValidationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(components);
            imageCollection = new DevExpress.Utils.ImageCollection(components);
            tableLayoutPanel = new TableLayoutPanel();
            assignedPermissionsPanelControl = new PanelControl();
            ((System.ComponentModel.ISupportInitialize)roleTextEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupLookUpEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)assignedPermissionsGroupControl).BeginInit();
            assignedPermissionsGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)assignedPermissionsTreeList).BeginInit();
            ((System.ComponentModel.ISupportInitialize)assignedPermissionsToRoleRepositoryItemPictureEdit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)deletePermissionRepositoryItemHyperLinkEdit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)permissionsGroupControl).BeginInit();
            permissionsGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)permissionsTreeList).BeginInit();
            ((System.ComponentModel.ISupportInitialize)assignedPermissionsRepositoryItemPictureEdit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)assignPermissionRepositoryItemHyperLinkEdit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)hideAssignedCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)permissionTextEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dxValidationProvider).BeginInit();
            ((System.ComponentModel.ISupportInitialize)imageCollection).BeginInit();
            tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)assignedPermissionsPanelControl).BeginInit();
            assignedPermissionsPanelControl.SuspendLayout();
            SuspendLayout();
            // 
            // roleLabelControl
            // 
            roleLabelControl.Location = new Point(0, 1);
            roleLabelControl.Name = "roleLabelControl";
            roleLabelControl.Size = new Size(25, 13);
            roleLabelControl.TabIndex = 0;
            roleLabelControl.Text = "Role:";
            // 
            // roleTextEdit
            // 
            roleTextEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            roleTextEdit.Location = new Point(42, 0);
            roleTextEdit.Name = "roleTextEdit";
            roleTextEdit.Size = new Size(257, 20);
            roleTextEdit.TabIndex = 1;
            roleTextEdit.Validated += new EventHandler(roleTextEdit_Validated);
            // 
            // groupLabelControl
            // 
            groupLabelControl.Location = new Point(0, 28);
            groupLabelControl.Name = "groupLabelControl";
            groupLabelControl.Size = new Size(33, 13);
            groupLabelControl.TabIndex = 2;
            groupLabelControl.Text = "Group:";
            // 
            // groupLookUpEdit
            // 
            groupLookUpEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            groupLookUpEdit.Location = new Point(42, 27);
            groupLookUpEdit.Name = "groupLookUpEdit";
            groupLookUpEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            groupLookUpEdit.Properties.NullText = "";
            groupLookUpEdit.Properties.ShowFooter = false;
            groupLookUpEdit.Properties.ShowHeader = false;
            groupLookUpEdit.Properties.TextEditStyle = TextEditStyles.Standard;
            groupLookUpEdit.Size = new Size(257, 20);
            groupLookUpEdit.TabIndex = 3;
            groupLookUpEdit.ProcessNewValue += new ProcessNewValueEventHandler(groupLookUpEdit_ProcessNewValue);
            // 
            // assignedPermissionsGroupControl
            // 
            assignedPermissionsGroupControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            assignedPermissionsGroupControl.Controls.Add(assignedPermissionsTreeList);
            assignedPermissionsGroupControl.Location = new Point(2, 54);
            assignedPermissionsGroupControl.Name = "assignedPermissionsGroupControl";
            assignedPermissionsGroupControl.Size = new Size(299, 316);
            assignedPermissionsGroupControl.TabIndex = 4;
            assignedPermissionsGroupControl.Text = "Permissions assigned to this role";
            // 
            // assignedPermissionsTreeList
            // 
            assignedPermissionsTreeList.Appearance.Empty.BackColor = Color.Transparent;
            assignedPermissionsTreeList.Appearance.Empty.Options.UseBackColor = true;
            assignedPermissionsTreeList.Appearance.FocusedCell.BackColor = Color.Transparent;
            assignedPermissionsTreeList.Appearance.FocusedCell.Options.UseBackColor = true;
            assignedPermissionsTreeList.Appearance.FocusedRow.BackColor = Color.Transparent;
            assignedPermissionsTreeList.Appearance.FocusedRow.Options.UseBackColor = true;
            assignedPermissionsTreeList.Appearance.HeaderPanel.BackColor = Color.Transparent;
            assignedPermissionsTreeList.Appearance.HeaderPanel.Options.UseBackColor = true;
            assignedPermissionsTreeList.Appearance.Row.BackColor = Color.Transparent;
            assignedPermissionsTreeList.Appearance.Row.Options.UseBackColor = true;
            assignedPermissionsTreeList.Appearance.SelectedRow.BackColor = Color.Transparent;
            assignedPermissionsTreeList.Appearance.SelectedRow.Options.UseBackColor = true;
            assignedPermissionsTreeList.BorderStyle = BorderStyles.NoBorder;
            assignedPermissionsTreeList.Columns.AddRange(new TreeListColumn[] {
                assignedPermissionsToRoleTreeListColumn,
                rolePermissionsTreeListColumn,
                deleteTreeListColumn});
            assignedPermissionsTreeList.Cursor = Cursors.Default;
            assignedPermissionsTreeList.Dock = DockStyle.Fill;
            assignedPermissionsTreeList.Location = new Point(2, 20);
            assignedPermissionsTreeList.Name = "assignedPermissionsTreeList";
            assignedPermissionsTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            assignedPermissionsTreeList.OptionsSelection.EnableAppearanceFocusedRow = false;
            assignedPermissionsTreeList.OptionsView.FocusRectStyle = DrawFocusRectStyle.None;
            assignedPermissionsTreeList.OptionsView.ShowColumns = false;
            assignedPermissionsTreeList.OptionsView.ShowHorzLines = false;
            assignedPermissionsTreeList.OptionsView.ShowIndicator = false;
            assignedPermissionsTreeList.OptionsView.ShowRoot = false;
            assignedPermissionsTreeList.OptionsView.ShowVertLines = false;
            assignedPermissionsTreeList.RepositoryItems.AddRange(new RepositoryItem[] {
                assignedPermissionsToRoleRepositoryItemPictureEdit,
                deletePermissionRepositoryItemHyperLinkEdit});
            assignedPermissionsTreeList.Size = new Size(295, 294);
            assignedPermissionsTreeList.TabIndex = 0;
            assignedPermissionsTreeList.ToolTipController = toolTipController;
            assignedPermissionsTreeList.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
            // 
            // assignedPermissionsToRoleTreeListColumn
            // 
            assignedPermissionsToRoleTreeListColumn.Caption = "assignedPermissionsToRoleTreeListColumn";
            assignedPermissionsToRoleTreeListColumn.ColumnEdit = assignedPermissionsToRoleRepositoryItemPictureEdit;
            assignedPermissionsToRoleTreeListColumn.FieldName = "assignedPermissionsToRoleTreeListColumn";
            assignedPermissionsToRoleTreeListColumn.Name = "assignedPermissionsToRoleTreeListColumn";
            assignedPermissionsToRoleTreeListColumn.OptionsColumn.AllowEdit = false;
            assignedPermissionsToRoleTreeListColumn.OptionsColumn.FixedWidth = true;
            assignedPermissionsToRoleTreeListColumn.OptionsColumn.ReadOnly = true;
            assignedPermissionsToRoleTreeListColumn.Visible = true;
            assignedPermissionsToRoleTreeListColumn.VisibleIndex = 0;
            assignedPermissionsToRoleTreeListColumn.Width = 24;
            // 
            // assignedPermissionsToRoleRepositoryItemPictureEdit
            // 
            assignedPermissionsToRoleRepositoryItemPictureEdit.Name = "assignedPermissionsToRoleRepositoryItemPictureEdit";
            // 
            // rolePermissionsTreeListColumn
            // 
            rolePermissionsTreeListColumn.Caption = "rolePermissionsTreeListColumn";
            rolePermissionsTreeListColumn.FieldName = "rolePermissionsTreeListColumn";
            rolePermissionsTreeListColumn.Name = "rolePermissionsTreeListColumn";
            rolePermissionsTreeListColumn.OptionsColumn.AllowEdit = false;
            rolePermissionsTreeListColumn.OptionsColumn.ReadOnly = true;
            rolePermissionsTreeListColumn.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            rolePermissionsTreeListColumn.Visible = true;
            rolePermissionsTreeListColumn.VisibleIndex = 1;
            rolePermissionsTreeListColumn.Width = 214;
            // 
            // deleteTreeListColumn
            // 
            deleteTreeListColumn.Caption = "deleteTreeListColumn";
            deleteTreeListColumn.ColumnEdit = deletePermissionRepositoryItemHyperLinkEdit;
            deleteTreeListColumn.FieldName = "deleteTreeListColumn";
            deleteTreeListColumn.Name = "deleteTreeListColumn";
            deleteTreeListColumn.OptionsColumn.FixedWidth = true;
            deleteTreeListColumn.Visible = true;
            deleteTreeListColumn.VisibleIndex = 2;
            deleteTreeListColumn.Width = 55;
            // 
            // deletePermissionRepositoryItemHyperLinkEdit
            // 
            deletePermissionRepositoryItemHyperLinkEdit.Appearance.BackColor = Color.Transparent;
            deletePermissionRepositoryItemHyperLinkEdit.Appearance.Options.UseBackColor = true;
            deletePermissionRepositoryItemHyperLinkEdit.AutoHeight = false;
            deletePermissionRepositoryItemHyperLinkEdit.BorderStyle = BorderStyles.NoBorder;
            deletePermissionRepositoryItemHyperLinkEdit.Name = "deletePermissionRepositoryItemHyperLinkEdit";
            deletePermissionRepositoryItemHyperLinkEdit.SingleClick = true;
            deletePermissionRepositoryItemHyperLinkEdit.OpenLink += new OpenLinkEventHandler(deletePermissionRepositoryItemHyperLinkEdit_OpenLink);
            // 
            // toolTipController
            // 
            toolTipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(toolTipController_GetActiveObjectInfo);
            // 
            // permissionsGroupControl
            // 
            permissionsGroupControl.Controls.Add(permissionsTreeList);
            permissionsGroupControl.Controls.Add(hideAssignedCheckEdit);
            permissionsGroupControl.Controls.Add(permissionTextEdit);
            permissionsGroupControl.Dock = DockStyle.Fill;
            permissionsGroupControl.Location = new Point(308, 0);
            permissionsGroupControl.Margin = new Padding(3, 0, 0, 0);
            permissionsGroupControl.Name = "permissionsGroupControl";
            permissionsGroupControl.Size = new Size(377, 371);
            permissionsGroupControl.TabIndex = 1;
            permissionsGroupControl.Text = "Permissions list";
            // 
            // permissionsTreeList
            // 
            permissionsTreeList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            permissionsTreeList.Appearance.Empty.BackColor = Color.Transparent;
            permissionsTreeList.Appearance.Empty.Options.UseBackColor = true;
            permissionsTreeList.Appearance.FocusedCell.BackColor = Color.Transparent;
            permissionsTreeList.Appearance.FocusedCell.Options.UseBackColor = true;
            permissionsTreeList.Appearance.FocusedRow.BackColor = Color.Transparent;
            permissionsTreeList.Appearance.FocusedRow.Options.UseBackColor = true;
            permissionsTreeList.Appearance.HeaderPanel.BackColor = Color.Transparent;
            permissionsTreeList.Appearance.HeaderPanel.Options.UseBackColor = true;
            permissionsTreeList.Appearance.Row.BackColor = Color.Transparent;
            permissionsTreeList.Appearance.Row.Options.UseBackColor = true;
            permissionsTreeList.Appearance.SelectedRow.BackColor = Color.Transparent;
            permissionsTreeList.Appearance.SelectedRow.Options.UseBackColor = true;
            permissionsTreeList.BorderStyle = BorderStyles.NoBorder;
            permissionsTreeList.Columns.AddRange(new TreeListColumn[] {
                assignedPermissionsTreeListColumn,
                allPermissionsTreeListColumn,
                assignPermissionTreeListColumn});
            permissionsTreeList.Cursor = Cursors.Default;
            permissionsTreeList.Location = new Point(2, 54);
            permissionsTreeList.Name = "permissionsTreeList";
            permissionsTreeList.OptionsBehavior.EnableFiltering = true;
            permissionsTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            permissionsTreeList.OptionsSelection.EnableAppearanceFocusedRow = false;
            permissionsTreeList.OptionsView.FocusRectStyle = DrawFocusRectStyle.None;
            permissionsTreeList.OptionsView.ShowColumns = false;
            permissionsTreeList.OptionsView.ShowHorzLines = false;
            permissionsTreeList.OptionsView.ShowIndicator = false;
            permissionsTreeList.OptionsView.ShowRoot = false;
            permissionsTreeList.OptionsView.ShowVertLines = false;
            permissionsTreeList.RepositoryItems.AddRange(new RepositoryItem[] {
                assignedPermissionsRepositoryItemPictureEdit,
                assignPermissionRepositoryItemHyperLinkEdit});
            permissionsTreeList.Size = new Size(373, 314);
            permissionsTreeList.TabIndex = 2;
            permissionsTreeList.ToolTipController = toolTipController;
            permissionsTreeList.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
            permissionsTreeList.FilterNode += new FilterNodeEventHandler(permissionsTreeList_FilterNode);
            // 
            // assignedPermissionsTreeListColumn
            // 
            assignedPermissionsTreeListColumn.Caption = "assignedPermissionsTreeListColumn";
            assignedPermissionsTreeListColumn.ColumnEdit = assignedPermissionsRepositoryItemPictureEdit;
            assignedPermissionsTreeListColumn.FieldName = "assignedPermissionsTreeListColumn";
            assignedPermissionsTreeListColumn.Name = "assignedPermissionsTreeListColumn";
            assignedPermissionsTreeListColumn.OptionsColumn.AllowEdit = false;
            assignedPermissionsTreeListColumn.OptionsColumn.FixedWidth = true;
            assignedPermissionsTreeListColumn.OptionsColumn.ReadOnly = true;
            assignedPermissionsTreeListColumn.Visible = true;
            assignedPermissionsTreeListColumn.VisibleIndex = 0;
            assignedPermissionsTreeListColumn.Width = 24;
            // 
            // assignedPermissionsRepositoryItemPictureEdit
            // 
            assignedPermissionsRepositoryItemPictureEdit.Name = "assignedPermissionsRepositoryItemPictureEdit";
            // 
            // allPermissionsTreeListColumn
            // 
            allPermissionsTreeListColumn.Caption = "allPermissionsTreeListColumn";
            allPermissionsTreeListColumn.FieldName = "allPermissionsTreeListColumn";
            allPermissionsTreeListColumn.Name = "allPermissionsTreeListColumn";
            allPermissionsTreeListColumn.OptionsColumn.AllowEdit = false;
            allPermissionsTreeListColumn.OptionsColumn.ReadOnly = true;
            allPermissionsTreeListColumn.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            allPermissionsTreeListColumn.Visible = true;
            allPermissionsTreeListColumn.VisibleIndex = 1;
            allPermissionsTreeListColumn.Width = 214;
            // 
            // assignPermissionTreeListColumn
            // 
            assignPermissionTreeListColumn.Caption = "assignPermissionTreeListColumn";
            assignPermissionTreeListColumn.ColumnEdit = assignPermissionRepositoryItemHyperLinkEdit;
            assignPermissionTreeListColumn.FieldName = "assignPermissionTreeListColumn";
            assignPermissionTreeListColumn.Name = "assignPermissionTreeListColumn";
            assignPermissionTreeListColumn.OptionsColumn.FixedWidth = true;
            assignPermissionTreeListColumn.Visible = true;
            assignPermissionTreeListColumn.VisibleIndex = 2;
            assignPermissionTreeListColumn.Width = 55;
            // 
            // assignPermissionRepositoryItemHyperLinkEdit
            // 
            assignPermissionRepositoryItemHyperLinkEdit.Appearance.BackColor = Color.Transparent;
            assignPermissionRepositoryItemHyperLinkEdit.Appearance.Options.UseBackColor = true;
            assignPermissionRepositoryItemHyperLinkEdit.AutoHeight = false;
            assignPermissionRepositoryItemHyperLinkEdit.BorderStyle = BorderStyles.NoBorder;
            assignPermissionRepositoryItemHyperLinkEdit.Name = "assignPermissionRepositoryItemHyperLinkEdit";
            assignPermissionRepositoryItemHyperLinkEdit.SingleClick = true;
            assignPermissionRepositoryItemHyperLinkEdit.OpenLink += new OpenLinkEventHandler(assignPermissionRepositoryItemHyperLinkEdit_OpenLink);
            // 
            // hideAssignedCheckEdit
            // 
            hideAssignedCheckEdit.Location = new Point(263, 27);
            hideAssignedCheckEdit.Name = "hideAssignedCheckEdit";
            hideAssignedCheckEdit.Properties.Caption = "Hide assigned";
            hideAssignedCheckEdit.Size = new Size(91, 19);
            hideAssignedCheckEdit.TabIndex = 1;
            hideAssignedCheckEdit.EditValueChanged += new EventHandler(permissionTextEdit_EditValueChanged);
            // 
            // permissionTextEdit
            // 
            permissionTextEdit.Location = new Point(6, 27);
            permissionTextEdit.Name = "permissionTextEdit";
            permissionTextEdit.Size = new Size(251, 20);
            permissionTextEdit.TabIndex = 0;
            permissionTextEdit.EditValueChanged += new EventHandler(permissionTextEdit_EditValueChanged);
            // 
            // cancelSimpleButton
            // 
            cancelSimpleButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cancelSimpleButton.Location = new Point(622, 390);
            cancelSimpleButton.Name = "cancelSimpleButton";
            cancelSimpleButton.Size = new Size(75, 23);
            cancelSimpleButton.TabIndex = 2;
            cancelSimpleButton.Text = "Cancel";
            cancelSimpleButton.Click += new EventHandler(cancelSimpleButton_Click);
            // 
            // saveSimpleButton
            // 
            saveSimpleButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            saveSimpleButton.Location = new Point(541, 390);
            saveSimpleButton.Name = "saveSimpleButton";
            saveSimpleButton.Size = new Size(75, 23);
            saveSimpleButton.TabIndex = 1;
            saveSimpleButton.Text = "Save";
            saveSimpleButton.Click += new EventHandler(saveSimpleButton_Click);
            // 
            // copySimpleButton
            // 
            copySimpleButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            copySimpleButton.Location = new Point(13, 390);
            copySimpleButton.Name = "copySimpleButton";
            copySimpleButton.Size = new Size(203, 23);
            copySimpleButton.TabIndex = 0;
            copySimpleButton.Text = "Copy permissions from existing role";
            copySimpleButton.Click += new EventHandler(copySimpleButton_Click);
            // 
            // imageCollection
            // 
            imageCollection.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject("imageCollection.ImageStream");
            imageCollection.InsertImage(Resources.info, "info", typeof(Resources), 0);
            imageCollection.Images.SetKeyName(0, "info");
            imageCollection.Images.SetKeyName(1, "info-16x16_grey.png");
            imageCollection.Images.SetKeyName(2, "info-16x16_green.png");
            // 
            // tableLayoutPanel
            // 
            tableLayoutPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel.ColumnCount = 2;
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 44.65593F));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 55.34407F));
            tableLayoutPanel.Controls.Add(assignedPermissionsPanelControl, 0, 0);
            tableLayoutPanel.Controls.Add(permissionsGroupControl, 1, 0);
            tableLayoutPanel.Location = new Point(12, 8);
            tableLayoutPanel.Name = "tableLayoutPanel";
            tableLayoutPanel.RowCount = 1;
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 374F));
            tableLayoutPanel.Size = new Size(685, 371);
            tableLayoutPanel.TabIndex = 9;
            // 
            // assignedPermissionsPanelControl
            // 
            assignedPermissionsPanelControl.BorderStyle = BorderStyles.NoBorder;
            assignedPermissionsPanelControl.Controls.Add(groupLabelControl);
            assignedPermissionsPanelControl.Controls.Add(roleLabelControl);
            assignedPermissionsPanelControl.Controls.Add(roleTextEdit);
            assignedPermissionsPanelControl.Controls.Add(groupLookUpEdit);
            assignedPermissionsPanelControl.Controls.Add(assignedPermissionsGroupControl);
            assignedPermissionsPanelControl.Dock = DockStyle.Fill;
            assignedPermissionsPanelControl.Location = new Point(0, 0);
            assignedPermissionsPanelControl.Margin = new Padding(0, 0, 3, 0);
            assignedPermissionsPanelControl.Name = "assignedPermissionsPanelControl";
            assignedPermissionsPanelControl.Size = new Size(302, 371);
            assignedPermissionsPanelControl.TabIndex = 0;
            // 
            // AdminAccessRoleForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(709, 423);
            Controls.Add(tableLayoutPanel);
            Controls.Add(copySimpleButton);
            Controls.Add(cancelSimpleButton);
            Controls.Add(saveSimpleButton);
            MaximizeBox = false;
            Name = "AdminAccessRoleForm";
            ShowIcon = false;
            SizeGripStyle = SizeGripStyle.Show;
            Text = "RoleForm";
            Load += new EventHandler(RoleForm_Load);
            ((System.ComponentModel.ISupportInitialize)roleTextEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupLookUpEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)assignedPermissionsGroupControl).EndInit();
            assignedPermissionsGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)assignedPermissionsTreeList).EndInit();
            ((System.ComponentModel.ISupportInitialize)assignedPermissionsToRoleRepositoryItemPictureEdit).EndInit();
            ((System.ComponentModel.ISupportInitialize)deletePermissionRepositoryItemHyperLinkEdit).EndInit();
            ((System.ComponentModel.ISupportInitialize)permissionsGroupControl).EndInit();
            permissionsGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)permissionsTreeList).EndInit();
            ((System.ComponentModel.ISupportInitialize)assignedPermissionsRepositoryItemPictureEdit).EndInit();
            ((System.ComponentModel.ISupportInitialize)assignPermissionRepositoryItemHyperLinkEdit).EndInit();
            ((System.ComponentModel.ISupportInitialize)hideAssignedCheckEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)permissionTextEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dxValidationProvider).EndInit();
            ((System.ComponentModel.ISupportInitialize)imageCollection).EndInit();
            tableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)assignedPermissionsPanelControl).EndInit();
            assignedPermissionsPanelControl.ResumeLayout(false);
            assignedPermissionsPanelControl.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// Wrapper the group lookup binds to through its Group property; a null Group stands for no
        /// group.
        /// </summary>
        private class RoleGroup
        {
            private string group;

            public RoleGroup(string group)
            {
                this.group = group;
            }

            public string Group
            {
                get { return group; }
                set { group = value; }
            }
        }

        /// <summary>
        /// GROUP must match RoleGroup's property name; DELETE and ASSIGN are the link texts shown
        /// in each tree's last column.
        /// </summary>
        private const string GROUP = "Group";
        private const string DELETE = "Delete";
        private const string ASSIGN = "Assign";

        /// <summary>
        /// Container owning non-visual components, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private LabelControl roleLabelControl;
        private TextEdit roleTextEdit;
        private LabelControl groupLabelControl;
        private LookUpEdit groupLookUpEdit;
        private GroupControl assignedPermissionsGroupControl;
        private GroupControl permissionsGroupControl;
        private SimpleButton cancelSimpleButton;
        private SimpleButton saveSimpleButton;
        private CheckEdit hideAssignedCheckEdit;
        private TextEdit permissionTextEdit;
        private SimpleButton copySimpleButton;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider;
        private DevExpress.Utils.ImageCollection imageCollection;
        private TreeList assignedPermissionsTreeList;
        private TreeListColumn assignedPermissionsToRoleTreeListColumn;
        private RepositoryItemPictureEdit assignedPermissionsToRoleRepositoryItemPictureEdit;
        private TreeListColumn rolePermissionsTreeListColumn;
        private TreeListColumn deleteTreeListColumn;
        private TreeList permissionsTreeList;
        private TreeListColumn assignedPermissionsTreeListColumn;
        private RepositoryItemPictureEdit assignedPermissionsRepositoryItemPictureEdit;
        private TreeListColumn assignPermissionTreeListColumn;
        private DevExpress.Utils.ToolTipController toolTipController;
        private TreeListColumn allPermissionsTreeListColumn;
        private RepositoryItemHyperLinkEdit deletePermissionRepositoryItemHyperLinkEdit;
        private RepositoryItemHyperLinkEdit assignPermissionRepositoryItemHyperLinkEdit;
        private TableLayoutPanel tableLayoutPanel;
        private PanelControl assignedPermissionsPanelControl;
    }
}
