/*
 * Dialog where the user picks an email template and bonus settings, then triggers the send through
 * the shared bean. Data loaded by the logic arrives through the bean callbacks, which enable the
 * groups. The checkbox and the number of settings decide the save button's text and whether it is
 * enabled. Callbacks marshal onto the form thread with Invoke.
 */
using System;
using System.Windows.Forms;

using Com.Torsatra.ServiceManager.BizLogic.DictionaryService;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using Com.Torsatra.ServiceManager.Utils;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Tools.MassBonusList
{
	partial class MassBonusListForm : BaseForm
	{
		/// <summary>
		/// The doubled ampersand displays as one literal ampersand in WinForms button text.
		/// </summary>
		private const string SEND_MAIL_AND_GIVE_BONUS = "Send mail && give bonus";
		private const string GIVE_BONUS = "Give bonus";
		private const string SEND_MAIL = "Send mail";

		private bool bonusSettingsAdded = false;

		private readonly MassBonusListBean bean;

		private MassBonusListForm()
		{
			InitializeComponent();

			messageTemplateControl.SetValidationRule(dxValidationProvider, new RequiredValidationRule());
			messageTemplateControl.OnSelectedItemChanged += messageTemplate_SelectedItemChanged;

			// Both groups start disabled until the load callbacks report success.
			TemplatesChecked = false;
			EnableBonusSettings(false);
			EnableTemplates(false);
		}

		public MassBonusListForm(MassBonusListBean bean)
			: this()
		{
			this.bean = bean;
			messageTemplateControl.SetDataContext(bean.MessageTemplatesViewModel, "(none)");
			bonusSettingsControl.Init(bean);

			// OnLoad is added with +=, while the other callbacks replace any earlier handler.
			bean.OnLoad += OnLoad;
			bean.OnTemplatesLoading = OnTemplatesLoading;
			bean.OnSave = OnSave;
			bean.BonusSettingsCountChanged = BonusSettingsCountChanged;
		}

		private bool TemplatesChecked
		{
			get
			{
				return templatesCheckEdit.Checked;
			}
			set
			{
				templatesCheckEdit.Checked = value;
			}
		}

        private void EnableSaving(bool enable)
		{
			saveSimpleButton.Enabled = enable;
		}

		private void EnableBonusSettings(bool enable)
		{
			bonusSettingsControl.Enabled = enable;
		}

		private void EnableTemplates(bool enable)
		{
			templatesGoupControl.Enabled = enable;
		}

		/// <summary>
		/// For example, checked with two settings gives "Send mail &amp; give bonus", checked with
		/// none gives "Send mail", and unchecked gives "Give bonus", enabled only with at least one
		/// setting.
		/// </summary>
		private void ChangeSaveButtonCaption()
		{
			EnableSaving(true);
			
			if (TemplatesChecked)
			{
				saveSimpleButton.Text = bonusSettingsAdded ? SEND_MAIL_AND_GIVE_BONUS : SEND_MAIL;
			}
			else
			{
				saveSimpleButton.Text = GIVE_BONUS;
				EnableSaving(bonusSettingsAdded);
			}
		}

		private void BonusSettingsCountChanged(int count)
		{
			bonusSettingsAdded = count != 0;
			ChangeSaveButtonCaption();
		}

		private void OnLoad(bool isLoaded)
		{
			// Invoke runs the update on the form's thread, since the callback may arrive from
			// another thread.
			Invoke(new MethodInvoker(() =>
			{
				if (isLoaded)
				{
					EnableBonusSettings(true);
				}
			}));
		}

		private void OnTemplatesLoading(bool isLoaded)
		{
			Invoke(new MethodInvoker(() =>
			{
				if (isLoaded)
				{
					EnableTemplates(true);
					// The checkbox is ticked only when at least one template was loaded.
					TemplatesChecked = !CollectionUtils.IsEmpty(bean.MessageTemplatesViewModel.Items);
				}
			}));
		}

		private void OnSave(bool isLoaded)
		{
			Invoke(new MethodInvoker(() =>
			{
				if (isLoaded)
				{
					// On success the dialog closes; on failure the save button is re-enabled for
					// another attempt.
					Close();
					return;
				}
				EnableSaving(true);
			}));
		}

		private void MassBonusListForm_Load(object sender, EventArgs e)
		{
			if (!bean.EmailNotificationEnabled)
			{
				templatesGoupControl.Visible = false;
				// With the designer layout, this removes 84 − 13 = 71 pixels, the space the hidden
				// group took.
				Height = Height - (bonusGroupControl.Location.Y - templatesGoupControl.Location.Y);
			}
		}

		private void templatesCheckEdit_CheckedChanged(object sender, EventArgs e)
		{
			messageTemplateControl.Enabled = TemplatesChecked;
			dxValidationProvider.Validate();
			ChangeSaveButtonCaption();
		}

		private void messageTemplate_SelectedItemChanged()
		{
			dxValidationProvider.Validate();
		}

		private void saveSimpleButton_Click(object sender, EventArgs e)
		{
			// Validation fails when templates are checked but no template is selected, and nothing
			// is sent.
			if (!dxValidationProvider.Validate())
			{
				return;
			}

			bonusSettingsControl.Save();
			bean.SelectedTemplateId = TemplatesChecked ? bean.MessageTemplatesViewModel.SelectedKey : null;

			// The button stays disabled until OnSave reports failure; success closes the form.
			EnableSaving(false);
			bean.Save?.Invoke();
		}

		private void cancelSimpleButton_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
