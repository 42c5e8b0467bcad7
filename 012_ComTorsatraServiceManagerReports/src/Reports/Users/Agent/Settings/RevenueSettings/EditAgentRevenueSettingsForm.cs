using System;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Settings.RevenueSettings;

internal partial class EditAgentRevenueSettingsForm : BaseForm
{
    private EditAgentRevenueSettingsPresenter presenter;

    public EditAgentRevenueSettingsForm()
    {
        InitializeComponent();
    }

    public void SetPresenter(EditAgentRevenueSettingsPresenter presenter)
    {
        this.presenter = presenter;
    }

    public void EnableSave(bool enable)
    {
        saveSimpleButton.Enabled = enable;
    }

    /// <summary>
    /// Get Agent revenue settings control
    /// </summary>
    public AgentRevenueSettingsControl AgentRevenueSettingsControl
    {
        get
        {
            return agentRevenueSettingsControl;
        }
    }

    /// <summary>
    /// Cancel button click event
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void cancelSimpleButton_Click(object sender, EventArgs e)
    {
        // Needs SetPresenter to have run first. The presenter's constructor does this before the
        // form is shown.
        presenter.Close();
    }

    /// <summary>
    /// Save button click event
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void saveSimpleButton_Click(object sender, EventArgs e)
    {
        presenter.Save();
    }

    /// <summary>
    /// Form load event
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void AgentRevenueSettingsForm_Load(object sender, EventArgs e)
    {
        // Sets the minimum size to the size the form opens with. The dialog can then grow but
        // never shrink below its designer layout.
        MinimumSize = new System.Drawing.Size(Width, Height);
    }

    /// <summary>
    /// Allow focus change while validating
    /// </summary>
    public void EnableAllowFocusChange()
    {
        // Focus may leave a control that fails validation. The presenter turns this on only after
        // the settings have loaded.
        AutoValidate = AutoValidate.EnableAllowFocusChange;
    }
}
