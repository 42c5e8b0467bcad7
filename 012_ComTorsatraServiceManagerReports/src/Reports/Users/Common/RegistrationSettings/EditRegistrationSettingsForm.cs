/*
 * Runs a DevExpress dialog that edits the registration settings held by a
 * RegistrationSettingsBean. The public constructor registers OnLoad and OnSave as callbacks on the
 * bean. OnLoad fills the controls from bean.RegistrationSettings and enables Save. The Save click
 * copies the control values back into that settings object, disables the button and calls
 * bean.Save. OnSave then closes the form or re-enables Save. The email, SMS and avatar sections
 * are shown, filled and written back only when the bean's matching feature flag is on. Phone
 * warnings and missing-SMS errors go through errorProvider, and only the Critical ones block
 * saving.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Find;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RegistrationSettings.View;
using Com.Torsatra.ServiceManager.UIComponents;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Controls;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Identify;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RegistrationSettings
{
	internal class EditRegistrationSettingsForm : BaseForm
	{
		/// <summary>
		/// Supplies the settings being edited, the feature flags, the lookup dictionaries and the
		/// load, save and edit-template callbacks.
		/// </summary>
		private readonly RegistrationSettingsBean bean;
		
		private IContainer components;
		private SimpleButton cancelButton;
		private SimpleButton saveButton;
		private SpinEdit minPasswordLengSpinEdit;
		private ComboBoxEdit passwordStrengthThresholdComboBoxEdit;
		private CheckEdit emailConfirmationCheckEdit;
		private GroupControl registrationSettingsGroup;
		private LabelControl symbolsLabelControl;
		private LabelControl passwordsShorterThanSymbolsLabelControl;
		private LabelControl blockPasswordsWeakerThanLabelControl;
		private LabelControl passwordStrengthLabelControl;
		private HyperLinkEdit existingUsersEmailTemplateHyperLinkEdit;
		private HyperLinkEdit newUsersEmailTemplateHyperLinkEdit;
		private CheckEdit emailActivationCheckEdit;
		private FlowLayoutPanel flowLayoutPanel;
		private PanelControl layoutPanelControl;
		private ProfileRegistrationSettingsControl profileRegistrationSettingsControl;
		private LabelControl emailConfirmationTooltipLabelControl;
		private LabelControl emailActivationLabelControl;
		private FlowLayoutPanel phonePanel;
		private CheckEdit phoneCheckEdit;
		private LabelControl phoneTooltipLabelControl;
		private HyperLinkEdit newUserPhoneSmsMessageHyperLinkEdit;
		private DXErrorProvider errorProvider;
		private HyperLinkEdit existingPlayersSmsMessageHyperLinkEdit;
		private FlowLayoutPanel emailVerificationFlowLayoutPanel;
		private PanelControl avatarPanel;
		private CheckedComboBoxEdit avatarsCheckedComboBoxEdit;
		private LabelControl avatarLabelControl;
		private CheckEdit avatarsCheckEdit;
		private DXValidationProvider validationProvider;

		/// <summary>
		/// Wires handlers that InitializeComponent does not attach. Save and the avatar pack combo
		/// start disabled until OnLoad succeeds and the random-avatar box is checked.
		/// </summary>
		private EditRegistrationSettingsForm()
		{		
			InitializeComponent();
			DevExpressControlHelper.IncludeBarManager(this);
			passwordStrengthLabelControl.Font = new Font(passwordStrengthLabelControl.Font, FontStyle.Bold);
			phoneCheckEdit.CheckedChanged += phoneCheckEdit_CheckedChanged;
			newUserPhoneSmsMessageHyperLinkEdit.OpenLink += phoneSmsMessageHyperLinkEdit_OpenLink;
			existingPlayersSmsMessageHyperLinkEdit.OpenLink += existingPlayersSmsMessageHyperLinkEdit_OpenLink;
			phoneCheckEdit.Properties.AppearanceReadOnly.ForeColor = UserColors.GrayColor;
			avatarsCheckEdit.CheckedChanged += avatarsCheckEdit_CheckedChanged;
			CheckedComboHelper.InitCheckedComboBoxEdit(avatarsCheckedComboBoxEdit);
			// Re-runs the combo's validation rule each time the combo is validated, so its error
			// icon updates without waiting for Save.
			avatarsCheckedComboBoxEdit.Validated += (_, __) => validationProvider.Validate(avatarsCheckedComboBoxEdit);
			avatarsCheckedComboBoxEdit.Properties.AllowHtmlDraw = DefaultBoolean.False;
			avatarsCheckedComboBoxEdit.Enabled = false;
			DevExpressControlHelper.SetStyleForReadonlyControls(this);

			EnableSaving(false);
		}

		/// <summary>
		/// Chains to the private constructor first, so every control exists before the bean's
		/// callbacks and feature flags are applied. FieldStatusChanged re-runs the phone warning
		/// check whenever field statuses change.
		/// </summary>
		public EditRegistrationSettingsForm(RegistrationSettingsBean bean) : this()
		{
			this.bean = bean;
			bean.OnLoad = OnLoad;
			bean.OnSave = OnSave;
			phonePanel.Visible = bean.SmsNotificationFeatureEnabled;
			avatarPanel.Visible = bean.AvatarFeatureEnabled;
			profileRegistrationSettingsControl.Init(bean, true);
			bean.FieldStatusChanged += ValidateCheckEdits;
		}

		private BLBaseGUID SelectPasswordStrengthThreshold => ComboHelper.GetSelectedKey<BLBaseGUID>(passwordStrengthThresholdComboBoxEdit);

		private bool EmailConfirmation
		{
			get { return emailConfirmationCheckEdit.Checked; }
			set { emailConfirmationCheckEdit.Checked = value; }
		}

		private bool EmailActivation
		{
			get { return emailActivationCheckEdit.Checked; }
			set { emailActivationCheckEdit.Checked = value; }
		}

		private bool PhoneConfirmation
		{
			get { return phoneCheckEdit.Checked; }
			set { phoneCheckEdit.Checked = value; }
		}

		private int MinPasswordLength
		{
			// The spin edit is integer-only with a maximum of 99, so converting its decimal value
			// loses nothing.
			get { return Convert.ToInt32(minPasswordLengSpinEdit.Value); }
			set { minPasswordLengSpinEdit.Value = value; }
		}

		private bool SetRandomAvatar
		{
			get { return avatarsCheckEdit.Checked; }
			set { avatarsCheckEdit.Checked = value; }
		}

		/// <summary>
		/// Invoke runs the body on the form's UI thread, so the bean can report load completion
		/// from another thread. isLoaded false leaves Save disabled.
		/// </summary>
		private void OnLoad(bool isLoaded)
		{
			Invoke(new MethodInvoker(() =>
			{
				if (isLoaded)
				{
					var registrationSettings = bean.RegistrationSettings;
					Text = string.Format("{0}: {1}",
							Resources.EDIT_REGISTRATION_SETTINGS,
							registrationSettings.Faces);
					// When a feature is off, its check boxes keep their unchecked defaults and
					// saveButton_Click does not write them back.
					if (bean.EmailNotificationFeatureEnabled)
					{
						EmailConfirmation = registrationSettings.EmailConfirmation;
						EmailActivation = registrationSettings.EmailActivation;
					}

					if (bean.SmsNotificationFeatureEnabled)
					{
						PhoneConfirmation = registrationSettings.PhoneVerification;
					}

					profileRegistrationSettingsControl.LoadData();

					ComboHelper.AddComboDictionaryItems(bean.PasswordStrengthThreshold,
						registrationSettings.PasswordStrengthThreshold, passwordStrengthThresholdComboBoxEdit);
					MinPasswordLength = registrationSettings.MinPasswdLength;
					if (bean.AvatarFeatureEnabled)
					{
						var selectedAvatarsPackIds = bean.RegistrationSettings.AvatarsPacks.Select(pack => pack.Id).ToList();
						// For example, two stored packs check the box, which enables the combo
						// through avatarsCheckEdit_CheckedChanged. Both pack ids are then
						// pre-checked in the combo.
						SetRandomAvatar = selectedAvatarsPackIds.Any();
						CheckedComboHelper.AddComboDictionaryItems(bean.AvatarPacks, selectedAvatarsPackIds, avatarsCheckedComboBoxEdit);
						// The rule is attached only after the items are loaded, and it receives
						// the same pack dictionary the combo was filled from.
						validationProvider.SetValidationRule(avatarsCheckedComboBoxEdit,
							new PublishedAvatarsValidationRule(bean.AvatarPacks));
					}
					EnableSaving(true);
				}
				else
				{
					EnableSaving(false);
				}									
			}));
		}

	/// <summary>
	/// Stops on any failed validation rule or any Critical error, such as an unset SMS message.
	/// Phone verification notices are only Warnings and do not block.
	/// </summary>
	private void saveButton_Click(object sender, EventArgs e)
	{
		if (!validationProvider.Validate() || errorProvider.HasErrorsOfType(ErrorType.Critical))
		{
			return;
		}

		var registrationSettings = bean.RegistrationSettings;
		if (bean.EmailNotificationFeatureEnabled)
		{
			registrationSettings.EmailActivation = EmailActivation;
			registrationSettings.EmailConfirmation = EmailConfirmation;
		}

		if (bean.SmsNotificationFeatureEnabled)
		{
			registrationSettings.PhoneVerification = PhoneConfirmation;
		}

		registrationSettings.PasswordStrengthThreshold = SelectPasswordStrengthThreshold;
		registrationSettings.MinPasswdLength = MinPasswordLength;

		if (bean.AvatarFeatureEnabled)
		{
			var selectedAvatarsPackIds = CheckedComboHelper.GetCheckedKeys<BLBaseGUID>(avatarsCheckedComboBoxEdit);
			// Unchecking random avatar stores null, not an empty list. Checked ids are mapped back
			// to pack objects through the bean.AvatarPacks indexer.
			registrationSettings.AvatarsPacks = SetRandomAvatar
				? selectedAvatarsPackIds.Select(id => bean.AvatarPacks[id]).ToList()
				: null;
		}

		// Save stays disabled while the save is pending, so repeated clicks cannot start a second
		// save. OnSave re-enables it or closes the form.
		EnableSaving(false);
		bean.Save?.Invoke();
	}
		
	/// <summary>
	/// Sets DialogResult to Cancel before closing, so the caller can tell this form was cancelled.
	/// </summary>
	private void cancelButton_Click(object sender, EventArgs e)
	{
		DialogResult = DialogResult.Cancel;
		this.Close();
	}

		private void EnableSaving(bool enable)
		{
			saveButton.Enabled = enable;
		}

		/// <summary>
		/// The link is enabled only when the email feature is on and a template id exists. Tag
		/// keeps the id for templateHyperLinkEdit_OpenLink.
		/// </summary>
		private void SetTemplateId(HyperLinkEdit hyperLinkEdit, BLBaseGUID templateId)
		{
			hyperLinkEdit.Enabled = bean.EmailNotificationFeatureEnabled && templateId != null;
			hyperLinkEdit.Tag = templateId; 
		}
			
		/// <summary>
		/// The size at first load becomes the minimum size, so the user can enlarge the dialog but
		/// not shrink it below its designed layout.
		/// </summary>
		private void EditRegistrationSettingsForm_Load(object sender, EventArgs e)
		{
			emailVerificationFlowLayoutPanel.Visible = bean.EmailNotificationFeatureEnabled;
			var options = bean.Options;
			SetTemplateId(newUsersEmailTemplateHyperLinkEdit, options.PlayerEmailConfirmationNewPlayerTemplateId);
			SetTemplateId(existingUsersEmailTemplateHyperLinkEdit, options.PlayerEmailConfirmationExistingPlayerTemplateId);
			MinimumSize = new Size(Width, Height);
		}

		/// <summary>
		/// isLoaded true means the save succeeded and the form closes. Otherwise Save is re-enabled
		/// so the user can retry with the edits still in the controls.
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
				return;
			}));
		}

		/// <summary>
		/// Activation can be toggled only while confirmation is checked. Disabling the box does not
		/// clear its checked state.
		/// </summary>
		private void emailConfirmation_CheckedChanged(object sender, EventArgs e)
		{
			emailActivationCheckEdit.Enabled = EmailConfirmation;
		}

		/// <summary>
		/// Handled stops HyperLinkEdit's default link handling. The template id stored by
		/// SetTemplateId is passed to bean.EditTemplate, if that callback is set.
		/// </summary>
		private void templateHyperLinkEdit_OpenLink(object sender, OpenLinkEventArgs e)
		{
			e.Handled = true;
			var templateId = (BLBaseGUID)((HyperLinkEdit)sender).Tag;
			bean.EditTemplate?.Invoke(templateId);
		}

		private void emailActivationCheckEdit_CheckedChanged(object sender, EventArgs e)
		{
			profileRegistrationSettingsControl.UpdateEmailFieldState(EmailActivation);
		}

		/// <summary>
		/// Both the warning and the SMS errors depend on PhoneConfirmation, so every toggle
		/// re-evaluates all three.
		/// </summary>
		private void phoneCheckEdit_CheckedChanged(object sender, EventArgs e)
		{
			ValidateCheckEdits();
			ValidateSmsMessage(bean.RegistrationSettings.SmsMessagesForNewPlayers, newUserPhoneSmsMessageHyperLinkEdit);
			ValidateSmsMessage(bean.RegistrationSettings.SmsMessagesForExistingPlayers, existingPlayersSmsMessageHyperLinkEdit);
		}

		/// <summary>
		/// Looks up the phone field by name. If the field list is null or holds no phone field, the
		/// current error is left untouched. SingleOrDefault throws if two fields share that name.
		/// Example: required on registration but optional in profile gives "...not required in
		/// Profile form". Optional in both gives "Registration and Profile form".
		/// </summary>
		private void ValidateCheckEdits()
		{
			var registrationSettingsField = bean.RegistrationSettingsFields
				?.SingleOrDefault(field => field.Name == bean.RegistrationFieldNames.Phone);
			if (registrationSettingsField == null)
				return;

			var fieldStatus = bean.RegistrationFieldStatus.Required;
			var isRequiredOnRegistration = fieldStatus.Equals(registrationSettingsField.RegistrationStatus.Key);
			var isRequiredInProfile = fieldStatus.Equals(registrationSettingsField.ProfileStatus.Key);
			if (isRequiredOnRegistration && isRequiredInProfile)
			{
				errorProvider.SetError(phoneCheckEdit, String.Empty);
				return;
			}

			var notRequiredForms = new List<string>();
			if (!isRequiredOnRegistration)
				notRequiredForms.Add("Registration");
			if (!isRequiredInProfile)
				notRequiredForms.Add("Profile");

			var form = string.Join(" and ", notRequiredForms);
			var warning = $"Players may not verify phone number because field is not required in {form} form";

			ValidateCheckEdit(phoneCheckEdit, warning);	
		}

		/// <summary>
		/// The warning shows only while the box is checked. Unchecking clears it.
		/// </summary>
		private void ValidateCheckEdit(CheckEdit checkEdit, string warning)
		{
			if (checkEdit.Checked)
			{
				errorProvider.SetError(checkEdit, warning, ErrorType.Warning);
				return;
			}

			errorProvider.SetError(checkEdit, String.Empty);
		}

		/// <summary>
		/// Opens a non-modal window. The settings object captured here receives the new messages
		/// only when the view model raises Saved, and then the link's Critical error is recomputed.
		/// </summary>
		private void phoneSmsMessageHyperLinkEdit_OpenLink(object sender, OpenLinkEventArgs e)
		{
			var settings = bean.RegistrationSettings;
			var viewModel = new EditSmsMessageViewModel(
				bean.Languages,
				bean.Options.DefaultLanguageCode,
				settings.SmsMessagesForNewPlayers,
				bean.SmsTemplateIdFeatureEnabled)
			{
				Title = "Edit SMS message for new players"
			};
			viewModel.Saved += () =>
			{
				settings.SmsMessagesForNewPlayers = viewModel.Messages.GetMessages();
				ValidateSmsMessage(settings.SmsMessagesForNewPlayers, newUserPhoneSmsMessageHyperLinkEdit);
			};
			var view = new EditSmsMessageWindow(viewModel);
			view.Show();
		}

		/// <summary>
		/// Works like phoneSmsMessageHyperLinkEdit_OpenLink, but for the existing-player messages
		/// and their link.
		/// </summary>
		private void existingPlayersSmsMessageHyperLinkEdit_OpenLink(object sender, OpenLinkEventArgs e)
		{
			var settings = bean.RegistrationSettings;
			var viewModel = new EditSmsMessageViewModel(
				bean.Languages,
				bean.Options.DefaultLanguageCode,
				settings.SmsMessagesForExistingPlayers,
				bean.SmsTemplateIdFeatureEnabled)
			{
				Title = "Edit SMS message for existing players"
			};
			viewModel.Saved += () =>
			{
				settings.SmsMessagesForExistingPlayers = viewModel.Messages.GetMessages();
				ValidateSmsMessage(settings.SmsMessagesForExistingPlayers, existingPlayersSmsMessageHyperLinkEdit);
			};
			var view = new EditSmsMessageWindow(viewModel);
			view.Show();
		}

		/// <summary>
		/// A message list counts as set if any language has a non-empty value. The Critical error
		/// appears only while phone verification is checked and every value is empty, and
		/// saveButton_Click refuses to save while it shows.
		/// </summary>
		private void ValidateSmsMessage(IEnumerable<SmsLocalizedText> messages, Control hyperLinkEdit)
		{
			var hasMessage = messages.Any(message => !String.IsNullOrEmpty(message.Value));
			errorProvider.SetError(
				hyperLinkEdit,
				PhoneConfirmation && !hasMessage ? "SMS message is not set" : String.Empty,
				ErrorType.Critical);
		}

		/// <summary>
		/// The combo's enabled state follows the checkbox, and validation runs immediately so the
		/// rule's error appears or clears with the toggle.
		/// </summary>
		private void avatarsCheckEdit_CheckedChanged(object sender, EventArgs e)
		{
			avatarsCheckedComboBoxEdit.Enabled = SetRandomAvatar;
			validationProvider.Validate(avatarsCheckedComboBoxEdit);
		}

		/// <summary>
		/// components owns errorProvider and validationProvider, so disposing it releases them with
		/// the form.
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
		/// Creates and lays out the controls. Cancel, Save, the email check boxes, the template
		/// links and Load are wired here, and the phone, SMS link and avatar handlers are wired in
		/// the private constructor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.cancelButton = new SimpleButton();
			this.saveButton = new SimpleButton();
			this.symbolsLabelControl = new LabelControl();
			this.minPasswordLengSpinEdit = new SpinEdit();
			this.passwordStrengthThresholdComboBoxEdit = new ComboBoxEdit();
			this.emailConfirmationCheckEdit = new CheckEdit();
			this.registrationSettingsGroup = new GroupControl();
			this.flowLayoutPanel = new FlowLayoutPanel();
			this.emailVerificationFlowLayoutPanel = new FlowLayoutPanel();
			this.emailConfirmationTooltipLabelControl = new LabelControl();
			this.newUsersEmailTemplateHyperLinkEdit = new HyperLinkEdit();
			this.existingUsersEmailTemplateHyperLinkEdit = new HyperLinkEdit();
			this.emailActivationCheckEdit = new CheckEdit();
			this.emailActivationLabelControl = new LabelControl();
			this.phonePanel = new FlowLayoutPanel();
			this.phoneCheckEdit = new CheckEdit();
			this.phoneTooltipLabelControl = new LabelControl();
			this.newUserPhoneSmsMessageHyperLinkEdit = new HyperLinkEdit();
			this.existingPlayersSmsMessageHyperLinkEdit = new HyperLinkEdit();
			this.layoutPanelControl = new PanelControl();
			this.blockPasswordsWeakerThanLabelControl = new LabelControl();
			this.passwordStrengthLabelControl = new LabelControl();
			this.passwordsShorterThanSymbolsLabelControl = new LabelControl();
			this.avatarPanel = new PanelControl();
			this.avatarsCheckedComboBoxEdit = new CheckedComboBoxEdit();
			this.avatarLabelControl = new LabelControl();
			this.avatarsCheckEdit = new CheckEdit();
			this.profileRegistrationSettingsControl = new ProfileRegistrationSettingsControl();
			this.errorProvider = new DXErrorProvider(this.components);
			this.validationProvider = new DXValidationProvider(this.components);
			((ISupportInitialize)(this.minPasswordLengSpinEdit.Properties)).BeginInit();
			((ISupportInitialize)(this.passwordStrengthThresholdComboBoxEdit.Properties)).BeginInit();
			((ISupportInitialize)(this.emailConfirmationCheckEdit.Properties)).BeginInit();
			((ISupportInitialize)(this.registrationSettingsGroup)).BeginInit();
			this.registrationSettingsGroup.SuspendLayout();
			this.flowLayoutPanel.SuspendLayout();
			this.emailVerificationFlowLayoutPanel.SuspendLayout();
			((ISupportInitialize)(this.newUsersEmailTemplateHyperLinkEdit.Properties)).BeginInit();
			((ISupportInitialize)(this.existingUsersEmailTemplateHyperLinkEdit.Properties)).BeginInit();
			((ISupportInitialize)(this.emailActivationCheckEdit.Properties)).BeginInit();
			this.phonePanel.SuspendLayout();
			((ISupportInitialize)(this.phoneCheckEdit.Properties)).BeginInit();
			((ISupportInitialize)(this.newUserPhoneSmsMessageHyperLinkEdit.Properties)).BeginInit();
			((ISupportInitialize)(this.existingPlayersSmsMessageHyperLinkEdit.Properties)).BeginInit();
			((ISupportInitialize)(this.layoutPanelControl)).BeginInit();
			this.layoutPanelControl.SuspendLayout();
			((ISupportInitialize)(this.avatarPanel)).BeginInit();
			this.avatarPanel.SuspendLayout();
			((ISupportInitialize)(this.avatarsCheckedComboBoxEdit.Properties)).BeginInit();
			((ISupportInitialize)(this.avatarsCheckEdit.Properties)).BeginInit();
			((ISupportInitialize)(this.errorProvider)).BeginInit();
			((ISupportInitialize)(this.validationProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.Location = new Point(653, 431);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new Size(75, 23);
			this.cancelButton.TabIndex = 3;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
			// 
			// saveButton
			// 
			this.saveButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.saveButton.Location = new Point(571, 431);
			this.saveButton.Name = "saveButton";
			this.saveButton.Size = new Size(75, 23);
			this.saveButton.TabIndex = 2;
			this.saveButton.Text = "Save";
			this.saveButton.Click += new EventHandler(this.saveButton_Click);
			// 
			// symbolsLabelControl
			// 
			this.symbolsLabelControl.Location = new Point(251, 48);
			this.symbolsLabelControl.Name = "symbolsLabelControl";
			this.symbolsLabelControl.Size = new Size(38, 13);
			this.symbolsLabelControl.TabIndex = 5;
			this.symbolsLabelControl.Text = "symbols";
			// 
			// minPasswordLengSpinEdit
			// 
			this.minPasswordLengSpinEdit.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			this.minPasswordLengSpinEdit.Location = new Point(179, 45);
			this.minPasswordLengSpinEdit.Name = "minPasswordLengSpinEdit";
			this.minPasswordLengSpinEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
			this.minPasswordLengSpinEdit.Properties.DisplayFormat.FormatString = "f0";
			this.minPasswordLengSpinEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
			this.minPasswordLengSpinEdit.Properties.EditFormat.FormatString = "f0";
			this.minPasswordLengSpinEdit.Properties.EditFormat.FormatType = FormatType.Numeric;
			this.minPasswordLengSpinEdit.Properties.IsFloatValue = false;
			this.minPasswordLengSpinEdit.Properties.Mask.EditMask = "f0";
			this.minPasswordLengSpinEdit.Properties.MaxLength = 2;
			this.minPasswordLengSpinEdit.Properties.MaxValue = new decimal(new int[] { 99, 0, 0, 0 });
			this.minPasswordLengSpinEdit.Size = new Size(66, 20);
			this.minPasswordLengSpinEdit.TabIndex = 4;
			// 
			// passwordStrengthThresholdComboBoxEdit
			// 
			this.passwordStrengthThresholdComboBoxEdit.Location = new Point(179, 20);
			this.passwordStrengthThresholdComboBoxEdit.Name = "passwordStrengthThresholdComboBoxEdit";
			this.passwordStrengthThresholdComboBoxEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			this.passwordStrengthThresholdComboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			this.passwordStrengthThresholdComboBoxEdit.Size = new Size(76, 20);
			this.passwordStrengthThresholdComboBoxEdit.TabIndex = 2;
			// 
			// emailConfirmationCheckEdit
			// 
			this.emailConfirmationCheckEdit.Location = new Point(3, 3);
			this.emailConfirmationCheckEdit.Margin = new Padding(3, 3, 3, 0);
			this.emailConfirmationCheckEdit.Name = "emailConfirmationCheckEdit";
			this.emailConfirmationCheckEdit.Properties.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
			this.emailConfirmationCheckEdit.Properties.Appearance.Options.UseFont = true;
			this.emailConfirmationCheckEdit.Properties.AutoWidth = true;
			this.emailConfirmationCheckEdit.Properties.Caption = "Enable email verification";
			this.emailConfirmationCheckEdit.RightToLeft = RightToLeft.No;
			this.emailConfirmationCheckEdit.Size = new Size(160, 19);
			this.emailConfirmationCheckEdit.TabIndex = 1;
			this.emailConfirmationCheckEdit.CheckedChanged += new EventHandler(this.emailConfirmation_CheckedChanged);
			// 
			// registrationSettingsGroup
			// 
			this.registrationSettingsGroup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.registrationSettingsGroup.Controls.Add(this.flowLayoutPanel);
			this.registrationSettingsGroup.Location = new Point(10, 11);
			this.registrationSettingsGroup.Name = "registrationSettingsGroup";
			this.registrationSettingsGroup.Size = new Size(343, 407);
			this.registrationSettingsGroup.TabIndex = 0;
			this.registrationSettingsGroup.Text = "Registration and Profile settings";
			// 
			// flowLayoutPanel
			// 
			this.flowLayoutPanel.Controls.Add(this.emailVerificationFlowLayoutPanel);
			this.flowLayoutPanel.Controls.Add(this.phonePanel);
			this.flowLayoutPanel.Controls.Add(this.layoutPanelControl);
			this.flowLayoutPanel.Controls.Add(this.avatarPanel);
			this.flowLayoutPanel.Dock = DockStyle.Fill;
			this.flowLayoutPanel.FlowDirection = FlowDirection.TopDown;
			this.flowLayoutPanel.Location = new Point(2, 20);
			this.flowLayoutPanel.Name = "flowLayoutPanel";
			this.flowLayoutPanel.Size = new Size(339, 385);
			this.flowLayoutPanel.TabIndex = 4;
			this.flowLayoutPanel.WrapContents = false;
			// 
			// emailVerificationFlowLayoutPanel
			// 
			this.emailVerificationFlowLayoutPanel.AutoSize = true;
			this.emailVerificationFlowLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.emailVerificationFlowLayoutPanel.Controls.Add(this.emailConfirmationCheckEdit);
			this.emailVerificationFlowLayoutPanel.Controls.Add(this.emailConfirmationTooltipLabelControl);
			this.emailVerificationFlowLayoutPanel.Controls.Add(this.newUsersEmailTemplateHyperLinkEdit);
			this.emailVerificationFlowLayoutPanel.Controls.Add(this.existingUsersEmailTemplateHyperLinkEdit);
			this.emailVerificationFlowLayoutPanel.Controls.Add(this.emailActivationCheckEdit);
			this.emailVerificationFlowLayoutPanel.Controls.Add(this.emailActivationLabelControl);
			this.emailVerificationFlowLayoutPanel.FlowDirection = FlowDirection.TopDown;
			this.emailVerificationFlowLayoutPanel.Location = new Point(3, 3);
			this.emailVerificationFlowLayoutPanel.Name = "emailVerificationFlowLayoutPanel";
			this.emailVerificationFlowLayoutPanel.Size = new Size(332, 134);
			this.emailVerificationFlowLayoutPanel.TabIndex = 4;
			// 
			// emailConfirmationTooltipLabelControl
			// 
			this.emailConfirmationTooltipLabelControl.Appearance.FontSizeDelta = -1;
			this.emailConfirmationTooltipLabelControl.Appearance.Options.UseFont = true;
			this.emailConfirmationTooltipLabelControl.Location = new Point(21, 22);
			this.emailConfirmationTooltipLabelControl.Margin = new Padding(21, 0, 3, 0);
			this.emailConfirmationTooltipLabelControl.Name = "emailConfirmationTooltipLabelControl";
			this.emailConfirmationTooltipLabelControl.Size = new Size(278, 36);
			this.emailConfirmationTooltipLabelControl.TabIndex = 3;
			this.emailConfirmationTooltipLabelControl.Text = "An email message with a verification link is sent to new players \r\nor when existing player changes email in their profile.\r\nVerified emails are marked in player profiles.";
			// 
			// newUsersEmailTemplateHyperLinkEdit
			// 
			this.newUsersEmailTemplateHyperLinkEdit.EditValue = "Edit email template for new players";
			this.newUsersEmailTemplateHyperLinkEdit.Location = new Point(18, 58);
			this.newUsersEmailTemplateHyperLinkEdit.Margin = new Padding(18, 0, 3, 0);
			this.newUsersEmailTemplateHyperLinkEdit.Name = "newUsersEmailTemplateHyperLinkEdit";
			this.newUsersEmailTemplateHyperLinkEdit.Properties.Appearance.BackColor = Color.Transparent;
			this.newUsersEmailTemplateHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
			this.newUsersEmailTemplateHyperLinkEdit.Properties.BorderStyle = BorderStyles.NoBorder;
			this.newUsersEmailTemplateHyperLinkEdit.Size = new Size(192, 18);
			this.newUsersEmailTemplateHyperLinkEdit.TabIndex = 4;
			this.newUsersEmailTemplateHyperLinkEdit.OpenLink += new OpenLinkEventHandler(this.templateHyperLinkEdit_OpenLink);
			// 
			// existingUsersEmailTemplateHyperLinkEdit
			// 
			this.existingUsersEmailTemplateHyperLinkEdit.EditValue = "Edit email template for existing players";
			this.existingUsersEmailTemplateHyperLinkEdit.Location = new Point(18, 76);
			this.existingUsersEmailTemplateHyperLinkEdit.Margin = new Padding(18, 0, 3, 3);
			this.existingUsersEmailTemplateHyperLinkEdit.Name = "existingUsersEmailTemplateHyperLinkEdit";
			this.existingUsersEmailTemplateHyperLinkEdit.Properties.Appearance.BackColor = Color.Transparent;
			this.existingUsersEmailTemplateHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
			this.existingUsersEmailTemplateHyperLinkEdit.Properties.BorderStyle = BorderStyles.NoBorder;
			this.existingUsersEmailTemplateHyperLinkEdit.Size = new Size(191, 18);
			this.existingUsersEmailTemplateHyperLinkEdit.TabIndex = 5;
			this.existingUsersEmailTemplateHyperLinkEdit.OpenLink += new OpenLinkEventHandler(this.templateHyperLinkEdit_OpenLink);
			// 
			// emailActivationCheckEdit
			// 
			this.emailActivationCheckEdit.Enabled = false;
			this.emailActivationCheckEdit.Location = new Point(20, 100);
			this.emailActivationCheckEdit.Margin = new Padding(20, 3, 3, 0);
			this.emailActivationCheckEdit.Name = "emailActivationCheckEdit";
			this.emailActivationCheckEdit.Properties.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
			this.emailActivationCheckEdit.Properties.Appearance.Options.UseFont = true;
			this.emailActivationCheckEdit.Properties.AutoWidth = true;
			this.emailActivationCheckEdit.Properties.Caption = "Require new players to verify email on registration";
			this.emailActivationCheckEdit.RightToLeft = RightToLeft.No;
			this.emailActivationCheckEdit.Size = new Size(309, 19);
			this.emailActivationCheckEdit.TabIndex = 0;
			this.emailActivationCheckEdit.CheckedChanged += new EventHandler(this.emailActivationCheckEdit_CheckedChanged);
			// 
			// emailActivationLabelControl
			// 
			this.emailActivationLabelControl.Appearance.FontSizeDelta = -1;
			this.emailActivationLabelControl.Appearance.Options.UseFont = true;
			this.emailActivationLabelControl.Location = new Point(37, 119);
			this.emailActivationLabelControl.Margin = new Padding(37, 0, 3, 3);
			this.emailActivationLabelControl.Name = "emailActivationLabelControl";
			this.emailActivationLabelControl.Size = new Size(250, 12);
			this.emailActivationLabelControl.TabIndex = 5;
			this.emailActivationLabelControl.Text = "The player will not be able to log in until email is verified";
			// 
			// phonePanel
			// 
			this.phonePanel.AutoSize = true;
			this.phonePanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.phonePanel.Controls.Add(this.phoneCheckEdit);
			this.phonePanel.Controls.Add(this.phoneTooltipLabelControl);
			this.phonePanel.Controls.Add(this.newUserPhoneSmsMessageHyperLinkEdit);
			this.phonePanel.Controls.Add(this.existingPlayersSmsMessageHyperLinkEdit);
			this.phonePanel.FlowDirection = FlowDirection.TopDown;
			this.phonePanel.Location = new Point(3, 143);
			this.phonePanel.Name = "phonePanel";
			this.phonePanel.Size = new Size(307, 94);
			this.phonePanel.TabIndex = 2;
			// 
			// phoneCheckEdit
			// 
			this.phoneCheckEdit.Location = new Point(3, 3);
			this.phoneCheckEdit.Margin = new Padding(3, 3, 3, 0);
			this.phoneCheckEdit.Name = "phoneCheckEdit";
			this.phoneCheckEdit.Properties.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
			this.phoneCheckEdit.Properties.Appearance.Options.UseFont = true;
			this.phoneCheckEdit.Properties.AutoWidth = true;
			this.phoneCheckEdit.Properties.Caption = "Enable phone verification";
			this.phoneCheckEdit.RightToLeft = RightToLeft.No;
			this.phoneCheckEdit.Size = new Size(164, 19);
			this.phoneCheckEdit.TabIndex = 2;
			// 
			// phoneTooltipLabelControl
			// 
			this.phoneTooltipLabelControl.Appearance.FontSizeDelta = -1;
			this.phoneTooltipLabelControl.Appearance.Options.UseFont = true;
			this.phoneTooltipLabelControl.Location = new Point(21, 22);
			this.phoneTooltipLabelControl.Margin = new Padding(21, 0, 3, 0);
			this.phoneTooltipLabelControl.Name = "phoneTooltipLabelControl";
			this.phoneTooltipLabelControl.Size = new Size(283, 36);
			this.phoneTooltipLabelControl.TabIndex = 6;
			this.phoneTooltipLabelControl.Text = "Verification code is sent via SMS to new players \nor when existing player changes phone number in their profile.\nVerified phone numbers are marked in player profiles.";
			// 
			// newUserPhoneSmsMessageHyperLinkEdit
			// 
			this.newUserPhoneSmsMessageHyperLinkEdit.EditValue = "Edit SMS message for new players";
			this.newUserPhoneSmsMessageHyperLinkEdit.Location = new Point(18, 58);
			this.newUserPhoneSmsMessageHyperLinkEdit.Margin = new Padding(18, 0, 3, 0);
			this.newUserPhoneSmsMessageHyperLinkEdit.Name = "newUserPhoneSmsMessageHyperLinkEdit";
			this.newUserPhoneSmsMessageHyperLinkEdit.Properties.Appearance.BackColor = Color.Transparent;
			this.newUserPhoneSmsMessageHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
			this.newUserPhoneSmsMessageHyperLinkEdit.Properties.BorderStyle = BorderStyles.NoBorder;
			this.newUserPhoneSmsMessageHyperLinkEdit.Size = new Size(202, 18);
			this.newUserPhoneSmsMessageHyperLinkEdit.TabIndex = 7;
			// 
			// existingPlayersSmsMessageHyperLinkEdit
			// 
			this.existingPlayersSmsMessageHyperLinkEdit.EditValue = "Edit SMS message for existing players";
			this.existingPlayersSmsMessageHyperLinkEdit.Location = new Point(18, 76);
			this.existingPlayersSmsMessageHyperLinkEdit.Margin = new Padding(18, 0, 3, 0);
			this.existingPlayersSmsMessageHyperLinkEdit.Name = "existingPlayersSmsMessageHyperLinkEdit";
			this.existingPlayersSmsMessageHyperLinkEdit.Properties.Appearance.BackColor = Color.Transparent;
			this.existingPlayersSmsMessageHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
			this.existingPlayersSmsMessageHyperLinkEdit.Properties.BorderStyle = BorderStyles.NoBorder;
			this.existingPlayersSmsMessageHyperLinkEdit.Size = new Size(218, 18);
			this.existingPlayersSmsMessageHyperLinkEdit.TabIndex = 8;
			// 
			// layoutPanelControl
			// 
			this.layoutPanelControl.BorderStyle = BorderStyles.NoBorder;
			this.layoutPanelControl.Controls.Add(this.blockPasswordsWeakerThanLabelControl);
			this.layoutPanelControl.Controls.Add(this.passwordStrengthThresholdComboBoxEdit);
			this.layoutPanelControl.Controls.Add(this.minPasswordLengSpinEdit);
			this.layoutPanelControl.Controls.Add(this.symbolsLabelControl);
			this.layoutPanelControl.Controls.Add(this.passwordStrengthLabelControl);
			this.layoutPanelControl.Controls.Add(this.passwordsShorterThanSymbolsLabelControl);
			this.layoutPanelControl.Location = new Point(3, 243);
			this.layoutPanelControl.Name = "layoutPanelControl";
			this.layoutPanelControl.Size = new Size(332, 76);
			this.layoutPanelControl.TabIndex = 1;
			this.layoutPanelControl.UseDisabledStatePainter = false;
			// 
			// blockPasswordsWeakerThanLabelControl
			// 
			this.blockPasswordsWeakerThanLabelControl.Location = new Point(28, 23);
			this.blockPasswordsWeakerThanLabelControl.Name = "blockPasswordsWeakerThanLabelControl";
			this.blockPasswordsWeakerThanLabelControl.Size = new Size(141, 13);
			this.blockPasswordsWeakerThanLabelControl.TabIndex = 1;
			this.blockPasswordsWeakerThanLabelControl.Text = "Block passwords weaker than";
			// 
			// passwordStrengthLabelControl
			// 
			this.passwordStrengthLabelControl.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
			this.passwordStrengthLabelControl.Appearance.Options.UseFont = true;
			this.passwordStrengthLabelControl.Location = new Point(11, 4);
			this.passwordStrengthLabelControl.Name = "passwordStrengthLabelControl";
			this.passwordStrengthLabelControl.Size = new Size(106, 13);
			this.passwordStrengthLabelControl.TabIndex = 0;
			this.passwordStrengthLabelControl.Text = "Password strength";
			// 
			// passwordsShorterThanSymbolsLabelControl
			// 
			this.passwordsShorterThanSymbolsLabelControl.Location = new Point(28, 48);
			this.passwordsShorterThanSymbolsLabelControl.Name = "passwordsShorterThanSymbolsLabelControl";
			this.passwordsShorterThanSymbolsLabelControl.Size = new Size(141, 13);
			this.passwordsShorterThanSymbolsLabelControl.TabIndex = 3;
			this.passwordsShorterThanSymbolsLabelControl.Text = "Block passwords shorter than";
			// 
			// avatarPanel
			// 
			this.avatarPanel.BorderStyle = BorderStyles.NoBorder;
			this.avatarPanel.Controls.Add(this.avatarsCheckedComboBoxEdit);
			this.avatarPanel.Controls.Add(this.avatarLabelControl);
			this.avatarPanel.Controls.Add(this.avatarsCheckEdit);
			this.avatarPanel.Location = new Point(3, 325);
			this.avatarPanel.Name = "avatarPanel";
			this.avatarPanel.Size = new Size(332, 58);
			this.avatarPanel.TabIndex = 5;
			// 
			// avatarsCheckedComboBoxEdit
			// 
			this.avatarsCheckedComboBoxEdit.Location = new Point(113, 27);
			this.avatarsCheckedComboBoxEdit.Name = "avatarsCheckedComboBoxEdit";
			this.avatarsCheckedComboBoxEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			this.avatarsCheckedComboBoxEdit.Size = new Size(214, 20);
			this.avatarsCheckedComboBoxEdit.TabIndex = 4;
			// 
			// avatarLabelControl
			// 
			this.avatarLabelControl.Location = new Point(21, 30);
			this.avatarLabelControl.Name = "avatarLabelControl";
			this.avatarLabelControl.Size = new Size(87, 13);
			this.avatarLabelControl.TabIndex = 3;
			this.avatarLabelControl.Text = "Use avatar packs:";
			// 
			// avatarsCheckEdit
			// 
			this.avatarsCheckEdit.Location = new Point(3, 5);
			this.avatarsCheckEdit.Margin = new Padding(3, 3, 3, 0);
			this.avatarsCheckEdit.Name = "avatarsCheckEdit";
			this.avatarsCheckEdit.Properties.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
			this.avatarsCheckEdit.Properties.Appearance.Options.UseFont = true;
			this.avatarsCheckEdit.Properties.AutoWidth = true;
			this.avatarsCheckEdit.Properties.Caption = "Set a random avatar for new players";
			this.avatarsCheckEdit.RightToLeft = RightToLeft.No;
			this.avatarsCheckEdit.Size = new Size(229, 19);
			this.avatarsCheckEdit.TabIndex = 2;
			// 
			// profileRegistrationSettingsControl
			// 
			this.profileRegistrationSettingsControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
			this.profileRegistrationSettingsControl.Location = new Point(359, 12);
			this.profileRegistrationSettingsControl.Name = "profileRegistrationSettingsControl";
			this.profileRegistrationSettingsControl.Size = new Size(369, 406);
			this.profileRegistrationSettingsControl.TabIndex = 1;
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			// 
			// EditRegistrationSettingsForm
			// 
			this.AcceptButton = this.saveButton;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(738, 464);
			this.Controls.Add(this.profileRegistrationSettingsControl);
			this.Controls.Add(this.registrationSettingsGroup);
			this.Controls.Add(this.saveButton);
			this.Controls.Add(this.cancelButton);
			this.IconOptions.ShowIcon = false;
			this.MaximizeBox = false;
			this.Name = "EditRegistrationSettingsForm";
			this.SizeGripStyle = SizeGripStyle.Show;
			this.Text = "Edit registration settings";
			this.Load += new EventHandler(this.EditRegistrationSettingsForm_Load);
			((ISupportInitialize)(this.minPasswordLengSpinEdit.Properties)).EndInit();
			((ISupportInitialize)(this.passwordStrengthThresholdComboBoxEdit.Properties)).EndInit();
			((ISupportInitialize)(this.emailConfirmationCheckEdit.Properties)).EndInit();
			((ISupportInitialize)(this.registrationSettingsGroup)).EndInit();
			this.registrationSettingsGroup.ResumeLayout(false);
			this.flowLayoutPanel.ResumeLayout(false);
			this.flowLayoutPanel.PerformLayout();
			this.emailVerificationFlowLayoutPanel.ResumeLayout(false);
			this.emailVerificationFlowLayoutPanel.PerformLayout();
			((ISupportInitialize)(this.newUsersEmailTemplateHyperLinkEdit.Properties)).EndInit();
			((ISupportInitialize)(this.existingUsersEmailTemplateHyperLinkEdit.Properties)).EndInit();
			((ISupportInitialize)(this.emailActivationCheckEdit.Properties)).EndInit();
			this.phonePanel.ResumeLayout(false);
			this.phonePanel.PerformLayout();
			((ISupportInitialize)(this.phoneCheckEdit.Properties)).EndInit();
			((ISupportInitialize)(this.newUserPhoneSmsMessageHyperLinkEdit.Properties)).EndInit();
			((ISupportInitialize)(this.existingPlayersSmsMessageHyperLinkEdit.Properties)).EndInit();
			((ISupportInitialize)(this.layoutPanelControl)).EndInit();
			this.layoutPanelControl.ResumeLayout(false);
			this.layoutPanelControl.PerformLayout();
			((ISupportInitialize)(this.avatarPanel)).EndInit();
			this.avatarPanel.ResumeLayout(false);
			this.avatarPanel.PerformLayout();
			((ISupportInitialize)(this.avatarsCheckedComboBoxEdit.Properties)).EndInit();
			((ISupportInitialize)(this.avatarsCheckEdit.Properties)).EndInit();
			((ISupportInitialize)(this.errorProvider)).EndInit();
			((ISupportInitialize)(this.validationProvider)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
