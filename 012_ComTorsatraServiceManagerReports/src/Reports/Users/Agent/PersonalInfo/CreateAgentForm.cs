/*
 * Windows form for creating an agent, holding three areas: a card-layout editor bound to the new
 * agent's personal object, a revenue currency combo filled with wallets, and an embedded revenue
 * settings control. The form has no logic of its own: Save and Cancel clicks go to the presenter
 * attached through SetPresenter, which must be set before either button is clicked. The presenter
 * then drives loading, validation and saving through the public methods.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Settings.RevenueSettings;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl;
using Com.Torsatra.ServiceManager.Reports.Base;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.PersonalInfo
{
    internal partial class CreateAgentForm : BaseForm
    {
        private CreateAgentPresenter presenter;

        public CreateAgentForm()
        {
            InitializeComponent();

            DevExpressControlHelper.IncludeBarManager(this);
            cardLayoutEditorsControl.SetGuiConvertersFactory(new ReportGUIConvertersFactory());

            // Save starts disabled so it cannot be pressed before the presenter finishes loading;
            // the presenter turns it on later.
            EnableSave(false);
        }

        private void CreateAgentForm_Load(object sender, EventArgs e)
        {
            Text = Properties.Resources.CREATE_AGENT;
            // The size at load time becomes the minimum, and a zero maximum means no upper limit,
            // so the window can grow but not shrink below its first size.
            MinimumSize = new Size(Width, Height);
            MaximumSize = default(Size);
        }

        public AgentRevenueSettingsControl AgentRevenueSettingsControl => agentRevenueSettingsControl;

        public void HideRevenueCurrency()
        {
            // Called by the presenter when multiple general wallets are not available.
            layoutControl.HideItem(revenueCurrencyLayoutControlItem);
        }

        public void AddWallets(IReadOnlyDictionary<BLBaseGUID, string> dictionary)
        {
            ComboHelper.AddComboDictionaryItems(dictionary, revenueCurrencyComboBoxEdit);
        }

        public BLBaseGUID SelectedWalletId
        {
            get
            {
                // The result depends on the keys added through AddWallets; the setter selects
                // among those same items.
                return ComboHelper.GetSelectedKey<BLBaseGUID>(revenueCurrencyComboBoxEdit);
            }
            set
            {
                ComboHelper.SelectItemByKey(value, revenueCurrencyComboBoxEdit);
            }
        }

        public void SetPresenter(CreateAgentPresenter presenter)
        {
            this.presenter = presenter;
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            presenter.Close();
        }

        public void EnableSave(bool enable)
        {
            saveButton.Enabled = enable;
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            presenter.Save();
        }

        public bool ValidateControls()
        {
            return cardLayoutEditorsControl.ValidateControls();
        }

        /// <summary>
        /// Wraps the object in a layout model so the card editor edits it directly;
        /// UpdateAndSaveModel later writes the edited values back into it.
        /// </summary>
        public void SetAgentPersonal(BLNewAgentPersonal agentPersonal)
        {
            var model = new ObjectLayoutEditorsModel(agentPersonal);
            cardLayoutEditorsControl.LoadObject(model);
        }

        public void UpdateAndSaveModel()
        {
            cardLayoutEditorsControl.UpdateAndSaveModel();
        }
    }
}
