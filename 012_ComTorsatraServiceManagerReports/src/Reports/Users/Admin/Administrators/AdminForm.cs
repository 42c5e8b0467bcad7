/*
 * Edits one administrator account: the constructor takes an AdminBean and registers the form's
 * load and save callbacks on it, then the form fills its fields and a role tree from the bean's
 * admin once loading succeeds. The role tree shows named groups as tri-state parent nodes over
 * their roles, and edits keep parent and child checkboxes consistent. Saving validates the
 * editors, copies field values and every checked role back into the admin, disables the Save
 * button and calls the bean's Save, whose outcome comes back through OnSave.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.Common;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;
using DevExpress.XtraEditors.Controls;
using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.Administrators
{
	partial class AdminForm : BaseForm
	{
		/// <summary>
		/// Shared source and sink for this form; its OnLoad and OnSave callbacks are pointed at
		/// this instance in the public constructor.
		/// </summary>
		private readonly AdminBean bean;
		
		const string CREATE_NEW_ADMINISTRATOR = "Create new administrator";
		const string EDIT_PERSONAL_DATA_AND_PERMISSIONS = "Edit personal data and permissions";
		const string CREATE = "Create";
		const string SAVE = "Save";

		/// <summary>
		/// Bean-independent setup: the password must be non-blank after trimming and ASCII, while
		/// names and email are only required. Save starts disabled and stays so until OnLoad
		/// reports a loaded admin.
		/// </summary>
		private AdminForm()
		{
			InitializeComponent();
			this.IncludeBarManager();
			DevExpressControlHelper.ConfigureDefaultToolTip(toolTipController);
			passwordTextEdit.Properties.PasswordChar = '*';
			dxValidationProvider.SetValidationRule(passwordTextEdit, new ChainValidationRule(
				new TrimmedStringRequiredValidationRule(),
				new ASCIIValidationRule()));
			dxValidationProvider.SetValidationRule(firstNameTextEdit, new RequiredValidationRule());
			dxValidationProvider.SetValidationRule(lastNameTextEdit, new RequiredValidationRule());
			dxValidationProvider.SetValidationRule(emailTextEdit, new RequiredValidationRule());
			statusLabelControl.Text = string.Empty;
			EnableSaving(false);
		}

		/// <summary>
		/// Hooks the bean's callbacks and applies input masks; the same name mask serves both first
		/// and last name.
		/// </summary>
		public AdminForm(AdminBean bean) : this()
		{
			this.bean = bean;
			this.bean.OnLoad = OnLoad;
			this.bean.OnSave = OnSave;

			loginTextEdit.SetTextEditMask(LocalValidityMasks.AdminLogin);
			emailTextEdit.SetTextEditMask(LocalValidityMasks.Email);
			ValidityData nameValues = LocalValidityMasks.AdminName;
			firstNameTextEdit.SetTextEditMask(nameValues);
			lastNameTextEdit.SetTextEditMask(nameValues);
			passwordTextEdit.SetTextEditMask(LocalValidityMasks.AdminPassword);
		}

		private string Password
		{
			get { return (string)passwordTextEdit.EditValue; }
			set { passwordTextEdit.EditValue = value; }
		}

		private string Login
		{
			get { return (string)loginTextEdit.EditValue; }
			set { loginTextEdit.EditValue = value; }
		}

		private string Email
		{
			get { return (string)emailTextEdit.EditValue; }
			set { emailTextEdit.EditValue = value; }
		}

		private string LastName
		{
			get { return (string)lastNameTextEdit.EditValue; }
			set { lastNameTextEdit.EditValue = value; }
		}

		private string FirstName
		{
			get { return (string)firstNameTextEdit.EditValue; }
			set { firstNameTextEdit.EditValue = value; }
		}

		private void EnableSaving(bool enabled)
		{
			saveSimpleButton.Enabled = enabled;
		}

		/// <summary>
		/// The label allows HTML strings, so the status name from the bean's dictionary is shown in
		/// bold.
		/// </summary>
		private void SetStatus(BLBaseGUID status)
		{
			statusLabelControl.Text = string.Format("Current status: <b>{0}</b>", bean.StatusesDictionary[status]);
		}

		/// <summary>
		/// Buckets roles by Group, with null grouped as empty, and builds the tree: named groups
		/// become parent nodes holding a tri-state check, and roles in the empty group become
		/// top-level nodes. Each row holds the role object, its checked state from RoleGuids and
		/// the info image.
		/// </summary>
		private void AddRoles()
		{
			BLAdminEditable admin = bean.Admin;
			
			IDictionary<string, ICollection<BLAdminAccessRoleConfig>> groupings = new Dictionary<string, ICollection<BLAdminAccessRoleConfig>>();
			foreach (BLAdminAccessRoleConfig role in admin.AdminPermissionsConfig.Roles)
			{
				string group = role.Group ?? string.Empty;
				ICollection<BLAdminAccessRoleConfig> roleList;
				if (groupings.ContainsKey(group))
				{
					roleList = groupings[group];
				}
				else
				{
					roleList = new List<BLAdminAccessRoleConfig>();
					groupings.Add(group, roleList);
				}
				roleList.Add(role);
			}

			Image infoImage = imageCollection.Images[0];
			ICollection<BLBaseGUID> roleGuids = admin.RoleGuids;
			
			treeList.BeginUpdate();
			foreach (KeyValuePair<string, ICollection<BLAdminAccessRoleConfig>> keyValuePair in groupings)
			{
				TreeListNode groupingTreeListNode = null;
				string groupName = keyValuePair.Key;
				ICollection<BLAdminAccessRoleConfig> roleList = keyValuePair.Value;
				
				if (groupName != string.Empty)
				{
					ICollection<bool> values = new List<bool>(roleList.Count);
					foreach (BLAdminAccessRoleConfig role in roleList)
					{
						bool value = roleGuids.Contains(role.Guid);
						values.Add(value);
					}
					bool? groupChecked = GroupChecked(values);
					// When only personal info is editable, a group is shown only if some or all of
					// its roles are held, which is when GroupChecked gives null or true.
					if (!bean.OnlyPersonalInfoEditable || !groupChecked.HasValue || groupChecked.Value)
					{
						groupingTreeListNode = treeList.AppendNode(
							new object[] {
								groupName,
								groupChecked,
								infoImage
							},
							null);
					}
				}

				// Roles whose group node was skipped are all unchecked, so under the restricted
				// mode none of them reach the null parent either.
				foreach (BLAdminAccessRoleConfig role in roleList)
				{
					bool contains = roleGuids.Contains(role.Guid);
					// In restricted mode only roles the admin already holds are listed.
					if (!bean.OnlyPersonalInfoEditable | contains)
					{
						treeList.AppendNode(new object[] {
								role,
								contains,
								infoImage
							},
							groupingTreeListNode);
					}
				}
			}
			treeList.EndUpdate();
		}

		/// <summary>
		/// Folds child states into a tri-state value: all true gives true, a mix gives null, none
		/// true gives false. For example [true, false, true] gives null. An empty collection gives
		/// true, since all is never cleared.
		/// </summary>
		private static bool? GroupChecked(ICollection<bool> values)
		{
			bool all = true;
			bool any = false;
			foreach (bool value in values)
			{
				all = all && value;
				if (!any && value)
				{
					any = true;
				}
			}
			if (all)
			{
				return true;
			}
			if (any)
			{
				return null;
			}
			return false;
		}

		/// <summary>
		/// Bean callback that can arrive off the UI thread, so all control access is marshalled
		/// through Invoke. A false flag leaves the form with saving disabled.
		/// </summary>
		private void OnLoad(bool isLoaded)
		{
			Invoke(new MethodInvoker(() =>
			{
				if (isLoaded)
				{
					BLAdminEditable admin = bean.Admin;

					Email = admin.Email;
					FirstName = admin.FirstName;
					LastName = admin.LastName;
					Login = admin.LoginName;
					Password = admin.Password;
					
					BLBaseGUID status = admin.Status;
					if (status != null)
					{
						SetStatus(status);
						// A locked account is made prominent by also bolding the label's font.
						if (status.Equals(bean.AdminStatuses.Locked))
						{
							statusLabelControl.Font = new Font(statusLabelControl.Font, FontStyle.Bold);
						}
					}
					
					accountTypeSelectionControl.SetFaces(bean.FacesByDomains, admin.Faces);
					accountTypeSelectionControl.SetValidationProvider(dxValidationProvider);
					AddRoles();
					EnableSaving(true);
				}
				else
				{
					EnableSaving(false);
				}
			}));
		}

		/// <summary>
		/// Save outcome: success closes the form, failure re-enables the Save button that
		/// saveSimpleButton_Click disabled.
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
					EnableSaving(true);
				}
			}));
		}

		/// <summary>
		/// Configures the form per operation: Create shows the Active status, requires a login and
		/// hides the reset link; Edit locks the login, hides the password field and may hide the
		/// reset link. Any other operation type throws.
		/// </summary>
		private void AdminForm_Load(object sender, EventArgs e)
		{
			switch (bean.OperationType)
			{
				case OperationType.Create:
					BLAdminStatuses adminStatuses = bean.AdminStatuses;
					SetStatus(adminStatuses.Active);
					dxValidationProvider.SetValidationRule(loginTextEdit, new RequiredValidationRule());
					loginTextEdit.Validated += edit_Validated;
					layoutControl.HideItem(resetPasswordLayoutControlItem);
					saveSimpleButton.Text = CREATE;
					Text = CREATE_NEW_ADMINISTRATOR;
					break;
				case OperationType.Edit:
					loginTextEdit.Properties.ReadOnly = true;
					// In restricted mode the role checkboxes become read-only as well as being
					// filtered in AddRoles.
					checkRoleTreeListColumn.OptionsColumn.ReadOnly = bean.OnlyPersonalInfoEditable;
					layoutControl.HideItem(passwordLayoutControlItem);
					if (!bean.EnableResetPassword)
					{
						layoutControl.HideItem(resetPasswordLayoutControlItem);
					}
					saveSimpleButton.Text = SAVE;
					Text = EDIT_PERSONAL_DATA_AND_PERMISSIONS;
					break;
				default:
					throw new TorsatraException("Unsupported operation type: " + bean.OperationType.ToString());
			}

			if (!bean.FacesEnabled)
			{
				layoutControl.HideItem(accountTypeLayoutControlItem);
			}

			//Resizing
			MinimumSize = new Size(Width, Height);
		}

		private void treeList_CellValueChanging(object sender, CellValueChangedEventArgs e)
		{
			if (e.Column != checkRoleTreeListColumn)
			{
				return;
			}
			TreeListNode node = e.Node;
			// The new value is written before the sibling scan below, so the changed node already
			// counts when the parent's state is recomputed.
			node[checkRoleTreeListColumn] = e.Value;
			TreeListNode parentNode = node.ParentNode;
			if (parentNode != null)
			{
				ICollection<bool> values = new List<bool>(parentNode.Nodes.Count);
				foreach (TreeListNode otherNode in parentNode.Nodes)
				{
					bool otherNodeChecked = (bool)otherNode[checkRoleTreeListColumn];
					values.Add(otherNodeChecked);
				}
				// A child edit sets its group to the tri-state result, e.g. checking the last
				// unchecked role makes the group true.
				parentNode[checkRoleTreeListColumn] = GroupChecked(values);
			}
			else
			{
				// Checking or clearing a group pushes the same value onto each child; a top-level
				// role without children only changes itself.
				if (node.Nodes.Count != 0)
				{
					for (TreeListNode child = node.FirstNode; child != null; child = child.NextNode)
					{
						child[checkRoleTreeListColumn] = e.Value;
					}
				}
			}
		}

		/// <summary>
		/// Tooltip for the info column only: a group lists its child role names, a role lists its
		/// permissions, sorted and one per line. No tooltip is shown when the list is empty.
		/// </summary>
		private void toolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
		{
			if (e.SelectedControl != treeList)
			{
				return;
			}
			TreeListHitInfo hitInfo = treeList.CalcHitInfo(e.ControlMousePosition);
			if (hitInfo.HitInfoType != HitInfoType.Cell || hitInfo.Column != infoTreeListColumn)
			{
				return;
			}
			TreeListNode node = hitInfo.Node;
			List<string> permissions;
			if (node.ParentNode == null && node.Nodes.Count != 0)
			{
				permissions = new List<string>(node.Nodes.Count);
				foreach (TreeListNode childNode in node.Nodes)
				{
					BLAdminAccessRoleConfig role = (BLAdminAccessRoleConfig)childNode[roleTreeListColumn];
					permissions.Add(role.Name);
				}
			}
			else
			{
				permissions = ((BLAdminAccessRoleConfig)node[roleTreeListColumn]).Permissions;
			}
			if (permissions.IsEmpty())
			{
				return;
			}
			permissions.Sort();
			string text = permissions.GetSeparatedString("\n");
			TreeListCellToolTipInfo toolTip = new TreeListCellToolTipInfo(node, hitInfo.Column, null);
			e.Info = new ToolTipControlInfo(toolTip, text);
		}
		
		/// <summary>
		/// Validates only the editor that just lost focus, so errors show as the user moves through
		/// the form.
		/// </summary>
		private void edit_Validated(object sender, EventArgs e)
		{
			dxValidationProvider.Validate((Control)sender);
		}

		/// <summary>
		/// Aborts if any rule fails. The role set is rebuilt from scratch out of checked leaf
		/// nodes, children of groups or ungrouped top-level roles, so a group's own check value is
		/// never saved.
		/// </summary>
		private void saveSimpleButton_Click(object sender, EventArgs e)
		{
			if (!dxValidationProvider.Validate())
			{
				return;
			}

			BLAdminEditable admin = bean.Admin;
			admin.Email = Email;
			admin.FirstName = FirstName;
			admin.LastName = LastName;
			admin.LoginName = Login.Trim();
			admin.Password = Password;
			admin.Faces = accountTypeSelectionControl.GetFaces();
			
			ICollection<BLBaseGUID> roleGuids = admin.RoleGuids;
			roleGuids.Clear();
			foreach (TreeListNode node in treeList.Nodes)
			{
				if (node.Nodes.Count != 0)
				{
					foreach (TreeListNode inner in node.Nodes)
					{
						if ((bool)inner[checkRoleTreeListColumn])
						{
							BLAdminAccessRoleConfig role = (BLAdminAccessRoleConfig)inner[roleTreeListColumn];
							roleGuids.Add(role.Guid);
						}
					}
				}
				else
				{
					if ((bool)node[checkRoleTreeListColumn])
					{
						BLAdminAccessRoleConfig role = (BLAdminAccessRoleConfig)node[roleTreeListColumn];
						roleGuids.Add(role.Guid);
					}
				}
			}

			// Saving stays disabled until OnSave reports back, which blocks a second submission.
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

		private void resetPasswordHyperLinkEdit_OpenLink(object sender, OpenLinkEventArgs e)
		{
			// Marking the event handled keeps the hyperlink editor from running its own link
			// action; only the bean's reset runs.
			e.Handled = true;
			if (bean.ResetPassword != null)
			{
				bean.ResetPassword();
			}
		}

		/// <summary>
		/// Top-level pairs compare as equal, so groups and ungrouped roles stay in insertion order,
		/// while roles within a group sort by Name ordinally, so "Zeta" comes before "alpha"
		/// because uppercase codes are lower.
		/// </summary>
		private void treeList_CompareNodeValues(object sender, CompareNodeValuesEventArgs e)
		{
			if (e.Column != roleTreeListColumn)
			{
				return;
			}
			if (e.Node1.ParentNode == null || e.Node2.ParentNode == null)
			{
				e.Result = 0;
				return;
			}
			BLAdminAccessRoleConfig roleConfig1 = (BLAdminAccessRoleConfig)e.NodeValue1;
			BLAdminAccessRoleConfig roleConfig2 = (BLAdminAccessRoleConfig)e.NodeValue2;
			e.Result = String.Compare(roleConfig1.Name, roleConfig2.Name, StringComparison.Ordinal);
		}

		/// <summary>
		/// Repaints the whole tree after a node collapses.
		/// </summary>
		private void treeList_AfterCollapse(object sender, NodeEventArgs e)
		{
			if (sender is TreeList treeList)
			{
				treeList.Refresh();
			}
		}
	}
}
