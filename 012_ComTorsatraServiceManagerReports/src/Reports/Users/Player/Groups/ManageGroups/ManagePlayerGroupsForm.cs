/*
 * Provides a dialog for editing a list of player groups held by a ManagePlayerGroupsBean: each
 * group has a name, auto-include and auto-exclude conditions, actions, and a list of usages. The
 * bean reports results through the OnLoad, OnSave and OnLoadUsages callbacks, and each one runs
 * through Invoke so it touches the controls on the UI thread. Selecting a group fills the editors
 * from it. Before the selection moves, the editors are validated and written back into the
 * selected group object. Save writes back the current group, hands the whole list to the bean and
 * calls bean.Save, which answers through OnSave.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.ManageGroups.TriggerActions;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.ManageGroups.Usages;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.GroupedCheckedListBoxControl;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraTab;
using static Com.Torsatra.ServiceManager.Helpers.WebDocPages;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.ManageGroups
{
	internal class ManagePlayerGroupsForm : BaseForm
	{
		/// <summary>
		/// Format pattern passed to StringUtils.GenerateName together with the groups already in
		/// the list when a new group needs a name.
		/// </summary>
		private const string NEW_PLAYER_GROUP = "New group {0}";
		private const string PLAYER_GROUP_ALREADY_EXISTS = "Player group already exists";

		private readonly ManagePlayerGroupsBean bean;
		private readonly GroupedListBoxControl usagesListBoxControl;

		private System.ComponentModel.IContainer components;
		private GroupControl groupsGroupControl;
		private SimpleButton addGroupSimpleButton;
		private SimpleButton saveSimpleButton;
		private SimpleButton cancelSimpleButton;
		private DXValidationProvider dxValidationProvider;
		private ListBoxStyledTreeListControl listBoxStyledTreeListControl;
		private DXErrorProvider dxErrorProvider;
		private HyperlinkLabelControl helpHyperlinkLabelControl;
		private XtraTabControl tabControl;
		private XtraTabPage settingsTabPage;
		private PopupContainerEdit usagesPopupContainerEdit;
		private SeparatorControl separatorControl;
		private TableLayoutPanel conditionsTableLayoutPanel;
		private PanelControl autoExcludePanelControl;
		private LabelControl autoExcludeConditionsLabelControl;
		private XtraConditionsControl autoExcludePlayerGroupConditionsControl;
		private PanelControl autoIncludeConditionsPanelControl;
		private LabelControl autoIncludeConditionsLabelControl;
		private XtraConditionsControl autoIncludePlayerGroupConditionsControl;
		private LabelControl nameLabelControl;
		private TextEdit groupNameTextEdit;
		private XtraTabPage actionsTabPage;
		private PlayerGroupActionsControl playerGroupActionsControl;


		/// <summary>
		/// Wires the list callbacks and the usages popup, and requires a non-blank trimmed name.
		/// Add and Save stay disabled until OnLoad reports a successful load.
		/// </summary>
		private ManagePlayerGroupsForm()
		{
			InitializeComponent();

			DevExpressControlHelper.IncludeBarManager(this);

			usagesListBoxControl = new GroupedListBoxControl();
			usagesListBoxControl.SetPopupContainerEdit(usagesPopupContainerEdit);
			DevExpressControlHelper.InitPopupContainerEdit(usagesPopupContainerEdit, usagesListBoxControl);
			listBoxStyledTreeListControl.Delete = DeletePlayerGroup;
			listBoxStyledTreeListControl.SelectedItemChanged = SelectedItemChanged;
			listBoxStyledTreeListControl.BeforeSelectItem = BeforeSelectItem;
			dxValidationProvider.SetValidationRule(groupNameTextEdit, new TrimmedStringRequiredValidationRule());

			groupNameTextEdit.Properties.MaxLength = 50;
			EnableAdd(false);
			EnableSave(false);
		}


		/// <summary>
		/// Chains to the private constructor so every control exists before the bean callbacks are
		/// registered and the actions control is initialised.
		/// </summary>
		public ManagePlayerGroupsForm(ManagePlayerGroupsBean bean) : this()
		{
			this.bean = bean;
			bean.OnLoad = OnLoad;
			bean.OnSave = OnSave;
			bean.OnLoadUsages = OnLoadUsages;
			playerGroupActionsControl.Init(bean);
		}


		private void EnableSave(bool enable)
		{
			saveSimpleButton.Enabled = enable;
		}

		/// <summary>
		/// When isLoaded is false nothing changes, so Add and Save stay disabled. Both condition
		/// editors share ConditionsData but get separate rule configs. An empty group list gets a
		/// freshly named group, so there is always a group to edit.
		/// </summary>
		private void OnLoad(bool isLoaded)
		{
			Invoke(new MethodInvoker(() =>
			{
				if (isLoaded)
				{
					PlayerGroupData playerGroupData = bean.PlayerGroupData;
					autoIncludePlayerGroupConditionsControl.Init(playerGroupData.ConditionsData, playerGroupData.PlayerGroupRuleEditorConfigForInclusions);
					autoExcludePlayerGroupConditionsControl.Init(playerGroupData.ConditionsData, playerGroupData.PlayerGroupRuleEditorConfigForExclusions);

					ICollection<BLPlayerGroup> playerGroups = bean.PlayerGroups;

					if (!CollectionUtils.IsEmpty(playerGroups))
					{
						listBoxStyledTreeListControl.AddValues(playerGroups, bean.SelectedPlayerGroup);
					}
					else
					{
						AddPlayerGroup();
					}

					EnableAdd(true);
					EnableSave(true);
				}
			}));
		}

		private void AddPlayerGroup()
		{
			BLPlayerGroup playerGroup = new BLPlayerGroup(StringUtils.GenerateName(GetPlayerGroups(), NEW_PLAYER_GROUP));
			listBoxStyledTreeListControl.AddValue(playerGroup);
			Init(playerGroup);
		}

		private ICollection<BLPlayerGroup> GetPlayerGroups()
		{
			return listBoxStyledTreeListControl.GetValues<BLPlayerGroup>();
		}

		private void EnableAdd(bool enabled)
		{
			addGroupSimpleButton.Enabled = enabled;
		}

		private string GroupName
		{
			get
			{
				// Convert.ToString turns a null EditValue into an empty string, so name
				// comparisons never see null.
				return Convert.ToString(groupNameTextEdit.EditValue);
			}
			set
			{
				groupNameTextEdit.EditValue = value;
			}
		}

		private void SetAutoIncludeConditions(string autoIncludeConditions)
		{
			autoIncludePlayerGroupConditionsControl.SetConditions(autoIncludeConditions);
		}

		private void SetAutoExcludeConditions(string autoExcludeConditions)
		{
			autoExcludePlayerGroupConditionsControl.SetConditions(autoExcludeConditions);
		}

		/// <summary>
		/// Null or empty usages only hide the popup. Otherwise usages are grouped by the label that
		/// PlayerGroupData.UsageTypes gives for each usage.Type. For example, three usages where
		/// two share a type give two nodes and the text "3 usages found".
		/// </summary>
		private void SetUsages(IReadOnlyList<BLPlayerGroupUsage> usages)
		{
			if (usages == null || !usages.Any())
			{
				usagesPopupContainerEdit.Visible = false;
				return;
			}
			System.Collections.Generic.IReadOnlyDictionary<string, IReadOnlyList<BLPlayerGroupUsage>> nodes = usages
				.GroupBy(usage => bean.PlayerGroupData.UsageTypes[usage.Type])
				.ToDictionary(grouping => grouping.Key, grouping => (IReadOnlyList<BLPlayerGroupUsage>)grouping.ToList());
			usagesListBoxControl.AddNodes(nodes);
			usagesListBoxControl.OnSelect = OpenUsage;
			usagesPopupContainerEdit.Text = $"{usages.Count} usages found";
			usagesPopupContainerEdit.Visible = true;
		}

		private BLPlayerGroup SelectedPlayerGroup
		{
			get
			{
				return listBoxStyledTreeListControl.GetSelectedValue<BLPlayerGroup>();
			}
		}

		/// <summary>
		/// A null group blanks every editor and clears the actions, which is how the form shows an
		/// empty list.
		/// </summary>
		private void Init(BLPlayerGroup playerGroup)
		{
			if (playerGroup != null)
			{
				GroupName = playerGroup.Name;
				SetAutoIncludeConditions(playerGroup.AutoInclusionConditions);
				SetAutoExcludeConditions(playerGroup.AutoExclusionConditions);
				SetUsages(playerGroup.Usages);
				playerGroupActionsControl.SetActions(playerGroup);
			}
			else
			{
				GroupName = null;
				SetAutoIncludeConditions(null);
				SetAutoExcludeConditions(null);
				SetUsages(null);
				playerGroupActionsControl.Clear();
			}
		}

		/// <summary>
		/// Keeps bean.SelectedPlayerGroup in step with the list, because OpenUsage passes that
		/// value to the bean.
		/// </summary>
		private void SelectedItemChanged()
		{
			BLPlayerGroup playerGroup = SelectedPlayerGroup;
			bean.SelectedPlayerGroup = playerGroup;
			Init(playerGroup);
		}

		/// <summary>
		/// Returning false keeps the current selection. When an item is being deleted, validation
		/// is skipped, but the selected group is still written back through SavePlayerGroup.
		/// </summary>
		private bool BeforeSelectItem(bool isDeletingItem)
		{
			if (!isDeletingItem && !ValidateEditors())
			{
				return false;
			}
			BLPlayerGroup playerGroup = SelectedPlayerGroup;
			return playerGroup == null || SavePlayerGroup(playerGroup);
		}

		private void addGroupSimpleButton_Click(object sender, EventArgs e)
		{
			if (!ValidateEditors())
			{
				return;
			}
			AddPlayerGroup();
		}

		/// <summary>
		/// An empty list has no group bound to the editors, so it counts as valid. Both checks
		/// always run, rather than short-circuiting, so a blank name and a duplicate name can both
		/// be flagged in one pass.
		/// </summary>
		private bool ValidateEditors()
		{
			if (listBoxStyledTreeListControl.IsEmpty)
			{
				return true;
			}
			dxErrorProvider.ClearErrors();
			int errorCount = 0;
			if (!dxValidationProvider.Validate())
			{ 
				errorCount++;
			}
			if (!CheckPlayerGroupName())
			{
				errorCount++;
			}
			return errorCount == 0;
		}

		/// <summary>
		/// Compares the typed name with every other group by reference and by exact, case-sensitive
		/// equality. For example, with groups "A" and "B" and "B" selected, typing "A" sets the
		/// error. Success clears all errors on dxErrorProvider, not just this one.
		/// </summary>
		private bool CheckPlayerGroupName()
		{
			BLPlayerGroup currentPlayerGroup = SelectedPlayerGroup;
			ICollection<BLPlayerGroup> playerGroups = GetPlayerGroups();

			if (currentPlayerGroup != null && !CollectionUtils.IsEmpty(playerGroups) && 
				playerGroups.Any(playerGroup => playerGroup != currentPlayerGroup && playerGroup.Name == GroupName))
			{
				dxErrorProvider.SetError(groupNameTextEdit, PLAYER_GROUP_ALREADY_EXISTS);
				return false;
			}
			else
			{
				dxErrorProvider.ClearErrors();
				return true;
			}
		}

		/// <summary>
		/// Returning true lets the list go ahead with the deletion. The question changes wording
		/// when the group has usages. Afterwards, errors are cleared if the list is empty;
		/// otherwise the editors are revalidated.
		/// </summary>
		private bool DeletePlayerGroup()
		{
			if (MessageHelper.ShowQuestionMessage(string.Format(SelectedPlayerGroup.Usages != null && SelectedPlayerGroup.Usages.Any() ? 
					"Group '{0}' is used in promotions or UAC rules.\nDelete group anyway?" : "Do you want to delete group '{0}'?",
				SelectedPlayerGroup.Name)) != DialogResult.Yes)
			{
				return false;
			}
			if (listBoxStyledTreeListControl.IsEmpty)
			{
				DevExpressControlHelper.ClearErrors(dxValidationProvider);
			}
			else
			{
				ValidateEditors();
			}
			return true;
		}

		/// <summary>
		/// The name is assigned and the list refreshed before the conditions are read. If a
		/// conditions control fails, the new name stays on the group, later fields keep their old
		/// values, and the actions are not saved.
		/// </summary>
		private bool SavePlayerGroup(BLPlayerGroup playerGroup)
		{
			playerGroup.Name = GroupName;
			listBoxStyledTreeListControl.UpdateItems();
			if (!autoIncludePlayerGroupConditionsControl.GetConditions(out string autoIncludeConditions))
			{
				return false;
			}
			playerGroup.AutoInclusionConditions = autoIncludeConditions;
			if (!autoExcludePlayerGroupConditionsControl.GetConditions(out string autoExcludeConditions))
			{
				return false;
			}
			playerGroup.AutoExclusionConditions = autoExcludeConditions;
			playerGroupActionsControl.Save(playerGroup);
			return true;
		}

		/// <summary>
		/// Save stays disabled after the bean is called; OnSave re-enables it only when saving
		/// fails. bean.Save may be null, in which case nothing is sent.
		/// </summary>
		private void saveSimpleButton_Click(object sender, EventArgs e)
		{
			if (!ValidateEditors())
			{
				return;
			}
			BLPlayerGroup playerGroup = SelectedPlayerGroup;
			if (playerGroup != null && !SavePlayerGroup(playerGroup))
			{
				return;
			}
			bean.PlayerGroups = GetPlayerGroups();
			EnableSave(false);
			if (bean.Save != null)
			{
				bean.Save();
			}
		}

		/// <summary>
		/// Passing true disables Save, the group list and the tabs; passing false enables them
		/// again.
		/// </summary>
		private void EnableForm(bool enable)
		{
			if (enable)
			{
				EnableSave(false);
				groupsGroupControl.Enabled = false;
				tabControl.Enabled = false;
			}
			else
			{
				EnableSave(true);
				groupsGroupControl.Enabled = true;
				tabControl.Enabled = true;
			}
		}

		/// <summary>
		/// Success closes the dialog; failure only re-enables Save so the user can retry.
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

		private void captionTextEdit_Validated(object sender, EventArgs e)
		{
			dxValidationProvider.Validate((Control)sender);
		}

		/// <summary>
		/// Fixes the minimum size at the size the form first shows with.
		/// </summary>
		private void ManagePlayerGroupsForm_Load(object sender, EventArgs e)
		{
			MinimumSize = new System.Drawing.Size(Width, Height);
		}

		/// <summary>
		/// Clears the focused entry each time the popup opens; OpenUsage returns early while no
		/// entry is focused.
		/// </summary>
		private void usagesPopupContainerEdit_Popup(object sender, EventArgs e)
		{
			usagesListBoxControl.ClearFocusedValue();
		}

		/// <summary>
		/// Disables the form while the bean opens the usage. OnLoadUsages enables it again and, on
		/// success, refreshes the usages list.
		/// </summary>
		private void OpenUsage()
		{
			BLPlayerGroupUsage usage = (BLPlayerGroupUsage)usagesListBoxControl.GetFocusedValue();
			if (usage == null)
			{
				return;
			}
			EnableForm(true);
			bean?.OpenUsage(bean.SelectedPlayerGroup, usage, this);
		}

		/// <summary>
		/// The form is enabled again whether or not loading succeeded, while the usages are
		/// replaced only on success.
		/// </summary>
		private void OnLoadUsages(bool isLoaded, IReadOnlyList<BLPlayerGroupUsage> usages)
		{
			Invoke(new MethodInvoker(() =>
			{
				EnableForm(false);
				if (isLoaded)
				{
					SetUsages(usages);
				}
			}));
		}

		private void helpHyperlinkLabelControl_Click(object sender, EventArgs e)
		{
			// Opens the help page at bean.WebDocPageUrl through the statically imported
			// WebDocPages member.
			DOCS_URL_SEGMENTATION_START.Open(bean.WebDocPageUrl);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout. The validation provider skips hidden controls, and the usages popup
		/// starts hidden until SetUsages has entries to show.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			groupsGroupControl = new GroupControl();
			listBoxStyledTreeListControl = new ListBoxStyledTreeListControl();
			addGroupSimpleButton = new SimpleButton();
			saveSimpleButton = new SimpleButton();
			cancelSimpleButton = new SimpleButton();
			dxValidationProvider = new DXValidationProvider(components);
			dxErrorProvider = new DXErrorProvider(components);
			helpHyperlinkLabelControl = new HyperlinkLabelControl();
			actionsTabPage = new XtraTabPage();
			playerGroupActionsControl = new PlayerGroupActionsControl();
			settingsTabPage = new XtraTabPage();
			usagesPopupContainerEdit = new PopupContainerEdit();
			separatorControl = new SeparatorControl();
			conditionsTableLayoutPanel = new TableLayoutPanel();
			autoExcludePanelControl = new PanelControl();
			autoExcludeConditionsLabelControl = new LabelControl();
			autoExcludePlayerGroupConditionsControl = new XtraConditionsControl();
			autoIncludeConditionsPanelControl = new PanelControl();
			autoIncludeConditionsLabelControl = new LabelControl();
			autoIncludePlayerGroupConditionsControl = new XtraConditionsControl();
			nameLabelControl = new LabelControl();
			groupNameTextEdit = new TextEdit();
			tabControl = new XtraTabControl();
			((System.ComponentModel.ISupportInitialize)groupsGroupControl).BeginInit();
			groupsGroupControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)dxValidationProvider).BeginInit();
			((System.ComponentModel.ISupportInitialize)dxErrorProvider).BeginInit();
			actionsTabPage.SuspendLayout();
			settingsTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)usagesPopupContainerEdit.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)separatorControl).BeginInit();
			conditionsTableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)autoExcludePanelControl).BeginInit();
			autoExcludePanelControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)autoIncludeConditionsPanelControl).BeginInit();
			autoIncludeConditionsPanelControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)groupNameTextEdit.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)tabControl).BeginInit();
			tabControl.SuspendLayout();
			SuspendLayout();
			// 
			// groupsGroupControl
			// 
			groupsGroupControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			groupsGroupControl.Controls.Add(listBoxStyledTreeListControl);
			groupsGroupControl.Controls.Add(addGroupSimpleButton);
			groupsGroupControl.Location = new System.Drawing.Point(12, 12);
			groupsGroupControl.Name = "groupsGroupControl";
			groupsGroupControl.Size = new System.Drawing.Size(211, 394);
			groupsGroupControl.TabIndex = 0;
			groupsGroupControl.Text = "Groups list";
			// 
			// listBoxStyledTreeListControl
			// 
			listBoxStyledTreeListControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			listBoxStyledTreeListControl.Location = new System.Drawing.Point(1, 21);
			listBoxStyledTreeListControl.Name = "listBoxStyledTreeListControl";
			listBoxStyledTreeListControl.Size = new System.Drawing.Size(210, 333);
			listBoxStyledTreeListControl.TabIndex = 0;
			// 
			// addGroupSimpleButton
			// 
			addGroupSimpleButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			addGroupSimpleButton.Location = new System.Drawing.Point(129, 363);
			addGroupSimpleButton.Name = "addGroupSimpleButton";
			addGroupSimpleButton.Size = new System.Drawing.Size(75, 23);
			addGroupSimpleButton.TabIndex = 1;
			addGroupSimpleButton.Text = "Add group";
			addGroupSimpleButton.Click += new EventHandler(addGroupSimpleButton_Click);
			// 
			// saveSimpleButton
			// 
			saveSimpleButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			saveSimpleButton.Location = new System.Drawing.Point(721, 412);
			saveSimpleButton.Name = "saveSimpleButton";
			saveSimpleButton.Size = new System.Drawing.Size(75, 23);
			saveSimpleButton.TabIndex = 2;
			saveSimpleButton.Text = "Save";
			saveSimpleButton.Click += new EventHandler(saveSimpleButton_Click);
			// 
			// cancelSimpleButton
			// 
			cancelSimpleButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			cancelSimpleButton.Location = new System.Drawing.Point(802, 412);
			cancelSimpleButton.Name = "cancelSimpleButton";
			cancelSimpleButton.Size = new System.Drawing.Size(75, 23);
			cancelSimpleButton.TabIndex = 3;
			cancelSimpleButton.Text = "Cancel";
			cancelSimpleButton.Click += new EventHandler(cancelSimpleButton_Click);
			// 
			// dxValidationProvider
			// 
			dxValidationProvider.ValidateHiddenControls = false;
			// 
			// dxErrorProvider
			// 
			dxErrorProvider.ContainerControl = this;
			// 
			// helpHyperlinkLabelControl
			// 
			helpHyperlinkLabelControl.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			helpHyperlinkLabelControl.Appearance.Image = Resources.knowledgebasearticle;
			helpHyperlinkLabelControl.Appearance.Options.UseImage = true;
			helpHyperlinkLabelControl.Cursor = Cursors.Hand;
			helpHyperlinkLabelControl.ImageAlignToText = ImageAlignToText.LeftCenter;
			helpHyperlinkLabelControl.Location = new System.Drawing.Point(13, 412);
			helpHyperlinkLabelControl.Name = "helpHyperlinkLabelControl";
			helpHyperlinkLabelControl.Size = new System.Drawing.Size(42, 20);
			helpHyperlinkLabelControl.TabIndex = 5;
			helpHyperlinkLabelControl.Text = "Help";
			helpHyperlinkLabelControl.Click += new EventHandler(helpHyperlinkLabelControl_Click);
			// 
			// actionsTabPage
			// 
			actionsTabPage.Controls.Add(playerGroupActionsControl);
			actionsTabPage.Name = "actionsTabPage";
			actionsTabPage.Size = new System.Drawing.Size(647, 366);
			actionsTabPage.Text = "Actions";
			// 
			// playerGroupActionsControl
			// 
			playerGroupActionsControl.Dock = DockStyle.Fill;
			playerGroupActionsControl.Location = new System.Drawing.Point(0, 0);
			playerGroupActionsControl.Name = "playerGroupActionsControl";
			playerGroupActionsControl.Size = new System.Drawing.Size(647, 366);
			playerGroupActionsControl.TabIndex = 0;
			// 
			// settingsTabPage
			// 
			settingsTabPage.Controls.Add(usagesPopupContainerEdit);
			settingsTabPage.Controls.Add(separatorControl);
			settingsTabPage.Controls.Add(conditionsTableLayoutPanel);
			settingsTabPage.Controls.Add(nameLabelControl);
			settingsTabPage.Controls.Add(groupNameTextEdit);
			settingsTabPage.Name = "settingsTabPage";
			settingsTabPage.Size = new System.Drawing.Size(647, 366);
			settingsTabPage.Text = "Settings";
			// 
			// usagesPopupContainerEdit
			// 
			usagesPopupContainerEdit.Location = new System.Drawing.Point(511, 7);
			usagesPopupContainerEdit.Name = "usagesPopupContainerEdit";
			usagesPopupContainerEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
			usagesPopupContainerEdit.Properties.Appearance.Options.UseBackColor = true;
			usagesPopupContainerEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			usagesPopupContainerEdit.Size = new System.Drawing.Size(126, 20);
			usagesPopupContainerEdit.TabIndex = 8;
			usagesPopupContainerEdit.Visible = false;
			usagesPopupContainerEdit.Popup += new EventHandler(usagesPopupContainerEdit_Popup);
			// 
			// separatorControl
			// 
			separatorControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			separatorControl.Location = new System.Drawing.Point(3, 33);
			separatorControl.Name = "separatorControl";
			separatorControl.Size = new System.Drawing.Size(641, 23);
			separatorControl.TabIndex = 7;
			// 
			// conditionsTableLayoutPanel
			// 
			conditionsTableLayoutPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			conditionsTableLayoutPanel.ColumnCount = 2;
			conditionsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			conditionsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			conditionsTableLayoutPanel.Controls.Add(autoExcludePanelControl, 1, 0);
			conditionsTableLayoutPanel.Controls.Add(autoIncludeConditionsPanelControl, 0, 0);
			conditionsTableLayoutPanel.Location = new System.Drawing.Point(3, 62);
			conditionsTableLayoutPanel.Name = "conditionsTableLayoutPanel";
			conditionsTableLayoutPanel.RowCount = 1;
			conditionsTableLayoutPanel.RowStyles.Add(new RowStyle());
			conditionsTableLayoutPanel.Size = new System.Drawing.Size(641, 301);
			conditionsTableLayoutPanel.TabIndex = 4;
			// 
			// autoExcludePanelControl
			// 
			autoExcludePanelControl.BorderStyle = BorderStyles.NoBorder;
			autoExcludePanelControl.Controls.Add(autoExcludeConditionsLabelControl);
			autoExcludePanelControl.Controls.Add(autoExcludePlayerGroupConditionsControl);
			autoExcludePanelControl.Dock = DockStyle.Fill;
			autoExcludePanelControl.Location = new System.Drawing.Point(320, 0);
			autoExcludePanelControl.Margin = new Padding(0);
			autoExcludePanelControl.Name = "autoExcludePanelControl";
			autoExcludePanelControl.Size = new System.Drawing.Size(321, 334);
			autoExcludePanelControl.TabIndex = 1;
			// 
			// autoExcludeConditionsLabelControl
			// 
			autoExcludeConditionsLabelControl.Location = new System.Drawing.Point(5, 5);
			autoExcludeConditionsLabelControl.Name = "autoExcludeConditionsLabelControl";
			autoExcludeConditionsLabelControl.Size = new System.Drawing.Size(111, 13);
			autoExcludeConditionsLabelControl.TabIndex = 0;
			autoExcludeConditionsLabelControl.Text = "Autoexclude conditions";
			// 
			// autoExcludePlayerGroupConditionsControl
			// 
			autoExcludePlayerGroupConditionsControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			autoExcludePlayerGroupConditionsControl.Cursor = Cursors.Arrow;
			autoExcludePlayerGroupConditionsControl.Location = new System.Drawing.Point(4, 24);
			autoExcludePlayerGroupConditionsControl.Name = "autoExcludePlayerGroupConditionsControl";
			autoExcludePlayerGroupConditionsControl.Size = new System.Drawing.Size(310, 280);
			autoExcludePlayerGroupConditionsControl.TabIndex = 1;
			autoExcludePlayerGroupConditionsControl.Text = "filterControl1";
			// 
			// autoIncludeConditionsPanelControl
			// 
			autoIncludeConditionsPanelControl.BorderStyle = BorderStyles.NoBorder;
			autoIncludeConditionsPanelControl.Controls.Add(autoIncludeConditionsLabelControl);
			autoIncludeConditionsPanelControl.Controls.Add(autoIncludePlayerGroupConditionsControl);
			autoIncludeConditionsPanelControl.Dock = DockStyle.Fill;
			autoIncludeConditionsPanelControl.Location = new System.Drawing.Point(0, 0);
			autoIncludeConditionsPanelControl.Margin = new Padding(0);
			autoIncludeConditionsPanelControl.Name = "autoIncludeConditionsPanelControl";
			autoIncludeConditionsPanelControl.Size = new System.Drawing.Size(320, 334);
			autoIncludeConditionsPanelControl.TabIndex = 0;
			// 
			// autoIncludeConditionsLabelControl
			// 
			autoIncludeConditionsLabelControl.Location = new System.Drawing.Point(7, 5);
			autoIncludeConditionsLabelControl.Name = "autoIncludeConditionsLabelControl";
			autoIncludeConditionsLabelControl.Size = new System.Drawing.Size(107, 13);
			autoIncludeConditionsLabelControl.TabIndex = 0;
			autoIncludeConditionsLabelControl.Text = "Autoinclude conditions";
			// 
			// autoIncludePlayerGroupConditionsControl
			// 
			autoIncludePlayerGroupConditionsControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			autoIncludePlayerGroupConditionsControl.Cursor = Cursors.Arrow;
			autoIncludePlayerGroupConditionsControl.Location = new System.Drawing.Point(7, 24);
			autoIncludePlayerGroupConditionsControl.Name = "autoIncludePlayerGroupConditionsControl";
			autoIncludePlayerGroupConditionsControl.Size = new System.Drawing.Size(309, 280);
			autoIncludePlayerGroupConditionsControl.TabIndex = 1;
			autoIncludePlayerGroupConditionsControl.Text = "filterControl1";
			// 
			// nameLabelControl
			// 
			nameLabelControl.Location = new System.Drawing.Point(10, 10);
			nameLabelControl.Name = "nameLabelControl";
			nameLabelControl.Size = new System.Drawing.Size(31, 13);
			nameLabelControl.TabIndex = 0;
			nameLabelControl.Text = "Name:";
			// 
			// groupNameTextEdit
			// 
			groupNameTextEdit.Location = new System.Drawing.Point(47, 7);
			groupNameTextEdit.Name = "groupNameTextEdit";
			groupNameTextEdit.Size = new System.Drawing.Size(217, 20);
			groupNameTextEdit.TabIndex = 1;
			groupNameTextEdit.Validated += new EventHandler(captionTextEdit_Validated);
			// 
			// tabControl
			// 
			tabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			tabControl.Appearance.BackColor = System.Drawing.Color.Transparent;
			tabControl.Appearance.Options.UseBackColor = true;
			tabControl.Location = new System.Drawing.Point(229, 12);
			tabControl.Name = "tabControl";
			tabControl.SelectedTabPage = settingsTabPage;
			tabControl.Size = new System.Drawing.Size(653, 394);
			tabControl.TabIndex = 1;
			tabControl.TabPages.AddRange(new XtraTabPage[] { settingsTabPage, actionsTabPage });
			// 
			// ManagePlayerGroupsForm
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(889, 447);
			Controls.Add(helpHyperlinkLabelControl);
			Controls.Add(tabControl);
			Controls.Add(cancelSimpleButton);
			Controls.Add(saveSimpleButton);
			Controls.Add(groupsGroupControl);
			MaximizeBox = false;
			Name = "ManagePlayerGroupsForm";
			ShowIcon = false;
			Text = "Manage Player Groups";
			Load += new EventHandler(ManagePlayerGroupsForm_Load);
			((System.ComponentModel.ISupportInitialize)groupsGroupControl).EndInit();
			groupsGroupControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)dxValidationProvider).EndInit();
			((System.ComponentModel.ISupportInitialize)dxErrorProvider).EndInit();
			actionsTabPage.ResumeLayout(false);
			settingsTabPage.ResumeLayout(false);
			settingsTabPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)usagesPopupContainerEdit.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)separatorControl).EndInit();
			conditionsTableLayoutPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)autoExcludePanelControl).EndInit();
			autoExcludePanelControl.ResumeLayout(false);
			autoExcludePanelControl.PerformLayout();
			((System.ComponentModel.ISupportInitialize)autoIncludeConditionsPanelControl).EndInit();
			autoIncludeConditionsPanelControl.ResumeLayout(false);
			autoIncludeConditionsPanelControl.PerformLayout();
			((System.ComponentModel.ISupportInitialize)groupNameTextEdit.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)tabControl).EndInit();
			tabControl.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
