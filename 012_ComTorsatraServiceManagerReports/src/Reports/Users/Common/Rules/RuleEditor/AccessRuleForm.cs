/*
 * A WinForms dialog that creates, edits or views one access rule held by an AccessRuleBean. The
 * constructors register the form's OnLoad and OnSave handlers on the bean, so the bean reports
 * back when rule data has loaded or a save has finished. On Load the form builds one
 * denial-message tab per language and fills the user type combo. Choosing a user type fills the
 * access area combo, and the chosen area decides whether denial messages are shown and which
 * condition columns the rule editor offers. Save validates the input, copies edits into the bean's
 * settings and calls bean.Save only when the name, rule code or a shown denial message changed.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.XtraEditors.DXErrorProvider;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static Com.Torsatra.ServiceManager.Reports.Common.GUI.ComboHelper;
using static Com.Torsatra.ServiceManager.UIComponents.BaseUIC.DevExpressControlHelper;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules.RuleEditor {
	internal class AccessRuleForm : BaseForm {
		private readonly AccessRuleBean bean;
		private IDictionary<LanguageCode, DevExpress.XtraEditors.MemoEdit> textEditors;
		/// <summary>
		/// Shown when the save button is pressed while the conditions editor holds no conditions.
		/// </summary>
		private const string PLEASE_ENTER_RULE_CODE = "Please enter rule code.";

		private System.ComponentModel.IContainer components;
		private XtraConditionsControl ruleMaker;
		private DevExpress.XtraLayout.LayoutControl layoutControl;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
		private DevExpress.XtraEditors.TextEdit ruleNameTextEdit;
		private DevExpress.XtraLayout.LayoutControlItem ruleNameLayoutControlItem;
		private DevExpress.XtraEditors.ComboBoxEdit userTypeComboBoxEdit;
		private DevExpress.XtraLayout.LayoutControlItem userTypeLayoutControlItem;
		private DevExpress.XtraEditors.ComboBoxEdit accessAreasComboBoxEdit;
		private DevExpress.XtraLayout.LayoutControlItem accessAreasLayoutControlItem;
		private DevExpress.XtraEditors.SimpleButton saveButton;
		private DevExpress.XtraEditors.SimpleButton cancelButton;
		private DevExpress.XtraEditors.GroupControl ruleGroupControl;
		private DevExpress.XtraEditors.GroupControl denialMessageGroupControl;
		private DevExpress.XtraTab.XtraTabControl tabControl;
		private DXValidationProvider dxValidationProvider;
		private TableLayoutPanel tableLayoutPanel;
		private DevExpress.XtraEditors.LabelControl helpLabelControl;

		/// <summary>
		/// The rule editor and save button start disabled, and Init enables them once data has
		/// loaded. Denial messages start hidden because no access area is chosen yet.
		/// </summary>
		private AccessRuleForm() {
			InitializeComponent();
			EnableControls(false);
			this.IncludeBarManager();
			ruleNameTextEdit.SetTextEditMask(LocalValidityMasks.Chars50);

			dxValidationProvider.SetValidationRule(ruleNameTextEdit, new TrimmedStringRequiredValidationRule());

			ShowDenialMessages(false);
		}

		/// <summary>
		/// Chains to the private constructor so the controls exist before ruleMaker is given the
		/// bean's condition data.
		/// </summary>
		public AccessRuleForm(AccessRuleBean bean)
			: this() {
			this.bean = bean;
			this.bean.OnLoad = OnLoad;
			this.bean.OnSave = OnSave;
			ruleMaker.Init(bean.ConditionsData);
		}

		private string RuleName {
			get {
				return ruleNameTextEdit.Text;
			}
			set {
				ruleNameTextEdit.Text = value;
			}
		}

		private BLBaseGUID SelectedAccessArea {
			get {
				return ComboHelper.GetSelectedKey<BLBaseGUID>(accessAreasComboBoxEdit);
			}
			set {
				ComboHelper.SelectItemByKey(value, accessAreasComboBoxEdit);
			}
		}

		private BLBaseGUID SelectedUserType {
			get {
				return ComboHelper.GetSelectedKey<BLBaseGUID>(userTypeComboBoxEdit);
			}
			set {
				ComboHelper.SelectItemByKey(value, userTypeComboBoxEdit);
			}
		}

		/// <summary>
		/// False when the selected area equals one of the five listed areas or is in ContestTypes.
		/// For those areas the denial message group is hidden and saveButton_Click neither compares
		/// nor stores the message texts.
		/// </summary>
		private bool IsDenialMessagesVisible {
			get {
				return !bean.UserAccessAreas.StatisticsDataFilter.Equals(SelectedAccessArea) && !bean.UserAccessAreas.PlayerNotification.Equals(SelectedAccessArea)
				       && !bean.UserAccessAreas.GameBonusGamesFilter.Equals(SelectedAccessArea) && !bean.UserAccessAreas.PromoCodePlayersFilter.Equals(SelectedAccessArea)
				       && !bean.UserAccessAreas.NewsPlayersFilter.Equals(SelectedAccessArea) && !(bean.UserAccessAreas.ContestTypes.Contains(SelectedAccessArea));
			}
		}

		private void ShowDenialMessages(bool show) {
			denialMessageGroupControl.Visible = show;
		}

		private void ShowDenialMessages() {
			var isDenialMessagesVisible = IsDenialMessagesVisible;
			ShowDenialMessages(isDenialMessagesVisible);
		}

		private void EnableControls(bool enabled) {
			ruleMaker.Enabled = enabled;
			EnableSave(enabled);
		}

		private void EnableSave(bool enable) {
			saveButton.Enabled = enable;
		}

		/// <summary>
		/// Every key in DenialMessagesDictionary must already be in textEditors, which
		/// AccessRuleForm_Load builds, so this must run after Load. The area is selected before
		/// InitColumns so the columns match it, and the columns are set before the rule code is
		/// loaded into them.
		/// </summary>
		private void Init() {
			var settings = bean.AccessRuleSettings;
			RuleName = settings.Name;

			foreach (var item in settings.DenialMessagesDictionary) {
				textEditors[item.Key].Text = item.Value.Text;
			}

			SelectedUserType = settings.UserType;
			SelectedAccessArea = settings.AccessArea;

			InitColumns();
			ruleMaker.SetConditions(settings.RuleCode);
			EnableControls(bean.OperationType != OperationType.View);
		}

		/// <summary>
		/// Tells the bean about the area through the optional AccessAreaChanged callback, then
		/// loads that area's condition objects into ruleMaker. Called from Init and whenever the
		/// area combo changes.
		/// </summary>
		private void InitColumns() {
			var areaId = SelectedAccessArea;
			if(bean.AccessAreaChanged != null) {
				bean.AccessAreaChanged(areaId);
			}

			var conditions = bean.Config.GetConditionObjects(areaId);
			ruleMaker.InitColumns(conditions);
		}

		/// <summary>
		/// Invoke runs the body on the form's UI thread, whichever thread the bean calls from. When
		/// isLoaded is false, Init is skipped and the controls stay disabled.
		/// </summary>
		private void OnLoad(bool isLoaded) {
			Invoke(new MethodInvoker(
				delegate () {
					if(isLoaded) {
						Init();
					}
				}
			));
		}

		/// <summary>
		/// True closes the form. False re-enables Save, which saveButton_Click disabled before
		/// calling bean.Save, so the user can try again.
		/// </summary>
		private void OnSave(bool isLoaded) {
			Invoke(new MethodInvoker(
				delegate () {
					if(isLoaded) {
						Close();
					} else {
						EnableSave(true);
					}
				}
			));
		}

		/// <summary>
		/// Adds one tab holding a filling MemoEdit for a language and returns the editor. The tab
		/// of the bean's default language becomes the selected one. The editor's maximum length is
		/// the length of the Chars256 mask string.
		/// </summary>
		private DevExpress.XtraEditors.MemoEdit AddTabPage(LanguageCode languageCode, string language) {
			var page = new DevExpress.XtraTab.XtraTabPage();
			page.Text = language;
			if(AppConstants.DisableDefaultFont) {
				var font = page.Appearance.Header.Font;
				page.Appearance.Header.Font = new System.Drawing.Font("Arial Unicode MS", font.Size, font.Style);
			}

			tabControl.TabPages.Add(page);
			if(bean.DefaultLanguageCode.Equals(languageCode)) {
				tabControl.SelectedTabPage = page;
			}

			var editor = new DevExpress.XtraEditors.MemoEdit();
			editor.Properties.MaxLength = LocalValidityMasks.Chars256.Length;

			page.Controls.Add(editor);
			editor.Dock = DockStyle.Fill;
			return editor;
		}

		private void AccessRuleForm_Load(object sender, System.EventArgs e) {
			// The form cannot shrink below its designed size.
			MinimumSize = new System.Drawing.Size(Width, Height);

			IReadOnlyList<Language> availableLanguages = bean.Languages;
			textEditors = new Dictionary<LanguageCode, DevExpress.XtraEditors.MemoEdit>(availableLanguages.Count);
			foreach(var language in availableLanguages) {
				LanguageCode languageCode = language.Code;
				var dxTextEdit = AddTabPage(languageCode, language.Name);
				textEditors.Add(languageCode, dxTextEdit);
			}

			tabControl.IncludeBarManager();

			// Fills the user types and preselects bean.UserTypeId when it is set.
			ComboHelper.AddComboDictionaryItems(bean.UserTypes, bean.UserTypeId, userTypeComboBoxEdit);

			switch(bean.OperationType) {
				case OperationType.Create:
					Text = Resources.CREATE_ACCESS_RULE;
					// With no preset user type, the first entry is chosen, which fills the access
					// area combo through its change handler.
					if(bean.UserTypeId == null) {
						userTypeComboBoxEdit.SelectedIndex = 0;
					}

					// When the area may not change, the user type is locked too, and the area
					// combo is also locked if it offers zero or one choice.
					if(bean.AccessAreaNotChangeable) {
						userTypeComboBoxEdit.Enabled = false;
						if(bean.AvailableAccessAreaIds.IsEmpty() || bean.AvailableAccessAreaIds.Count == 1) {
							accessAreasComboBoxEdit.Enabled = false;
						}
					}

					break;
				case OperationType.Edit:
					Text = Resources.EDIT_ACCESS_RULE;
					userTypeComboBoxEdit.Enabled = false;
					accessAreasComboBoxEdit.Enabled = false;
					break;
				case OperationType.View:
					Text = Resources.VIEW_ACCESS_RULE;
					this.SetReadonly();
					saveButton.Visible = false;
					break;
			}

			// Attached only now, so area selections made earlier in Load do not run
			// ShowDenialMessages or InitColumns.
			accessAreasComboBoxEdit.SelectedValueChanged += new System.EventHandler(accessAreasComboBoxEdit_SelectedValueChanged);

			if(SelectedAccessArea != null) {
				ShowDenialMessages();
			}
		}

		private void userTypeComboBoxEdit_SelectedValueChanged(object sender, System.EventArgs e) {
			// The indexer throws if the selected user type has no entry in TypeAreasDictionary. A
			// non-empty AvailableAccessAreaIds replaces that user type's own areas, and every id
			// must be a key of bean.AccessAreas.
			var accessAreas = bean.Config.TypeAreasDictionary[SelectedUserType];
			var accessAreaIds = !bean.AvailableAccessAreaIds.IsEmpty()
				? bean.AvailableAccessAreaIds
				: accessAreas.Select(id => id.AccessArea).ToList();

			ComboHelper.AddComboDictionaryItemsWithoutSelection(accessAreaIds.ToDictionary(id => id, id => bean.AccessAreas[id]), accessAreasComboBoxEdit);

			// Only Create picks an area here. In Edit and View, Init selects the saved area.
			if(bean.OperationType == OperationType.Create) {
				if(!bean.AvailableAccessAreaIds.IsEmpty() && bean.SelectedAccessAreaId != null) {
					SelectedAccessArea = bean.SelectedAccessAreaId;
				} else {
					accessAreasComboBoxEdit.SelectedIndex = 0;
				}
			}
		}

		private void accessAreasComboBoxEdit_SelectedValueChanged(object sender, System.EventArgs e) {
			ShowDenialMessages();
			InitColumns();
		}

		private void saveButton_Click(object sender, System.EventArgs e) {
			// Validates the rule name; hidden controls are skipped.
			if (!dxValidationProvider.Validate())
				return;

			// Set when the rule code, name or a shown denial message differs from the stored
			// value. Area and user type are written back below but never set it.
			bool isChanged = false;

			var settings = bean.AccessRuleSettings;

			if(ruleMaker.IsEmpty) {
				MessageHelper.ShowErrorMessage(PLEASE_ENTER_RULE_CODE);
				return;
			}

			string r;
			// When GetConditions returns false, the save stops and the settings are left as they
			// were.
			if(!ruleMaker.GetConditions(out r)) {
				return;
			}
			if(settings.RuleCode != r) {
				isChanged = true;
			}

			settings.RuleCode = r;

			if(settings.Name != RuleName) {
				isChanged = true;
			}

			settings.Name = RuleName;

			// Each text is trimmed before comparison, so whitespace-only edits do not count as
			// changes. Every textEditors key must also be in DenialMessagesDictionary.
			if(IsDenialMessagesVisible) {
				foreach(var item in textEditors) {
					var message = settings.DenialMessagesDictionary[item.Key];

					string text = item.Value.Text.Trim();

					if(message.Text != text) {
						isChanged = true;
					}

					message.Text = text;
				}
			}

			settings.AccessArea = SelectedAccessArea;
			settings.UserType = SelectedUserType;

			// When something changed, Save stays disabled until OnSave reports the result. When
			// nothing changed, the form closes without calling Save.
			if (isChanged) {
				EnableSave(false);

				if (bean.Save != null) {
					bean.Save();
				}
			} else {
				Close();
			}
		}

		private void cancelButton_Click(object sender, System.EventArgs e) {
			Close();
		}

		private void AccessRuleForm_FormClosed(object sender, FormClosedEventArgs e) {
			// Only closes with CloseReason.UserClosing call bean.OnCancel; closes for any other
			// reason do not.
			if(e.CloseReason == CloseReason.UserClosing) {
				if(bean.OnCancel != null) {
					bean.OnCancel();
				}
			}
		}

		private void ruleNameTextEdit_Validated(object sender, System.EventArgs e) {
			// Re-validates as soon as the name field loses focus, so the error indicator updates
			// before Save is pressed.
			dxValidationProvider.Validate((Control)sender);
		}

		private void helpLabelControl_Click(object sender, System.EventArgs e) {
			// Opens the data-types help page, using the bean's documentation URL.
			WebDocPages.DOCS_URL_UAC_DATA_TYPES_START.Open(bean.WebDocPageUrl);
		}

		protected override void Dispose(bool disposing) {
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
			this.accessAreasComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
			this.userTypeComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
			this.ruleNameTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.ruleNameLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.userTypeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.accessAreasLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.ruleMaker = new XtraConditionsControl();
			this.saveButton = new DevExpress.XtraEditors.SimpleButton();
			this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
			this.ruleGroupControl = new DevExpress.XtraEditors.GroupControl();
			this.helpLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.denialMessageGroupControl = new DevExpress.XtraEditors.GroupControl();
			this.tabControl = new DevExpress.XtraTab.XtraTabControl();
			this.dxValidationProvider = new DXValidationProvider(this.components);
			this.tableLayoutPanel = new TableLayoutPanel();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
			this.layoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.accessAreasComboBoxEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.userTypeComboBoxEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ruleNameTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ruleNameLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.userTypeLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.accessAreasLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ruleGroupControl)).BeginInit();
			this.ruleGroupControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.denialMessageGroupControl)).BeginInit();
			this.denialMessageGroupControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).BeginInit();
			this.tableLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// layoutControl
			// 
			this.layoutControl.AllowCustomization = false;
			this.layoutControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.layoutControl.Controls.Add(this.accessAreasComboBoxEdit);
			this.layoutControl.Controls.Add(this.userTypeComboBoxEdit);
			this.layoutControl.Controls.Add(this.ruleNameTextEdit);
			this.layoutControl.Location = new System.Drawing.Point(0, 0);
			this.layoutControl.Name = "layoutControl";
			this.layoutControl.Root = this.layoutControlGroup;
			this.layoutControl.Size = new System.Drawing.Size(430, 77);
			this.layoutControl.TabIndex = 0;
			this.layoutControl.Text = "layoutControl1";
			// 
			// accessAreasComboBoxEdit
			// 
			this.accessAreasComboBoxEdit.Location = new System.Drawing.Point(78, 55);
			this.accessAreasComboBoxEdit.Name = "accessAreasComboBoxEdit";
			this.accessAreasComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.accessAreasComboBoxEdit.Properties.Sorted = true;
			this.accessAreasComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.accessAreasComboBoxEdit.Size = new System.Drawing.Size(345, 20);
			this.accessAreasComboBoxEdit.StyleController = this.layoutControl;
			this.accessAreasComboBoxEdit.TabIndex = 2;
			// 
			// userTypeComboBoxEdit
			// 
			this.userTypeComboBoxEdit.Location = new System.Drawing.Point(78, 31);
			this.userTypeComboBoxEdit.Name = "userTypeComboBoxEdit";
			this.userTypeComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.userTypeComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.userTypeComboBoxEdit.Size = new System.Drawing.Size(345, 20);
			this.userTypeComboBoxEdit.StyleController = this.layoutControl;
			this.userTypeComboBoxEdit.TabIndex = 1;
			this.userTypeComboBoxEdit.SelectedValueChanged += new System.EventHandler(this.userTypeComboBoxEdit_SelectedValueChanged);
			// 
			// ruleNameTextEdit
			// 
			this.ruleNameTextEdit.Location = new System.Drawing.Point(78, 7);
			this.ruleNameTextEdit.Name = "ruleNameTextEdit";
			this.ruleNameTextEdit.Size = new System.Drawing.Size(345, 20);
			this.ruleNameTextEdit.StyleController = this.layoutControl;
			this.ruleNameTextEdit.TabIndex = 0;
			this.ruleNameTextEdit.Validated += new System.EventHandler(this.ruleNameTextEdit_Validated);
			// 
			// layoutControlGroup
			// 
			this.layoutControlGroup.CustomizationFormText = "layoutControlGroup";
			this.layoutControlGroup.GroupBordersVisible = false;
			this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
				this.ruleNameLayoutControlItem,
				this.userTypeLayoutControlItem,
				this.accessAreasLayoutControlItem});
			this.layoutControlGroup.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup.Name = "layoutControlGroup1";
			this.layoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
			this.layoutControlGroup.Size = new System.Drawing.Size(430, 77);
			this.layoutControlGroup.Text = "layoutControlGroup";
			this.layoutControlGroup.TextVisible = false;
			// 
			// ruleNameLayoutControlItem
			// 
			this.ruleNameLayoutControlItem.Control = this.ruleNameTextEdit;
			this.ruleNameLayoutControlItem.CustomizationFormText = "Rule Name:";
			this.ruleNameLayoutControlItem.Location = new System.Drawing.Point(0, 0);
			this.ruleNameLayoutControlItem.Name = "ruleNameLC";
			this.ruleNameLayoutControlItem.Size = new System.Drawing.Size(430, 29);
			this.ruleNameLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 0);
			this.ruleNameLayoutControlItem.Text = "Rule Name:";
			this.ruleNameLayoutControlItem.TextSize = new System.Drawing.Size(68, 13);
			// 
			// userTypeLayoutControlItem
			// 
			this.userTypeLayoutControlItem.Control = this.userTypeComboBoxEdit;
			this.userTypeLayoutControlItem.CustomizationFormText = "User Type:";
			this.userTypeLayoutControlItem.Location = new System.Drawing.Point(0, 29);
			this.userTypeLayoutControlItem.Name = "userTypeLC";
			this.userTypeLayoutControlItem.Size = new System.Drawing.Size(430, 24);
			this.userTypeLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 5, 0, 0);
			this.userTypeLayoutControlItem.Text = "User Type:";
			this.userTypeLayoutControlItem.TextSize = new System.Drawing.Size(68, 13);
			// 
			// accessAreasLayoutControlItem
			// 
			this.accessAreasLayoutControlItem.Control = this.accessAreasComboBoxEdit;
			this.accessAreasLayoutControlItem.CustomizationFormText = "Access Areas:";
			this.accessAreasLayoutControlItem.Location = new System.Drawing.Point(0, 53);
			this.accessAreasLayoutControlItem.Name = "accessAreasLC";
			this.accessAreasLayoutControlItem.Size = new System.Drawing.Size(430, 24);
			this.accessAreasLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 5, 0, 0);
			this.accessAreasLayoutControlItem.Text = "Access Areas:";
			this.accessAreasLayoutControlItem.TextSize = new System.Drawing.Size(68, 13);
			// 
			// ruleMaker
			// 
			this.ruleMaker.Cursor = Cursors.Arrow;
			this.ruleMaker.Dock = DockStyle.Fill;
			this.ruleMaker.Location = new System.Drawing.Point(2, 20);
			this.ruleMaker.Name = "ruleMaker";
			this.ruleMaker.Size = new System.Drawing.Size(424, 189);
			this.ruleMaker.TabIndex = 0;
			this.ruleMaker.Text = "filterControl1";
			// 
			// saveButton
			// 
			this.saveButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.saveButton.Location = new System.Drawing.Point(262, 449);
			this.saveButton.Name = "saveButton";
			this.saveButton.Size = new System.Drawing.Size(76, 22);
			this.saveButton.TabIndex = 3;
			this.saveButton.Text = "Save";
			this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.cancelButton.Location = new System.Drawing.Point(344, 449);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(74, 22);
			this.cancelButton.TabIndex = 4;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// ruleGroupControl
			// 
			this.ruleGroupControl.Controls.Add(this.helpLabelControl);
			this.ruleGroupControl.Controls.Add(this.ruleMaker);
			this.ruleGroupControl.Dock = DockStyle.Fill;
			this.ruleGroupControl.Location = new System.Drawing.Point(0, 0);
			this.ruleGroupControl.Margin = new Padding(0);
			this.ruleGroupControl.Name = "ruleGroupControl";
			this.ruleGroupControl.Size = new System.Drawing.Size(428, 211);
			this.ruleGroupControl.TabIndex = 1;
			this.ruleGroupControl.Text = "Rule";
			// 
			// helpLabelControl
			// 
			this.helpLabelControl.Appearance.Image = Resources.knowledgebasearticle;
			this.helpLabelControl.Appearance.Options.UseImage = true;
			this.helpLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.helpLabelControl.Cursor = Cursors.Hand;
			this.helpLabelControl.Location = new System.Drawing.Point(39, 1);
			this.helpLabelControl.Name = "helpLabelControl";
			this.helpLabelControl.Size = new System.Drawing.Size(19, 19);
			this.helpLabelControl.TabIndex = 11;
			this.helpLabelControl.Click += new System.EventHandler(this.helpLabelControl_Click);
			// 
			// denialMessageGroupControl
			// 
			this.denialMessageGroupControl.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.denialMessageGroupControl.Controls.Add(this.tabControl);
			this.denialMessageGroupControl.Location = new System.Drawing.Point(0, 211);
			this.denialMessageGroupControl.Margin = new Padding(0);
			this.denialMessageGroupControl.Name = "denialMessageGroupControl";
			this.denialMessageGroupControl.Size = new System.Drawing.Size(428, 146);
			this.denialMessageGroupControl.TabIndex = 2;
			this.denialMessageGroupControl.Text = "Denial Message";
			// 
			// tabControl
			// 
			this.tabControl.Dock = DockStyle.Fill;
			this.tabControl.Location = new System.Drawing.Point(2, 20);
			this.tabControl.Name = "tabControl";
			this.tabControl.Size = new System.Drawing.Size(424, 124);
			this.tabControl.TabIndex = 0;
			// 
			// dxValidationProvider
			// 
			this.dxValidationProvider.ValidateHiddenControls = false;
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.tableLayoutPanel.ColumnCount = 1;
			this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel.Controls.Add(this.ruleGroupControl, 0, 0);
			this.tableLayoutPanel.Controls.Add(this.denialMessageGroupControl, 0, 1);
			this.tableLayoutPanel.Location = new System.Drawing.Point(1, 82);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.RowCount = 2;
			this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel.Size = new System.Drawing.Size(428, 357);
			this.tableLayoutPanel.TabIndex = 5;
			// 
			// AccessRuleForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(428, 484);
			this.Controls.Add(this.tableLayoutPanel);
			this.Controls.Add(this.layoutControl);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.saveButton);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AccessRuleForm";
			this.ShowIcon = false;
			this.SizeGripStyle = SizeGripStyle.Show;
			this.Text = "Create Access Rule";
			this.FormClosed += new FormClosedEventHandler(this.AccessRuleForm_FormClosed);
			this.Load += new System.EventHandler(this.AccessRuleForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
			this.layoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.accessAreasComboBoxEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.userTypeComboBoxEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ruleNameTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ruleNameLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.userTypeLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.accessAreasLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ruleGroupControl)).EndInit();
			this.ruleGroupControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.denialMessageGroupControl)).EndInit();
			this.denialMessageGroupControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).EndInit();
			this.tableLayoutPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
