/*
 * Drives the edit-revenue-settings window. The constructor links itself to the form and builds a
 * nested presenter over the form's settings control and the shared service. Show displays the form
 * with Save disabled and then loads asynchronously; the nested presenter is initialised and Save
 * enabled only after a load succeeds. Save first runs the nested presenter's check, then saves
 * through the service with Save disabled, and closes the form on success.
 */
using System;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Settings.RevenueSettings;

internal class EditAgentRevenueSettingsPresenter
{
    private readonly EditAgentRevenueSettingsForm view;
    private readonly AgentRevenueSettingsService agentRevenueSettingsService;
    private readonly AgentRevenueSettingsPresenter agentRevenueSettingsPresenter;

    public EditAgentRevenueSettingsPresenter(EditAgentRevenueSettingsForm view, AgentRevenueSettingsService agentRevenueSettingsService)
    {
        this.view = view;
        // The form's button handlers call back into this presenter, so the link has to be set
        // before the form is shown.
        view.SetPresenter(this);
        this.agentRevenueSettingsPresenter = new AgentRevenueSettingsPresenter(view.AgentRevenueSettingsControl, agentRevenueSettingsService);
        this.agentRevenueSettingsService = agentRevenueSettingsService;
    }

    public void Show()
    {
        view.Text = Properties.Resources.CHANGE_REVENUE_SETTINGS;
        view.Show();
        EnableSave(false);
        LoadCall();
    }

    /// <summary>
    /// This is async void, so no caller can observe a failure; the exception is caught here, and a
    /// failed load leaves Save disabled.
    /// </summary>
    private async void LoadCall()
    {
        try
        {
            await this.agentRevenueSettingsService.Load();

            OnLoad(true);
        }
        catch (Exception ex)
        {
            MessageHelper.ProcessError(ex);
        }

    }

    private void OnLoad(bool isLoaded)
    {
        if (isLoaded)
        {
            view.EnableAllowFocusChange();
            agentRevenueSettingsPresenter.Init();
            EnableSave(true);
        }
    }

    private void EnableSave(bool enable)
    {
        view.EnableSave(enable);
    }

    public void Save()
    {
        if (!agentRevenueSettingsPresenter.Save())
        { return; }

        EnableSave(false);
        SaveCall();
    }

    private async void SaveCall()
    {
        try
        {
            var result = await agentRevenueSettingsService.Save();

            OnSave(result);
        }
        catch (Exception ex) 
        { 
            MessageHelper.ProcessError(ex); 
            EnableSave(true);
        }
    }

    /// <summary>
    /// A false result turns Save back on so the user can retry, and true closes the window.
    /// </summary>
    private void OnSave(bool isLoad)
    {
        if (isLoad)
        {
            view.Close();
            return;
        }

        EnableSave(true); 
    }

    public void Close()
    {
        view.Close();
    }
}
