/*
 * Runs a dialog that creates, edits or views one email template held by an EmailTemplateBean. The
 * constructor hands the bean three callbacks (OnLoad, OnSave, OnValidate), and each one runs its
 * work on the form's thread through Invoke. The Load handler builds one text editor tab per
 * language. Create mode fills the fields at once, and every mode fills them again when the bean
 * reports through OnLoad. Validate and Save copy the form into the bean's editable object, disable
 * the buttons and call the bean's matching delegate, whose callback re-enables them; any text edit
 * disables Save again until the next validation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.Common;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.GroupedCheckedListBoxControl;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraTab;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates
{
	internal class EditMailTemplateForm : BaseForm
	{
		/// <summary>
		/// Source of the template data and languages, and target of Save; its callbacks are set to
		/// this form's handlers in the public constructor.
		/// </summary>
		private readonly EmailTemplateBean bean;

		/// <summary>
		/// Filled in the Load handler, one editor per language code; Init and every handler that
		/// reads it expect that to have run.
		/// </summary>
		private IDictionary<LanguageCode, MailTemplateTextEditor> textEditors;
		/// <summary>
		/// Built in Init from the template name and each loaded editor's text, and read by the
		/// Cancel handler to decide whether to ask before closing.
		/// </summary>
		private ChangedValues changedValues;

		protected SimpleButton cancelButton;
		protected SimpleButton saveButton;
		private TextEdit templateNameTextEdit;
		private ComboBoxEdit templateTypesComboBoxEdit;
		private XtraTabControl textsTabControl;
		private DXValidationProvider dxValidationProvider;
		private IContainer components;
		private CheckEdit enabledCheckEdit;
		private LabelControl templateNameLabelControl;
		private LabelControl templateTypeLabelControl;
		protected SimpleButton validdateSimpleButton;
		private TableLayoutPanel tableLayoutPanel;
		private PanelControl facesPanelControl;
		private LabelControl facesLabelControl;
		private GroupedCheckedComboBoxEdit facesCheckedComboBoxEdit;
		private TableLayoutPanel enableTableLayoutPanel;

		#region ==============================================================  CONSTRUCTION  ==============================================================

		/// <summary>
		/// The name must be non-empty and pass the ASCII rule. Save stays disabled and the
		/// enable/faces row stays hidden until loading shows them.
		/// </summary>
		private EditMailTemplateForm()
		{
			InitializeComponent();

			this.IncludeBarManager();
			templateNameTextEdit.SetTextEditMask(LocalValidityMasks.Chars255);
			dxValidationProvider.SetValidationRule(templateNameTextEdit, new ChainValidationRule(new RequiredValidationRule(), new ASCIIValidationRule()));
			this.ShowEnableTableLayoutPane(false);
			this.EnableSave(false);
		}

		/// <summary>
		/// The bean reports the results of load, save and validate through these delegates, each
		/// with a flag for success.
		/// </summary>
		public EditMailTemplateForm(EmailTemplateBean bean) : this()
		{
			this.bean = bean;

			bean.OnLoad = OnLoad;
			bean.OnSave = OnSave;
			bean.OnValidate = OnValidate;
		}

		private string TemplateName
		{
			get => templateNameTextEdit.Text;
			set => templateNameTextEdit.Text = value;
		}

		private BLBaseGUID SelectedType
		{
			get => templateTypesComboBoxEdit.GetSelectedKey<BLBaseGUID>();
			set => ComboHelper.SelectItemByKey(value, templateTypesComboBoxEdit);
		}

		private bool TemplateEnabled
		{
			get => enabledCheckEdit.Checked;
			set => enabledCheckEdit.Checked = value;
		}

		private void AddFaces(IReadOnlyDictionary<string, IReadOnlyList<string>> facesByDomains)
		{
			facesCheckedComboBoxEdit.AddItems(facesByDomains);
		}

		private IReadOnlyList<string> Faces
		{
			get => facesCheckedComboBoxEdit.GetSelectedItems<string>();
			set => facesCheckedComboBoxEdit.SetSelectedItems(value);
		}

		private void EnableSave(bool enable)
		{
			saveButton.Enabled = enable;
		}

		private void EnableSaveAndValidate(bool enable)
		{
			EnableSave(enable);
			EnableValidate(enable);
		}

		private void EnableValidate(bool enable)
		{
			validdateSimpleButton.Enabled = enable;
		}

		private void EnableNameEdit(bool enable)
		{
			templateNameTextEdit.Enabled = enable;
		}

		private void ShowEnableTableLayoutPane(bool show)
		{
			enableTableLayoutPanel.Visible = show;
		}

		private void ShowEnabledCheckEdit(bool show)
		{
			enabledCheckEdit.Visible = show;
		}

		private void ShowFacesPanel(bool show)
		{
			facesPanelControl.Visible = show;
		}

		/// <summary>
		/// The faces selector and the plain enabled checkbox never show together; the row that
		/// holds them is shown either way.
		/// </summary>
		private void ShowFacesControl(bool useFaces)
		{
			if (useFaces)
			{
				ShowFacesPanel(true);
				ShowEnabledCheckEdit(false);
				ShowEnableTableLayoutPane(true);
			}
			else
			{
				ShowFacesPanel(false);
				ShowEnabledCheckEdit(true);
				ShowEnableTableLayoutPane(true);
			}
		}

		#endregion ===========================================================  CONSTRUCTION  ==============================================================

		#region ==============================================================  METHODS  ==============================================================

		/// <summary>
		/// Copies bean.EmailTemplateEditable into the controls. A null type selects the first combo
		/// item, a null faces list becomes empty, and a null Enabled becomes false. Texts for
		/// languages without an editor are skipped. Each editor's change tracker is added after its
		/// text is set, so the loaded text counts as unchanged.
		/// </summary>
		private void Init()
		{
			BLEmailTemplateEditable templateEditable = bean.EmailTemplateEditable;
			TemplateName = templateEditable.Name;
			EnableNameEdit(templateEditable.NameChangeable);

			ComboHelper.AddComboDictionaryItems(bean.TemplateTypes, null, templateTypesComboBoxEdit);
			if (templateEditable.Type != null)
			{
				SelectedType = templateEditable.Type;
			}
			else
			{
				templateTypesComboBoxEdit.SelectedIndex = 0;
			}

			changedValues = new ChangedValues(new ChangedValue(() => TemplateName));
			foreach (var emailTemplateText in templateEditable.EmailTemplateTexts)
			{
				LanguageCode languageCode = emailTemplateText.Key;
				if (textEditors.ContainsKey(languageCode))
				{
					MailTemplateTextEditor textEditor = textEditors[languageCode];
					textEditor.SetText(emailTemplateText.Value);
					changedValues.Add(textEditor.CreateChangedValues());
				}
			}

			AddFaces(bean.FacesByDomains);
			Faces = templateEditable.EnabledOnFaces ?? new List<string>();

			TemplateEnabled = templateEditable.Enabled ?? false;

			// Create mode sets face visibility through the type combo's SelectedValueChanged
			// handler instead.
			if ((bean.OperationType == OperationType.Edit) || (bean.OperationType == OperationType.View))
			{
				ShowFacesControl(templateEditable.UseFaces);
			}
		}

		/// <summary>
		/// Every language editor gets the same parameter list.
		/// </summary>
		private void SetParameters(ICollection<string> parameters)
		{
			foreach (MailTemplateTextEditor textEditor in textEditors.Values)
			{
				textEditor.SetParameters(parameters);
			}
		}

		#endregion ===========================================================  METHODS  ==============================================================

		#region ==============================================================  UI CALLS  ==============================================================

		/// <summary>
		/// A failed load (false) leaves the form as it is. Face admins get Save at once with
		/// Validate off, since AddTextPage already disabled their text editors; other users may
		/// validate unless in View mode.
		/// </summary>
		private void OnLoad(bool isLoaded)
		{
			Invoke(new MethodInvoker(() =>
			{
				if (isLoaded)
				{
					Init();
					ICollection<string> emailTemplateParameters = bean.EmailTemplateEditable.Parameters;
					SetParameters(emailTemplateParameters);
					if (bean.IsFaceAdmin)
					{
						EnableValidate(false);
						EnableSave(true);
					}
					else
					{
						EnableValidate(bean.OperationType != OperationType.View);
					}
				}
			}));
		}

		/// <summary>
		/// On success the dialog closes; on failure both buttons come back, as saveButton_Click
		/// disabled them.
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
					EnableSaveAndValidate(true);
				}
			}));
		}

		/// <summary>
		/// Errors come keyed by language. An editor whose language has no entry gets null, which
		/// clears its old errors. Save is enabled only when the error collection is empty, and
		/// Validate is re-enabled in every case, even when the flag is false.
		/// </summary>
		private void OnValidate(bool isLoaded)
		{
			Invoke(new MethodInvoker(() =>
			{
				if (isLoaded)
				{
					var emailTemplateValidationErrors = bean.EmailTemplateValidationErrors;
					if (!CollectionUtils.IsEmpty(emailTemplateValidationErrors))
					{
						foreach (var textEditor in textEditors)
						{
							LanguageCode languageCode = textEditor.Key;
							BLEmailTemplateValidationErrors languageErrors = emailTemplateValidationErrors.ContainsKey(languageCode) ? emailTemplateValidationErrors[languageCode] : null;
							textEditor.Value.SetErrors(languageErrors);
						}
					}
					else
					{
						foreach (MailTemplateTextEditor textEditor in textEditors.Values)
						{
							textEditor.SetErrors(null);
						}

						EnableSave(true);
					}
				}

				EnableValidate(true);
			}));
		}

		/// <summary>
		/// The default language's tab is selected and marked as default. Each editor's OnChanged
		/// hooks to this form's OnChanged, so typing disables Save.
		/// </summary>
		private MailTemplateTextEditor AddTextPage(LanguageCode languageCode, string language)
		{
			MailTemplateTextEditorTabPage editorTabPage = new MailTemplateTextEditorTabPage { Text = language };
			textsTabControl.TabPages.Add(editorTabPage);
			MailTemplateTextEditor textEditor = editorTabPage.Content;
			if (languageCode.Equals(bean.DefaultLanguageCode))
			{
				textsTabControl.SelectedTabPage = editorTabPage;
				textEditor.SetDefaultLanguage(language);
			}

			textEditor.Enabled = !bean.IsFaceAdmin;
			textEditor.OnChanged += OnChanged;

			return textEditor;
		}

		#endregion ===========================================================  UI CALLS  ==============================================================

		#region ==============================================================  EVENTS  ==============================================================

		/// <summary>
		/// Tabs are built before the mode switch because Init and the type handlers write into
		/// textEditors.
		/// </summary>
		private void EditMailTemplateForm_Load(object sender, EventArgs e)
		{
			IDictionary<LanguageCode, Language> languages = bean.Languages;
			textEditors = new Dictionary<LanguageCode, MailTemplateTextEditor>(languages.Count);

			foreach (Language language in languages.Values)
			{
				LanguageCode languageCode = language.Code;
				string name = language.Name;

				MailTemplateTextEditor textEditor = AddTextPage(languageCode, name);

				textEditors.Add(languageCode, textEditor);
			}

			switch (bean.OperationType)
			{
				case OperationType.Create:
				{
					templateTypesComboBoxEdit.Enabled = bean.TypeChangeable;
					// This is subscribed before Init so that Init's type selection also pushes
					// that type's parameters and face visibility.
					templateTypesComboBoxEdit.SelectedValueChanged += templateTypesComboBoxEdit_SelectedValueChanged;
					Init();
					Text = Resources.CREATE_EMAIL_TEMPLATE;

					// This is subscribed after Init so the initial selection does not trigger the
					// parameter-conflict prompt.
					templateTypesComboBoxEdit.EditValueChanging += templateTypesComboBoxEdit_EditValueChanging;
					break;
				}

				case OperationType.Edit:
				{
					EnableNameEdit(false);
					templateTypesComboBoxEdit.Enabled = false;
					Text = Resources.EDIT_EMAIL_TEMPLATE;
					break;
				}

				case OperationType.View:
				{
					DevExpressControlHelper.SetReadonly(true, this);
					EnableSaveAndValidate(false);
					Text = Resources.VIEW_EMAIL_TEMPLATE;
					break;
				}
			}

			// Fixes the current laid-out size as the smallest size the form can take.
			MinimumSize = new System.Drawing.Size(Width, Height);
		}

		private void templateNameTextEdit_Validated(object sender, EventArgs e)
		{
			dxValidationProvider.Validate((Control) sender);

		}

		/// <summary>
		/// Returns the old parameters missing from the new set. Example: old {a, b, c} and new {b,
		/// d} give {a, c}; a parameter listed twice in old is returned twice.
		/// </summary>
		private static ICollection<string> GetDiffParameters(ICollection<string> newParams, ICollection<string> oldParams)
		{
			ICollection<string> diffParameters = new List<string>();
			foreach (string oldParam in oldParams)
			{
				bool contains = newParams.Contains(oldParam);
				if (!contains)
				{
					diffParameters.Add(oldParam);
				}
			}

			return diffParameters;
		}

		/// <summary>
		/// Before the type changes, finds parameters that the current type has and the new type
		/// lacks and that an editor's text still uses. Conflicts are gathered across all editors,
		/// so one parameter can appear more than once. Yes removes them from every editor; No sets
		/// Cancel, so the combo keeps the old type.
		/// </summary>
		private void templateTypesComboBoxEdit_EditValueChanging(object sender, ChangingEventArgs e)
		{
			ComboDictionaryItem<BLBaseGUID> newValue = (ComboDictionaryItem<BLBaseGUID>) e.NewValue;
			BLBaseGUID key = newValue.Key;

			BLEmailTemplateType newType = bean.EmailTemplateTypesConfig[key];
			ICollection<string> newParams = newType.Parameters;

			BLEmailTemplateType oldType = bean.EmailTemplateTypesConfig[SelectedType];
			ICollection<string> oldParams = oldType.Parameters;

			ICollection<string> diffParams = GetDiffParameters(newParams, oldParams);

			List<string> conflictParams = new List<string>();
			foreach (MailTemplateTextEditor textEditor in textEditors.Values)
			{
				conflictParams.AddRange(textEditor.GetConflictParameters(diffParams));
			}

			if (CollectionUtils.IsEmpty(conflictParams))
			{
				return;
			}

			string conflictMessage;
			// A single conflict uses the one-parameter message; otherwise the names go one per
			// line, each after " - ".
			if (conflictParams.Count == 1)
			{
				string conflictParam = conflictParams.GetFirstElement();
				conflictMessage = string.Format(Resources.REMOVE_ONE_TEMPLATE_PARAMETER, conflictParam);
			}
			else
			{
				string conflictParamsStr = conflictParams.GetStringFromList("\n - ");
				conflictMessage = string.Format(Resources.REMOVE_TEMPLATE_PARAMETERS, conflictParamsStr);
			}

			if (conflictMessage.ShowQuestionMessage() == DialogResult.Yes)
			{
				foreach (MailTemplateTextEditor textEditor in textEditors.Values)
				{
					textEditor.RemoveConflictParameters(conflictParams);
				}
			}
			else
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Runs after a type change is accepted: editors get the new type's parameters, and the
		/// faces selector or the checkbox is shown to match the type.
		/// </summary>
		private void templateTypesComboBoxEdit_SelectedValueChanged(object sender, EventArgs e)
		{
			BLEmailTemplateType emailTemplateType = bean.EmailTemplateTypesConfig[SelectedType];
			ICollection<string> parameters = emailTemplateType.Parameters;
			SetParameters(parameters);
			ShowFacesControl(emailTemplateType.UseFaces);
		}

		/// <summary>
		/// Any text edit makes the last validation stale, so Save waits for another Validate.
		/// </summary>
		private void OnChanged()
		{
			EnableSave(false);
		}

		/// <summary>
		/// Writes name, type, faces and enabled flag into the bean's editable object, then lets
		/// each editor save its own text. Nothing is written when the name rule fails.
		/// </summary>
		private void Save()
		{
			if (!dxValidationProvider.Validate())
			{
				return;
			}

			BLEmailTemplateEditable emailTemplateEditable = bean.EmailTemplateEditable;
			emailTemplateEditable.Name = TemplateName;
			emailTemplateEditable.Type = SelectedType;
			emailTemplateEditable.EnabledOnFaces = Faces;
			emailTemplateEditable.Enabled = TemplateEnabled;

			foreach (var textEditor in textEditors)
			{
				MailTemplateTextEditor editor = textEditor.Value;

				editor.Save();
			}
		}

		/// <summary>
		/// The loop checks every editor with no early exit, so each one shows its required-field
		/// state before the name rule is checked. Both buttons stay disabled until OnValidate
		/// reports back; a null Validate delegate leaves them disabled.
		/// </summary>
		private void validdateSimpleButton_Click(object sender, EventArgs e)
		{
			bool allValid = true;
			foreach (var textEditor in textEditors)
			{
				MailTemplateTextEditor editor = textEditor.Value;

				if (!editor.ValidateRequiredFields())
				{
					allValid = false;
				}
			}

			if (!allValid || !dxValidationProvider.Validate())
			{
				return;
			}

			Save();

			EnableSaveAndValidate(false);

			bean.Validate?.Invoke();
		}

		/// <summary>
		/// Save runs before the empty-text check, so the bean already holds the form's values when
		/// the default-language text is found empty and the dialog refuses to continue.
		/// </summary>
		private void saveButton_Click(object sender, EventArgs e)
		{
			if (!dxValidationProvider.Validate())
			{
				return;
			}

			Save();

			LanguageCode defaultLanguageCode = bean.DefaultLanguageCode;
			if (textEditors[defaultLanguageCode].IsEmpty)
			{
				string message = string.Format(Resources.DEFAULT_LANGUAGE_TEMPLATE_COULD_NOT_BE_EMPTY, bean.Languages[defaultLanguageCode]);
				message.ShowErrorMessage();
				return;
			}

			// Both buttons stay disabled until the bean's OnSave callback reports success (close)
			// or failure (re-enable).
			EnableSaveAndValidate(false);
			bean.Save?.Invoke();
		}

		/// <summary>
		/// The prompt appears only when the name or an editor text differs from what Init recorded;
		/// otherwise the form closes at once.
		/// </summary>
		private void cancelButton_Click(object sender, EventArgs e)
		{
			if (changedValues.Changed())
			{
				bool confirmed = Resources.YOU_DIDNT_SAVE_CHANGES_CLOSE_ANYWAY.ShowWarningMessage(MessageBoxButtons.YesNo) == DialogResult.Yes;
				if (!confirmed)
				{
					return;
				}
			}

			Close();
		}

		#endregion ===========================================================  EVENTS  ==============================================================

		/// <summary>
		/// The enabled checkbox and the faces panel share one row of enableTableLayoutPanel above
		/// the language tabs, which fill the rest. Hidden controls are skipped by the validation
		/// provider.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			cancelButton = new SimpleButton();
			saveButton = new SimpleButton();
			templateNameTextEdit = new TextEdit();
			textsTabControl = new XtraTabControl();
			enabledCheckEdit = new CheckEdit();
			templateTypesComboBoxEdit = new ComboBoxEdit();
			dxValidationProvider = new DXValidationProvider(components);
			templateNameLabelControl = new LabelControl();
			templateTypeLabelControl = new LabelControl();
			validdateSimpleButton = new SimpleButton();
			tableLayoutPanel = new TableLayoutPanel();
			enableTableLayoutPanel = new TableLayoutPanel();
			facesPanelControl = new PanelControl();
			facesLabelControl = new LabelControl();
			facesCheckedComboBoxEdit = new GroupedCheckedComboBoxEdit();
			((ISupportInitialize) templateNameTextEdit.Properties).BeginInit();
			((ISupportInitialize) textsTabControl).BeginInit();
			((ISupportInitialize) enabledCheckEdit.Properties).BeginInit();
			((ISupportInitialize) templateTypesComboBoxEdit.Properties).BeginInit();
			((ISupportInitialize) dxValidationProvider).BeginInit();
			tableLayoutPanel.SuspendLayout();
			enableTableLayoutPanel.SuspendLayout();
			((ISupportInitialize) facesPanelControl).BeginInit();
			facesPanelControl.SuspendLayout();
			((ISupportInitialize) facesCheckedComboBoxEdit.Properties).BeginInit();
			SuspendLayout();
			// 
			// cancelButton
			// 
			cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.Location = new System.Drawing.Point(722, 453);
			cancelButton.Name = "cancelButton";
			cancelButton.Size = new System.Drawing.Size(75, 23);
			cancelButton.TabIndex = 7;
			cancelButton.Text = "Cancel";
			cancelButton.Click += cancelButton_Click;
			// 
			// saveButton
			// 
			saveButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			saveButton.Location = new System.Drawing.Point(641, 453);
			saveButton.Name = "saveButton";
			saveButton.Size = new System.Drawing.Size(75, 23);
			saveButton.TabIndex = 6;
			saveButton.Text = "Save";
			saveButton.Click += saveButton_Click;
			// 
			// templateNameTextEdit
			// 
			templateNameTextEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			templateNameTextEdit.Location = new System.Drawing.Point(95, 11);
			templateNameTextEdit.Name = "templateNameTextEdit";
			templateNameTextEdit.Size = new System.Drawing.Size(315, 20);
			templateNameTextEdit.TabIndex = 1;
			templateNameTextEdit.Validated += templateNameTextEdit_Validated;
			// 
			// textsTabControl
			// 
			textsTabControl.Appearance.BackColor = System.Drawing.Color.Transparent;
			textsTabControl.Appearance.Options.UseBackColor = true;
			textsTabControl.Dock = DockStyle.Fill;
			textsTabControl.Location = new System.Drawing.Point(3, 26);
			textsTabControl.Name = "textsTabControl";
			textsTabControl.Size = new System.Drawing.Size(781, 383);
			textsTabControl.TabIndex = 1;
			textsTabControl.UseDisabledStatePainter = false;
			// 
			// enabledCheckEdit
			// 
			enabledCheckEdit.EditValue = true;
			enabledCheckEdit.Location = new System.Drawing.Point(1, 1);
			enabledCheckEdit.Margin = new Padding(1);
			enabledCheckEdit.Name = "enabledCheckEdit";
			enabledCheckEdit.Properties.AutoWidth = true;
			enabledCheckEdit.Properties.Caption = "Enable notifications";
			enabledCheckEdit.Size = new System.Drawing.Size(115, 19);
			enabledCheckEdit.TabIndex = 0;
			// 
			// templateTypesComboBoxEdit
			// 
			templateTypesComboBoxEdit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			templateTypesComboBoxEdit.Location = new System.Drawing.Point(549, 11);
			templateTypesComboBoxEdit.Name = "templateTypesComboBoxEdit";
			templateTypesComboBoxEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			templateTypesComboBoxEdit.Properties.Sorted = true;
			templateTypesComboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			templateTypesComboBoxEdit.Size = new System.Drawing.Size(248, 20);
			templateTypesComboBoxEdit.TabIndex = 3;
			// 
			// dxValidationProvider
			// 
			dxValidationProvider.ValidateHiddenControls = false;
			// 
			// templateNameLabelControl
			// 
			templateNameLabelControl.Location = new System.Drawing.Point(12, 14);
			templateNameLabelControl.Name = "templateNameLabelControl";
			templateNameLabelControl.Size = new System.Drawing.Size(77, 13);
			templateNameLabelControl.TabIndex = 0;
			templateNameLabelControl.Text = "Template name:";
			// 
			// templateTypeLabelControl
			// 
			templateTypeLabelControl.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			templateTypeLabelControl.Location = new System.Drawing.Point(470, 14);
			templateTypeLabelControl.Name = "templateTypeLabelControl";
			templateTypeLabelControl.Size = new System.Drawing.Size(73, 13);
			templateTypeLabelControl.TabIndex = 2;
			templateTypeLabelControl.Text = "Template type:";
			// 
			// validdateSimpleButton
			// 
			validdateSimpleButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			validdateSimpleButton.Location = new System.Drawing.Point(560, 453);
			validdateSimpleButton.Name = "validdateSimpleButton";
			validdateSimpleButton.Size = new System.Drawing.Size(75, 23);
			validdateSimpleButton.TabIndex = 5;
			validdateSimpleButton.Text = "Validate";
			validdateSimpleButton.Click += validdateSimpleButton_Click;
			// 
			// tableLayoutPanel
			// 
			tableLayoutPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			tableLayoutPanel.ColumnCount = 1;
			tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tableLayoutPanel.Controls.Add(enableTableLayoutPanel, 0, 0);
			tableLayoutPanel.Controls.Add(textsTabControl, 0, 1);
			tableLayoutPanel.Location = new System.Drawing.Point(10, 37);
			tableLayoutPanel.Name = "tableLayoutPanel";
			tableLayoutPanel.RowCount = 2;
			tableLayoutPanel.RowStyles.Add(new RowStyle());
			tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			tableLayoutPanel.Size = new System.Drawing.Size(787, 412);
			tableLayoutPanel.TabIndex = 4;
			// 
			// enableTableLayoutPanel
			// 
			enableTableLayoutPanel.ColumnCount = 2;
			enableTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
			enableTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
			enableTableLayoutPanel.Controls.Add(facesPanelControl, 1, 0);
			enableTableLayoutPanel.Controls.Add(enabledCheckEdit, 0, 0);
			enableTableLayoutPanel.Dock = DockStyle.Fill;
			enableTableLayoutPanel.Location = new System.Drawing.Point(1, 1);
			enableTableLayoutPanel.Margin = new Padding(1);
			enableTableLayoutPanel.Name = "enableTableLayoutPanel";
			enableTableLayoutPanel.RowCount = 1;
			enableTableLayoutPanel.RowStyles.Add(new RowStyle());
			enableTableLayoutPanel.Size = new System.Drawing.Size(785, 21);
			enableTableLayoutPanel.TabIndex = 0;
			// 
			// facesPanelControl
			// 
			facesPanelControl.BorderStyle = BorderStyles.NoBorder;
			facesPanelControl.Controls.Add(facesLabelControl);
			facesPanelControl.Controls.Add(facesCheckedComboBoxEdit);
			facesPanelControl.Dock = DockStyle.Fill;
			facesPanelControl.Location = new System.Drawing.Point(117, 0);
			facesPanelControl.Margin = new Padding(0);
			facesPanelControl.Name = "facesPanelControl";
			facesPanelControl.Size = new System.Drawing.Size(671, 21);
			facesPanelControl.TabIndex = 1;
			facesPanelControl.UseDisabledStatePainter = false;
			// 
			// facesLabelControl
			// 
			facesLabelControl.Location = new System.Drawing.Point(3, 4);
			facesLabelControl.Name = "facesLabelControl";
			facesLabelControl.Size = new System.Drawing.Size(136, 13);
			facesLabelControl.TabIndex = 0;
			facesLabelControl.Text = "Enable notification on faces:";
			// 
			// facesCheckedComboBoxEdit
			// 
			facesCheckedComboBoxEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			facesCheckedComboBoxEdit.Location = new System.Drawing.Point(144, 1);
			facesCheckedComboBoxEdit.Name = "facesCheckedComboBoxEdit";
			facesCheckedComboBoxEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			facesCheckedComboBoxEdit.Size = new System.Drawing.Size(141, 20);
			facesCheckedComboBoxEdit.TabIndex = 1;
			// 
			// EditMailTemplateForm
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(809, 488);
			Controls.Add(tableLayoutPanel);
			Controls.Add(validdateSimpleButton);
			Controls.Add(templateTypeLabelControl);
			Controls.Add(templateNameLabelControl);
			Controls.Add(cancelButton);
			Controls.Add(saveButton);
			Controls.Add(templateNameTextEdit);
			Controls.Add(templateTypesComboBoxEdit);
			MaximizeBox = false;
			MinimumSize = new System.Drawing.Size(400, 340);
			Name = "EditMailTemplateForm";
			ShowIcon = false;
			SizeGripStyle = SizeGripStyle.Show;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "EditMailTemplateForm";
			Load += EditMailTemplateForm_Load;
			((ISupportInitialize) templateNameTextEdit.Properties).EndInit();
			((ISupportInitialize) textsTabControl).EndInit();
			((ISupportInitialize) enabledCheckEdit.Properties).EndInit();
			((ISupportInitialize) templateTypesComboBoxEdit.Properties).EndInit();
			((ISupportInitialize) dxValidationProvider).EndInit();
			tableLayoutPanel.ResumeLayout(false);
			enableTableLayoutPanel.ResumeLayout(false);
			((ISupportInitialize) facesPanelControl).EndInit();
			facesPanelControl.ResumeLayout(false);
			facesPanelControl.PerformLayout();
			((ISupportInitialize) facesCheckedComboBoxEdit.Properties).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}

}
