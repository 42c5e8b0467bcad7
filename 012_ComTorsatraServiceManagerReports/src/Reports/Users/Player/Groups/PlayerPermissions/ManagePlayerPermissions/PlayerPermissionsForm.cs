/*
 * Shows a dialog for editing permission settings as a tree, where each row has a default value,
 * allowed groups, denied groups and a conflict-resolving value. The bean supplies the data and the
 * callbacks. The public constructor hooks OnLoad and OnSave into it, OnLoad builds one node per
 * setting and binds the nodes to the tree, and Save copies the edited node values back into the
 * bean's setting objects before calling bean.Save. Editing one group column removes the same
 * groups from the other column of that row. Selected groups that are missing from
 * bean.PlayerGroups are shown struck through and block saving.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.PlayerPermissions.ManagePlayerPermissions
{
    internal class PlayerPermissionsForm : BaseForm
    {
        /// <summary>
        /// Holds the data and callbacks, and is assigned once by the public constructor; the
        /// parameterless constructor alone leaves it null.
        /// </summary>
        private readonly PlayerPermissionsBean bean;
        /// <summary>
        /// Stays null until OnLoad receives a non-empty settings dictionary; Save is enabled only
        /// after that, so the save handler always finds it set.
        /// </summary>
        private ICollection<PlayerPermissionSettingNode> playerPermissionSettingNodes;
        private IContainer components;
        private SimpleButton cancelSimpleButton;
        private SimpleButton saveSimpleButton;
        private GroupControl groupControl;
        private DevExpress.XtraTreeList.TreeList treeList;
        private TreeListColumn permissionTreeListColumn;
        private TreeListColumn defaultTreeListColumn;
        private TreeListColumn allowedGroupsTreeListColumn;
        private TreeListColumn deniedGroupsTreeListColumn;
        private TreeListColumn conflictResolvingTreeListColumn;
        private RepositoryItemCheckedComboBoxEdit repositoryItemCheckedComboBoxEdit;
        private RepositoryItemComboBox repositoryItemComboBox;

        /// <summary>
        /// Binds the tree to the node properties: KeyFieldName and ParentFieldName build the
        /// hierarchy from Guid and ParentGuid, and these FieldName values replace the ones
        /// InitializeComponent assigns. Save stays disabled until data arrives.
        /// </summary>
        private PlayerPermissionsForm()
        {
            InitializeComponent();
            CheckedComboHelper.InitCheckedComboBoxEdit(repositoryItemCheckedComboBoxEdit);

            treeList.KeyFieldName = "Guid";
            treeList.ParentFieldName = "ParentGuid";
            permissionTreeListColumn.FieldName = "Name";
            defaultTreeListColumn.FieldName = "DefaultValue";
            allowedGroupsTreeListColumn.FieldName = "AllowedGroups";
            deniedGroupsTreeListColumn.FieldName = "DeniedGroups";
            conflictResolvingTreeListColumn.FieldName = "ConflictResolving";

            EnableSave(false);
        }

        /// <summary>
        /// Registers the bean's load and save callbacks; both run their work through Invoke, so
        /// they update the form on its UI thread.
        /// </summary>
        public PlayerPermissionsForm(PlayerPermissionsBean bean) : this()
        {
            this.bean = bean;
            bean.OnLoad = OnLoad;
            bean.OnSave = OnSave;
        }

        private void EnableSave(bool enable)
        {
            saveSimpleButton.Enabled = enable;
        }

        /// <summary>
        /// Fills the editor shared by the Default and Conflict resolving columns with the bean's
        /// allowed/denied choices, then fixes the current size as the minimum so the form can only
        /// grow.
        /// </summary>
        private void PlayerPermissionsForm_Load(object sender, EventArgs e)
        {
            ComboHelper.AddComboDictionaryItems(bean.AllowedDeniedDictionary, repositoryItemComboBox);
            MinimumSize = new System.Drawing.Size(Width, Height);
        }

        /// <summary>
        /// A false flag or an empty settings dictionary leaves the tree unbound and Save disabled.
        /// </summary>
        private void OnLoad(bool isLoaded)
        {
            Invoke(new MethodInvoker(() =>
            {
                if (isLoaded)
                {
                    IDictionary<BLBaseGUID, string> playerGroups = bean.PlayerGroups;
                    IDictionary<BLBaseGUID, BLPlayerPermissionSetting> playerPermissionSettings = bean.PlayerPermissionSettings;
                    if (!CollectionUtils.IsEmpty(playerPermissionSettings))
                    {
                        playerPermissionSettingNodes = new List<PlayerPermissionSettingNode>(playerPermissionSettings.Count);
                        foreach (var playerPermissionSetting in playerPermissionSettings.Values)
                        {
                            // Every node gets the bean's group keys as its active set, which
                            // ContainsDeletedGroup later checks against.
                            var playerPermissionSettingNode = new PlayerPermissionSettingNode(playerPermissionSetting.Guid,
                                                                                              playerPermissionSetting.ParentGuid,
                                                                                              playerPermissionSetting.Name,
                                                                                              bean.PlayerGroups.Keys)
                            {
                                AllowedGroups = GetCheckedComboValue(playerGroups, playerPermissionSetting.AllowedGroups),
                                DeniedGroups = GetCheckedComboValue(playerGroups, playerPermissionSetting.DeniedGroups),
                                ConflictResolving = ComboHelper.CreateComboDictionaryItem(bean.AllowedDeniedDictionary, playerPermissionSetting.ConflictResolving),
                                DefaultValue = ComboHelper.CreateComboDictionaryItem(bean.AllowedDeniedDictionary, playerPermissionSetting.DefaultValue)
                            };
                            playerPermissionSettingNodes.Add(playerPermissionSettingNode);
                        }
                        treeList.DataSource = playerPermissionSettingNodes;
                        treeList.ExpandAll();
                        EnableSave(true);
                    }
                }
            }));
        }

        /// <summary>
        /// Builds a cell value whose items are all groups plus any deleted selected ones, with the
        /// selected keys checked; a null selection passes a null key list.
        /// </summary>
        private CheckedComboValue GetCheckedComboValue(IDictionary<BLBaseGUID, string> playerGroups, IDictionary<BLBaseGUID, string> selectedPlayerGroups)
        {
            return CheckedComboHelper.GetCheckedComboValue(MergePlayerGroups(playerGroups, selectedPlayerGroups),
                                                           selectedPlayerGroups?.Keys.ToList(),
                                                           repositoryItemCheckedComboBoxEdit);
        }

        /// <summary>
        /// A null selection returns the playerGroups instance itself. Otherwise the keys are
        /// distinct, because deleted groups are filtered to keys absent from playerGroups, so
        /// ToDictionary cannot hit a duplicate.
        /// </summary>
        private static IDictionary<BLBaseGUID, string> MergePlayerGroups(IDictionary<BLBaseGUID, string> playerGroups, IDictionary<BLBaseGUID, string> selectedPlayerGroups)
        {
            if (selectedPlayerGroups == null)
            {
                return playerGroups;
            }

            // Only selected entries whose key is missing from playerGroups get the <s> markup,
            // which draws as strikethrough because AllowHtmlDraw
            // is on. Example: playerGroups {A:"Admins"}, selected {A:"Admins", B:"Guests"} gives
            // {A:"Admins", B:"<s>Guests</s>"}.
            var deletedGroups = selectedPlayerGroups
                                .Where(pair => !playerGroups.ContainsKey(pair.Key))
                                .Select(pair => new KeyValuePair<BLBaseGUID, string>(pair.Key, $"<s>{pair.Value}</s>"));
            return playerGroups.Concat(deletedGroups).ToDictionary(pair => pair.Key, pair => pair.Value);
        }

        /// <summary>
        /// Both group columns share one editor, so before its dropdown opens the items are rebuilt
        /// for the focused row and column. Deleted groups come from the bean's stored setting, not
        /// the edited node, so they stay listed even after being unchecked.
        /// </summary>
        private void repositoryItemCheckedComboBoxEdit_QueryPopUp(object sender, CancelEventArgs e)
        {
            var focusedRow = treeList.GetFocusedRow() as PlayerPermissionSettingNode;
            if (focusedRow == null)
            {
                return;
            }

            BLPlayerPermissionSetting playerPermissionSetting = bean.PlayerPermissionSettings[focusedRow.Guid];
            IDictionary<BLBaseGUID, string> groups;
            if (treeList.FocusedColumn == allowedGroupsTreeListColumn)
            {
                groups = MergePlayerGroups(bean.PlayerGroups, playerPermissionSetting.AllowedGroups);
            }
            else if (treeList.FocusedColumn == deniedGroupsTreeListColumn)
            {
                groups = MergePlayerGroups(bean.PlayerGroups, playerPermissionSetting.DeniedGroups);
            }
            else
            {
                return;
            }

            // Re-checks the keys already in the focused cell so that opening the popup keeps the
            // current selection.
            var focusedValue = CheckedComboHelper.GetCheckedKeys<BLBaseGUID>(treeList.FocusedValue as CheckedComboValue);
            CheckedComboHelper.AddComboDictionaryItems(groups, focusedValue, repositoryItemCheckedComboBoxEdit);
        }

        /// <summary>
        /// Keeps the allowed and denied groups of a row disjoint, and the column just edited wins.
        /// Example: allowed {A}, denied {B,C}; the user sets allowed to {A,B}, so denied becomes
        /// {C}.
        /// </summary>
        private void treeList_CellValueChanged(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
        {
            TreeListNode node = e.Node;
            TreeListColumn column = e.Column;
            object value = e.Value;
            if (node == null || column == null)
            {
                return;
            }

            if (column == allowedGroupsTreeListColumn)
            {
                node[deniedGroupsTreeListColumn] = RemoveDublicatedGroupIds(node[deniedGroupsTreeListColumn], value);
            }
            else if (column == deniedGroupsTreeListColumn)
            {
                node[allowedGroupsTreeListColumn] = RemoveDublicatedGroupIds(node[allowedGroupsTreeListColumn], value);
            }
        }

        /// <summary>
        /// Returns the groups of value minus any key found in otherValue, rebuilt against
        /// bean.PlayerGroups so deleted groups still show as such.
        /// </summary>
        private CheckedComboValue RemoveDublicatedGroupIds(object value, object otherValue)
        {
            var otherCheckedComboValue = (CheckedComboValue)otherValue;
            var otherGroupIds = GetGroups(otherCheckedComboValue.SelectedItems).Keys;
            var checkedComboValue = (CheckedComboValue)value;
            var groups = GetGroups(checkedComboValue.SelectedItems.Where(item => !otherGroupIds.Contains(item.Key)));
            return GetCheckedComboValue(bean.PlayerGroups, groups);
        }

        /// <summary>
        /// Keys are cast to BLBaseGUID and values turned into display text, so the text of a
        /// deleted group carries its strikethrough markup.
        /// </summary>
        private static IDictionary<BLBaseGUID, string> GetGroups(IEnumerable<IDictionaryItem> value)
        {
            return value.ToDictionary(item => (BLBaseGUID)item.Key, item => item.Value.ToString());
        }

        /// <summary>
        /// Validation runs over all nodes before anything is written, so one invalid row stops the
        /// save without changing any setting. Because deleted groups fail validation, markup text
        /// from GetGroups never reaches a saved setting.
        /// </summary>
        private void saveSimpleButton_Click(object sender, EventArgs e)
        {
            var errorInfo = new ErrorInfo();
            foreach (var playerPermissionSettingNode in playerPermissionSettingNodes)
            {
                playerPermissionSettingNode.GetError(errorInfo);
                if (!string.IsNullOrEmpty(errorInfo.ErrorText))
                {
                    return;
                }
            }

            // Writes each node's values into the bean's setting with the same Guid.
            foreach (var playerPermissionSettingNode in playerPermissionSettingNodes)
            {
                BLPlayerPermissionSetting playerPermissionSetting = bean.PlayerPermissionSettings[playerPermissionSettingNode.Guid];
                playerPermissionSetting.AllowedGroups = GetGroups(playerPermissionSettingNode.AllowedGroups.SelectedItems);
                playerPermissionSetting.DeniedGroups = GetGroups(playerPermissionSettingNode.DeniedGroups.SelectedItems);
                playerPermissionSetting.DefaultValue = playerPermissionSettingNode.DefaultValue.Key;
                playerPermissionSetting.ConflictResolving = playerPermissionSettingNode.ConflictResolving.Key;
            }
            // Save stays disabled while the bean saves, so it cannot be submitted twice before
            // OnSave reports back.
            EnableSave(false);
            bean.Save?.Invoke();
        }

        /// <summary>
        /// A true flag closes the form; false re-enables Save so the user can retry.
        /// </summary>
        private void OnSave(bool isLoaded)
        {
            Invoke(new MethodInvoker(() =>
            {
                if (isLoaded)
                {
                    Close();
                }
                else
                {
                    EnableSave(true);
                }
            }));
        }

        private void cancelSimpleButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// OnCancel is called only when CloseReason is UserClosing; closes for any other reason,
        /// such as Windows shutdown, skip it.
        /// </summary>
        private void PlayerPermissionsForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if(e.CloseReason==CloseReason.UserClosing)
            {
                bean.OnCancel?.Invoke();
            }
        }

        /// <summary>
        /// Disposes the designer container along with the form.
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
        /// The group columns share the checked combo editor, and the Default and Conflict resolving
        /// columns share the plain combo, which has typing disabled so only listed items can be
        /// picked.
        /// </summary>
        private void InitializeComponent()
        {
            this.cancelSimpleButton = new SimpleButton();
            this.saveSimpleButton = new SimpleButton();
            this.groupControl = new GroupControl();
            this.treeList = new DevExpress.XtraTreeList.TreeList();
            this.permissionTreeListColumn = new TreeListColumn();
            this.defaultTreeListColumn = new TreeListColumn();
            this.repositoryItemComboBox = new RepositoryItemComboBox();
            this.allowedGroupsTreeListColumn = new TreeListColumn();
            this.repositoryItemCheckedComboBoxEdit = new RepositoryItemCheckedComboBoxEdit();
            this.deniedGroupsTreeListColumn = new TreeListColumn();
            this.conflictResolvingTreeListColumn = new TreeListColumn();
            ((ISupportInitialize)(this.groupControl)).BeginInit();
            this.groupControl.SuspendLayout();
            ((ISupportInitialize)(this.treeList)).BeginInit();
            ((ISupportInitialize)(this.repositoryItemComboBox)).BeginInit();
            ((ISupportInitialize)(this.repositoryItemCheckedComboBoxEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // cancelSimpleButton
            // 
            this.cancelSimpleButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cancelSimpleButton.Location = new System.Drawing.Point(766, 434);
            this.cancelSimpleButton.Name = "cancelSimpleButton";
            this.cancelSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.cancelSimpleButton.TabIndex = 2;
            this.cancelSimpleButton.Text = "Cancel";
            this.cancelSimpleButton.Click += new EventHandler(this.cancelSimpleButton_Click);
            // 
            // saveSimpleButton
            // 
            this.saveSimpleButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.saveSimpleButton.Location = new System.Drawing.Point(685, 434);
            this.saveSimpleButton.Name = "saveSimpleButton";
            this.saveSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.saveSimpleButton.TabIndex = 1;
            this.saveSimpleButton.Text = "Save";
            this.saveSimpleButton.Click += new EventHandler(this.saveSimpleButton_Click);
            // 
            // groupControl
            // 
            this.groupControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupControl.Controls.Add(this.treeList);
            this.groupControl.Location = new System.Drawing.Point(12, 12);
            this.groupControl.Name = "groupControl";
            this.groupControl.Size = new System.Drawing.Size(829, 407);
            this.groupControl.TabIndex = 0;
            this.groupControl.Text = "Permissions Settings";
            // 
            // treeList
            // 
            this.treeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.treeList.Columns.AddRange(new TreeListColumn[] {
                this.permissionTreeListColumn,
                this.defaultTreeListColumn,
                this.allowedGroupsTreeListColumn,
                this.deniedGroupsTreeListColumn,
                this.conflictResolvingTreeListColumn});
            this.treeList.Cursor = Cursors.Default;
            this.treeList.Dock = DockStyle.Fill;
            this.treeList.Location = new System.Drawing.Point(2, 20);
            this.treeList.Margin = new Padding(1);
            this.treeList.Name = "treeList";
            this.treeList.OptionsBehavior.AllowExpandOnDblClick = false;
            this.treeList.OptionsCustomization.AllowQuickHideColumns = false;
            this.treeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeList.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.treeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.treeList.OptionsView.ShowIndicator = false;
            this.treeList.RepositoryItems.AddRange(new RepositoryItem[] {
                this.repositoryItemCheckedComboBoxEdit,
                this.repositoryItemComboBox});
            this.treeList.Size = new System.Drawing.Size(825, 385);
            this.treeList.TabIndex = 0;
            this.treeList.UseDisabledStatePainter = false;
            this.treeList.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.treeList_CellValueChanged);
            // 
            // permissionTreeListColumn
            // 
            this.permissionTreeListColumn.AppearanceCell.Options.UseTextOptions = true;
            this.permissionTreeListColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.permissionTreeListColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.permissionTreeListColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.permissionTreeListColumn.Caption = "Permissions List";
            this.permissionTreeListColumn.FieldName = "permissionTreeListColumn";
            this.permissionTreeListColumn.Name = "permissionTreeListColumn";
            this.permissionTreeListColumn.OptionsColumn.AllowSize = false;
            this.permissionTreeListColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.permissionTreeListColumn.SortOrder = SortOrder.Ascending;
            this.permissionTreeListColumn.Visible = true;
            this.permissionTreeListColumn.VisibleIndex = 0;
            this.permissionTreeListColumn.Width = 188;
            // 
            // defaultTreeListColumn
            // 
            this.defaultTreeListColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.defaultTreeListColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.defaultTreeListColumn.Caption = "Default";
            this.defaultTreeListColumn.ColumnEdit = this.repositoryItemComboBox;
            this.defaultTreeListColumn.FieldName = "defaultTreeListColumn";
            this.defaultTreeListColumn.Name = "defaultTreeListColumn";
            this.defaultTreeListColumn.OptionsColumn.AllowSize = false;
            this.defaultTreeListColumn.OptionsColumn.FixedWidth = true;
            this.defaultTreeListColumn.Visible = true;
            this.defaultTreeListColumn.VisibleIndex = 1;
            this.defaultTreeListColumn.Width = 126;
            // 
            // repositoryItemComboBox
            // 
            this.repositoryItemComboBox.AutoHeight = false;
            this.repositoryItemComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox.Name = "repositoryItemComboBox";
            this.repositoryItemComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // allowedGroupsTreeListColumn
            // 
            this.allowedGroupsTreeListColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.allowedGroupsTreeListColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.allowedGroupsTreeListColumn.Caption = "Allowed for groups";
            this.allowedGroupsTreeListColumn.ColumnEdit = this.repositoryItemCheckedComboBoxEdit;
            this.allowedGroupsTreeListColumn.FieldName = "allowedGroupsTreeListColumn";
            this.allowedGroupsTreeListColumn.Name = "allowedGroupsTreeListColumn";
            this.allowedGroupsTreeListColumn.OptionsColumn.AllowSize = false;
            this.allowedGroupsTreeListColumn.Visible = true;
            this.allowedGroupsTreeListColumn.VisibleIndex = 2;
            this.allowedGroupsTreeListColumn.Width = 204;
            // 
            // repositoryItemCheckedComboBoxEdit
            // 
            this.repositoryItemCheckedComboBoxEdit.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this.repositoryItemCheckedComboBoxEdit.AutoHeight = false;
            this.repositoryItemCheckedComboBoxEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemCheckedComboBoxEdit.Name = "repositoryItemCheckedComboBoxEdit";
            this.repositoryItemCheckedComboBoxEdit.QueryPopUp += new CancelEventHandler(this.repositoryItemCheckedComboBoxEdit_QueryPopUp);
            // 
            // deniedGroupsTreeListColumn
            // 
            this.deniedGroupsTreeListColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.deniedGroupsTreeListColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.deniedGroupsTreeListColumn.Caption = "Denied for groups";
            this.deniedGroupsTreeListColumn.ColumnEdit = this.repositoryItemCheckedComboBoxEdit;
            this.deniedGroupsTreeListColumn.FieldName = "deniedGroupsTreeListColumn";
            this.deniedGroupsTreeListColumn.Name = "deniedGroupsTreeListColumn";
            this.deniedGroupsTreeListColumn.OptionsColumn.AllowSize = false;
            this.deniedGroupsTreeListColumn.Visible = true;
            this.deniedGroupsTreeListColumn.VisibleIndex = 3;
            this.deniedGroupsTreeListColumn.Width = 202;
            // 
            // conflictResolvingTreeListColumn
            // 
            this.conflictResolvingTreeListColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.conflictResolvingTreeListColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.conflictResolvingTreeListColumn.Caption = "Conflict resolving";
            this.conflictResolvingTreeListColumn.ColumnEdit = this.repositoryItemComboBox;
            this.conflictResolvingTreeListColumn.FieldName = "conflictResolvingTreeListColumn";
            this.conflictResolvingTreeListColumn.Name = "conflictResolvingTreeListColumn";
            this.conflictResolvingTreeListColumn.OptionsColumn.AllowSize = false;
            this.conflictResolvingTreeListColumn.OptionsColumn.FixedWidth = true;
            this.conflictResolvingTreeListColumn.Visible = true;
            this.conflictResolvingTreeListColumn.VisibleIndex = 4;
            this.conflictResolvingTreeListColumn.Width = 104;
            // 
            // PlayerPermissionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(853, 469);
            this.Controls.Add(this.groupControl);
            this.Controls.Add(this.saveSimpleButton);
            this.Controls.Add(this.cancelSimpleButton);
            this.MaximizeBox = false;
            this.Name = "PlayerPermissionsForm";
            this.ShowIcon = false;
            this.SizeGripStyle = SizeGripStyle.Show;
            this.Text = "Player Permissions Settings";
            this.FormClosed += new FormClosedEventHandler(this.PlayerPermissionsForm_FormClosed);
            this.Load += new EventHandler(this.PlayerPermissionsForm_Load);
            ((ISupportInitialize)(this.groupControl)).EndInit();
            this.groupControl.ResumeLayout(false);
            ((ISupportInitialize)(this.treeList)).EndInit();
            ((ISupportInitialize)(this.repositoryItemComboBox)).EndInit();
            ((ISupportInitialize)(this.repositoryItemCheckedComboBoxEdit)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// One tree row. It implements IDXDataErrorInfo, so the tree reports errors for the
        /// AllowedGroups and DeniedGroups cells through GetPropertyError.
        /// </summary>
        private class PlayerPermissionSettingNode : IDXDataErrorInfo
        {
            /// <summary>
            /// The group keys from bean.PlayerGroups at load time; any selected key not in this
            /// collection counts as deleted.
            /// </summary>
            private readonly ICollection<BLBaseGUID> activeGroupIds;
            public PlayerPermissionSettingNode(BLBaseGUID guid, BLBaseGUID parentGuid, string name, ICollection<BLBaseGUID> activeGroupIds)
            {
                Guid = guid;
                ParentGuid = parentGuid;
                Name = name;
                this.activeGroupIds = activeGroupIds;
            }

            public BLBaseGUID Guid { get; }
            public BLBaseGUID ParentGuid { get; }
            public string Name { get; }
            public CheckedComboValue AllowedGroups { get; set; }
            public CheckedComboValue DeniedGroups { get; set; }
            public ComboDictionaryItem<BLBaseGUID> ConflictResolving { get; set; }
            public ComboDictionaryItem<BLBaseGUID> DefaultValue { get; set; }

            /// <summary>
            /// Sets a critical error only for the two group properties, and only when their
            /// selection holds a deleted group; other properties leave info untouched.
            /// </summary>
            public void GetPropertyError(string propertyName, ErrorInfo info)
            {
                if ((propertyName == "AllowedGroups" && ContainsDeletedGroup(AllowedGroups))
                    || 
                    (propertyName == "DeniedGroups" && ContainsDeletedGroup(DeniedGroups)))
                {
                    info.ErrorType = ErrorType.Critical;
                    info.ErrorText = "Deleted group can't be selected.";
                }
            }

            /// <summary>
            /// Checks the denied groups only when the allowed groups raised no error, so at most
            /// one message is reported.
            /// </summary>
            public void GetError(ErrorInfo info)
            {
                GetPropertyError(nameof(AllowedGroups), info);
                if (string.IsNullOrEmpty(info.ErrorText))
                {
                    GetPropertyError(nameof(DeniedGroups), info);
                }
            }

            /// <summary>
            /// A null value counts as having no deleted group. A key that is not a BLBaseGUID
            /// becomes null under the as-cast and is looked up as null.
            /// </summary>
            private bool ContainsDeletedGroup(CheckedComboValue groups)
            {
                return groups != null && groups.SelectedItems.Any(item => !activeGroupIds.Contains(item.Key as BLBaseGUID));
            }
        }
    }
}
