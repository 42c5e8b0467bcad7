/*
 * Builds the promotion editor from a bean. The constructor fills the type, name, schedule and
 * bonus controls from bean.Promotion, then asks each limit converter whether its limit is set and
 * adds a control for those that are. limitControls records which limits are shown; it drives both
 * the add-limit combo and whether Save stores or resets each limit. A limit can be added and
 * removed any number of times, each time creating or disposing its control and validation rules.
 * Saving checks the inputs, copies every part back into the promotion, and then awaits the
 * external Save delegate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions.Limits;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions.Schedule;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions
{
    /// <summary>
    /// Editor of a deposit promotion: type (chosen only when creating), name and description in the
    /// default language, schedule, the limits added one by one, and the bonuses. Save writes every
    /// part back into bean.Promotion before Save is called; the form closes once it succeeds.
    /// </summary>
    internal class PromotionForm : BaseForm
    {
        /// <summary>
        /// Set by the caller; it returns true when the promotion was stored. If it is unset or
        /// returns false, the form stays open, but the edits are already written into
        /// bean.Promotion.
        /// </summary>
        public Func<Task<bool>> Save;

        private readonly PromotionBean bean;
        private readonly BonusSettingsBean bonusSettingsBean;
        private readonly LanguageCode languageCode;
        /// <summary>
        /// One converter per limit type. Its keys are the full set of limits the form can offer and
        /// the set Save visits.
        /// </summary>
        private readonly IDictionary<PromotionLimitType, IPromotionLimitConverter> converters;
        /// <summary>
        /// Holds only the limits currently shown. A type is a key here exactly while its control
        /// sits in limitsFlowLayoutPanel.
        /// </summary>
        private readonly IDictionary<PromotionLimitType, Control> limitControls = new Dictionary<PromotionLimitType, Control>();

        private IContainer components;
        private PanelControl typePanelControl;
        private LabelControl typeLabelControl;
        private ComboBoxEdit typeComboBoxEdit;
        private SimpleButton bonusPaymentButton;
        private PromotionNameControl promotionNameControl;
        private PromotionScheduleControl promotionScheduleControl;
        private GroupControl limitsGroupControl;
        private ComboBoxEdit limitTypeComboBoxEdit;
        private SimpleButton addLimitButton;
        private FlowLayoutPanel limitsFlowLayoutPanel;
        private GroupControl bonusesGroupControl;
        private BonusSettingsControl bonusSettingsControl;
        private PanelControl buttonsPanelControl;
        private SimpleButton saveButton;
        private SimpleButton cancelButton;
        private DXValidationProvider validationProvider;
        private DXErrorProvider errorProvider;

        /// <summary>
        /// Reached through this() from the public constructor, so the designer controls exist
        /// before anything is filled in.
        /// </summary>
        private PromotionForm()
        {
            InitializeComponent();
            DevExpressControlHelper.IncludeBarManager(this);
        }

        public PromotionForm(PromotionBean bean, BonusSettingsBean bonusSettingsBean, IDictionary<BLBaseGUID, string> promotionTypes,
            LanguageCode languageCode, bool isCreate) : this()
        {
            this.bean = bean;
            this.bonusSettingsBean = bonusSettingsBean;
            this.languageCode = languageCode;
            BLPromotion promotion = bean.Promotion;
            Text = isCreate ? "Add promotion" : "Edit promotion";

            ComboHelper.AddComboDictionaryItems(promotionTypes, promotion.PromotionType, typeComboBoxEdit);
            // The type can only be picked for a new promotion.
            typeComboBoxEdit.Enabled = isCreate;
            // The payment dialog edits the deferred payment the promotion has, so it opens only with one.
            bonusPaymentButton.Enabled = promotion.DeferredPayment != null;

            // TryGetValue leaves name and description null when this language has no entry. Save
            // later stores a null description as an empty string.
            promotion.Names.TryGetValue(languageCode, out string name);
            promotion.Descriptions.TryGetValue(languageCode, out string description);
            promotionNameControl.PromotionName = name;
            promotionNameControl.Description = description;

            // The provider is passed before Init so the schedule control works with the same
            // provider that Save validates.
            promotionScheduleControl.SetValidationProvider(validationProvider);
            promotionScheduleControl.Init(promotion.Schedule);

            converters = new Dictionary<PromotionLimitType, IPromotionLimitConverter>
            {
                { PromotionLimitType.MinDepositAmount, new MinDepositAmountConverter() },
                { PromotionLimitType.MaxDepositAmount, new MaxDepositAmountConverter() },
                { PromotionLimitType.DepositCurrency, new DepositCurrencyConverter() },
                { PromotionLimitType.MaxNumberOfUsagesPerPlayer, new MaxUsageNumberPerUserConverter() },
                { PromotionLimitType.AllowedPaymentSystems, new AllowedPaymentSystemsConverter() },
                { PromotionLimitType.AllowedFaces, new AllowedFacesConverter() },
                { PromotionLimitType.PlayerSex, new AllowedSexTypesLimitConverter() },
                { PromotionLimitType.PlayerTrusted, new AllowedTrustedConverter() },
                { PromotionLimitType.PlayerCPLevel, new PlayerCompPointsLevelConverter() },
                { PromotionLimitType.PlayerPermissionGroup, new RequiredPermissionsGroupConverter() },
                { PromotionLimitType.AllowOnlyUsersReferredBy, new AllowedReferrersConverter() },
                { PromotionLimitType.AllowOnlySpecifiedUsers, new AllowedUsersConverter() }
            };
            foreach (var pair in converters)
            {
                // HasValue takes no arguments, so each converter must get the bean first to see
                // the promotion's current limits.
                pair.Value.SetBean(bean);
                // Limits the promotion already has are shown with their values.
                if (pair.Value.HasValue())
                {
                    AddLimit(pair.Key);
                }
            }
            // Runs once, after all existing limits are added, so the combo offers only the
            // remaining types.
            UpdateLimitTypes();

            bonusSettingsControl.Init(bonusSettingsBean);
        }

        /// <summary>
        /// The caption of a limit is its description without the group prefix.
        /// </summary>
        private static string GetCaption(PromotionLimitType limitType)
        {
            // The description is read without a null check, so every PromotionLimitType member
            // must carry the attribute. A description of the form "A_B_C" gives "C"; one without
            // '_' is returned whole.
            var attribute = typeof(PromotionLimitType).GetField(limitType.ToString()).GetCustomAttribute<EnumDescriptionAttribute>();
            return attribute.Description.Split('_').Last();
        }

        private void AddLimit(PromotionLimitType limitType)
        {
            IPromotionLimitConverter converter = converters[limitType];
            Control control = converter.CreateControl();
            var limitControl = (IPromotionLimitControl)control;
            limitControl.PromotionLimitType = limitType;
            limitControl.SetCaption(GetCaption(limitType));
            // The captured limitType makes the control's delete event remove exactly this entry.
            limitControl.DeleteLimit += (sender, e) => RemoveLimit(limitType);
            // The value is loaded into the control before its validation rules are attached.
            converter.SetValue(control);
            converter.SetValidationProvider(validationProvider, control);
            // The width follows the panel's client width at the time of adding, minus 6 pixels.
            control.Width = limitsFlowLayoutPanel.ClientSize.Width - 6;
            limitsFlowLayoutPanel.Controls.Add(control);
            // Add throws if the type is already shown. UpdateLimitTypes keeps shown types out of
            // the combo, which prevents that.
            limitControls.Add(limitType, control);
        }

        private void RemoveLimit(PromotionLimitType limitType)
        {
            Control control = limitControls[limitType];
            // The rules are detached before the control is disposed, so later validation no longer
            // covers it.
            converters[limitType].RemoveValidationProvider(validationProvider, control);
            limitsFlowLayoutPanel.Controls.Remove(control);
            limitControls.Remove(limitType);
            control.Dispose();
            // The removed type becomes available in the combo again.
            UpdateLimitTypes();
        }

        /// <summary>
        /// Offers only the limits not added yet.
        /// </summary>
        private void UpdateLimitTypes()
        {
            limitTypeComboBoxEdit.Properties.Items.Clear();
            foreach (PromotionLimitType limitType in converters.Keys.Where(type => !limitControls.ContainsKey(type)))
            {
                limitTypeComboBoxEdit.Properties.Items.Add(new ComboDictionaryItem<PromotionLimitType>(limitType, GetCaption(limitType)));
            }
            // When no type is left, index -1 clears the selection and the button is disabled. As a
            // result, addLimitButton_Click never sees a null SelectedItem.
            limitTypeComboBoxEdit.SelectedIndex = limitTypeComboBoxEdit.Properties.Items.Count > 0 ? 0 : -1;
            addLimitButton.Enabled = limitTypeComboBoxEdit.Properties.Items.Count > 0;
        }

        private void bonusPaymentButton_Click(object sender, EventArgs e)
        {
            // The promotion changes only through the dialog's Save callback below.
            BLPromotion promotion = bean.Promotion;
            using (var form = new ChangeBonusPaymentSettingsForm(promotion.DeferredPayment, promotion.DeferredPaymentParameter,
                bean.IsMonthRecurrence, bean.PromotionDeferredPayment))
            {
                form.Save = (deferredPayment, deferredPaymentParameter) =>
                {
                    promotion.DeferredPayment = deferredPayment;
                    promotion.DeferredPaymentParameter = deferredPaymentParameter;
                };
                form.ShowDialog(this);
            }
            // Checked again after the dialog, because the callback may have set or cleared the
            // deferred payment.
            bonusPaymentButton.Enabled = promotion.DeferredPayment != null;
        }

        private void addLimitButton_Click(object sender, EventArgs e)
        {
            // The selected item is always a ComboDictionaryItem built by UpdateLimitTypes.
            AddLimit(((ComboDictionaryItem<PromotionLimitType>)limitTypeComboBoxEdit.SelectedItem).Key);
            UpdateLimitTypes();
        }

        private async void saveButton_Click(object sender, EventArgs e)
        {
            // The checks run in order: name, then validation rules, then bonus settings. The first
            // failure returns before the promotion is touched.
            errorProvider.ClearErrors();
            if (string.IsNullOrWhiteSpace(promotionNameControl.PromotionName))
            {
                promotionNameControl.SetError(errorProvider, "Enter the promotion name");
                return;
            }
            // Because || stops at the first failure, bonusSettingsControl.Save runs only when
            // validation passes.
            if (!validationProvider.Validate() || !bonusSettingsControl.Save())
            {
                return;
            }

            BLPromotion promotion = bean.Promotion;
            promotion.PromotionType = typeComboBoxEdit.GetSelectedKey<BLBaseGUID>();
            promotion.Names[languageCode] = promotionNameControl.PromotionName;
            promotion.Descriptions[languageCode] = promotionNameControl.Description ?? string.Empty;
            promotionScheduleControl.Save();
            foreach (var pair in converters)
            {
                // A limit that is not shown is cleared on the promotion.
                if (limitControls.TryGetValue(pair.Key, out Control control))
                {
                    // Visiting every converter means a limit removed in the form is reset rather
                    // than left with its old value.
                    pair.Value.SaveValue(control);
                }
                else
                {
                    pair.Value.ResetValue();
                }
            }
            // Read after bonusSettingsControl.Save above has succeeded.
            promotion.BonusesSettings = bonusSettingsBean.BonusSettings;

            try
            {
                // The button is disabled while awaiting so a second click cannot start another
                // save. The finally block re-enables it in every case.
                saveButton.Enabled = false;
                if (Save != null && await Save())
                {
                    Close();
                }
            }
            catch (Exception ex)
            {
                // This handler is async void, so failures from the delegate must be reported here.
                MessageHelper.ProcessError(ex);
            }
            finally
            {
                saveButton.Enabled = true;
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The container holds the validation and error providers.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            typePanelControl = new PanelControl();
            typeLabelControl = new LabelControl();
            typeComboBoxEdit = new ComboBoxEdit();
            bonusPaymentButton = new SimpleButton();
            promotionNameControl = new PromotionNameControl();
            promotionScheduleControl = new PromotionScheduleControl();
            limitsGroupControl = new GroupControl();
            limitTypeComboBoxEdit = new ComboBoxEdit();
            addLimitButton = new SimpleButton();
            limitsFlowLayoutPanel = new FlowLayoutPanel();
            bonusesGroupControl = new GroupControl();
            bonusSettingsControl = new BonusSettingsControl();
            buttonsPanelControl = new PanelControl();
            saveButton = new SimpleButton();
            cancelButton = new SimpleButton();
            validationProvider = new DXValidationProvider(components);
            errorProvider = new DXErrorProvider(components);
            SuspendLayout();
            // 
            // typePanelControl
            // 
            typePanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            typePanelControl.Controls.Add(typeLabelControl);
            typePanelControl.Controls.Add(typeComboBoxEdit);
            typePanelControl.Controls.Add(bonusPaymentButton);
            typePanelControl.Dock = DockStyle.Top;
            typePanelControl.Height = 30;
            typeLabelControl.Location = new Point(9, 9);
            typeLabelControl.Text = "Promotion type:";
            typeComboBoxEdit.Location = new Point(100, 6);
            typeComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            typeComboBoxEdit.Size = new Size(250, 20);
            bonusPaymentButton.Location = new Point(360, 4);
            bonusPaymentButton.Name = "bonusPaymentButton";
            bonusPaymentButton.Size = new Size(110, 23);
            bonusPaymentButton.Text = "Bonus payment...";
            bonusPaymentButton.Click += bonusPaymentButton_Click;
            // 
            // promotionNameControl, promotionScheduleControl
            // 
            promotionNameControl.Dock = DockStyle.Top;
            promotionScheduleControl.Dock = DockStyle.Top;
            // 
            // limitsGroupControl
            // 
            limitsGroupControl.Controls.Add(limitsFlowLayoutPanel);
            limitsGroupControl.Controls.Add(limitTypeComboBoxEdit);
            limitsGroupControl.Controls.Add(addLimitButton);
            limitsGroupControl.Dock = DockStyle.Top;
            limitsGroupControl.Height = 200;
            limitsGroupControl.Text = "Limits";
            limitTypeComboBoxEdit.Location = new Point(9, 26);
            limitTypeComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            limitTypeComboBoxEdit.Size = new Size(250, 20);
            addLimitButton.Location = new Point(265, 24);
            addLimitButton.Size = new Size(75, 23);
            addLimitButton.Text = "Add limit";
            addLimitButton.Click += addLimitButton_Click;
            limitsFlowLayoutPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            limitsFlowLayoutPanel.AutoScroll = true;
            limitsFlowLayoutPanel.FlowDirection = FlowDirection.TopDown;
            limitsFlowLayoutPanel.Location = new Point(2, 52);
            limitsFlowLayoutPanel.Size = new Size(576, 146);
            limitsFlowLayoutPanel.WrapContents = false;
            // 
            // bonusesGroupControl
            // 
            bonusesGroupControl.Controls.Add(bonusSettingsControl);
            bonusesGroupControl.Dock = DockStyle.Fill;
            bonusesGroupControl.Text = "Bonuses";
            bonusSettingsControl.Dock = DockStyle.Fill;
            // 
            // buttonsPanelControl
            // 
            buttonsPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            buttonsPanelControl.Controls.Add(saveButton);
            buttonsPanelControl.Controls.Add(cancelButton);
            buttonsPanelControl.Dock = DockStyle.Bottom;
            buttonsPanelControl.Height = 35;
            saveButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            saveButton.Location = new Point(424, 6);
            saveButton.Size = new Size(75, 23);
            saveButton.Text = "Save";
            saveButton.Click += saveButton_Click;
            cancelButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cancelButton.Location = new Point(505, 6);
            cancelButton.Size = new Size(75, 23);
            cancelButton.Text = "Cancel";
            cancelButton.Click += cancelButton_Click;
            // 
            // PromotionForm: docked controls are laid out from the last added, so the top parts are
            // added from the bottom one up.
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(580, 760);
            Controls.Add(bonusesGroupControl);
            Controls.Add(buttonsPanelControl);
            Controls.Add(limitsGroupControl);
            Controls.Add(promotionScheduleControl);
            Controls.Add(promotionNameControl);
            Controls.Add(typePanelControl);
            MinimumSize = new Size(596, 600);
            Name = "PromotionForm";
            ShowIcon = false;
            ResumeLayout(false);
        }
    }
}
