/*
 * A dialog that edits the suspicion settings held by a SuspicionSettingsBean. The constructor
 * hooks the form's load and save handlers onto the bean, then hides the panels for checks the bean
 * does not allow. Save stays disabled until the load handler reports success and copies the
 * black-list flag and MaxRatio into the controls. Clicking Save writes the values back, disables
 * Save and calls bean.Save. The save handler then closes the form on success or re-enables Save so
 * the user can try again.
 */
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;
using EditorButton = DevExpress.XtraEditors.Controls.EditorButton;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RegistrationSettings;

using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.SuspicionSettings;

internal partial class EditSuspicionSettingsForm
    : BaseForm
{
    private readonly SuspicionSettingsBean bean;

    /// <summary>
    /// Save starts disabled, so nothing can be saved before OnSuspicionSettingsLoad has filled the
    /// controls.
    /// </summary>
    private EditSuspicionSettingsForm()
    {
        InitializeComponent();

        DevExpressControlHelper.IncludeBarManager(this);

        EnableSaving(false);
    }

    public EditSuspicionSettingsForm(SuspicionSettingsBean bean)
        : this()
    {
        this.bean = bean;

        // The bean reports load and save results through these delegates, and each handler runs
        // its work on the form's thread via Invoke.
        bean.OnSave = OnSave;
        bean.OnSuspicionSettingsLoad = OnSuspicionSettingsLoad;

        InitControl(bean.IsBlackList, bean.SuspicionPlayerBetPayoutAllowed);
    }

    private void InitControl(bool isBlackList, bool suspicionPlayerBetPayoutAllowed)
    {
        if (!isBlackList)
        {
            HideControl(blackListPanelControl);
        }
        if (!suspicionPlayerBetPayoutAllowed)
        {
            HideControl(suspicionPlayerBetPayoutAllowedPanelControl);
        }
    }

    private void HideControl(Control control)
    {
        control.Visible = false;
        // The form shrinks by the hidden panel's height so no blank gap is left; hiding the
        // 49-pixel black-list panel makes the form 49 pixels shorter.
        Height = Height - control.Height;
    }

    private void OnSuspicionSettingsLoad(bool isLoad)
    {
        Invoke (new MethodInvoker(
                () =>
                {
                    if (!isLoad)
                    {
                        EnableSaving(false);
                        return;
                    }
                    BLSuspicionSettingsEditable suspicionSettingsEditable = bean.SuspicionSettingsEditable;
                    checkUserPresInBlackList.Checked = suspicionSettingsEditable.CheckUserPresInBlackList;
                    // A MaxRatio of 0 means the ratio check is off, so the box is ticked only for
                    // a nonzero ratio, and ticking it enables the spin edit through
                    // checkMaxRatio_CheckedChanged.
                    checkMaxRatio.Checked = suspicionSettingsEditable.MaxRatio != 0;
                    payoutsBetsEdit.Value = suspicionSettingsEditable.MaxRatio;
                    EnableSaving(true);
                }
        ));
    }

    private void saveButton_Click(object sender, System.EventArgs e)
    {
        BLSuspicionSettingsEditable suspicionSettingsEditable = bean.SuspicionSettingsEditable;
        suspicionSettingsEditable.CheckUserPresInBlackList = checkUserPresInBlackList.Checked;
        // An unticked ratio is stored as 0, the same value the load step treats as off; ticked
        // with 5, it stores 5.
        suspicionSettingsEditable.MaxRatio = checkMaxRatio.Checked
            ? payoutsBetsEdit.Value
            : 0;

        // Save is disabled until OnSave reports back, so a second click cannot start another save
        // in the meantime; if bean.Save is null, it stays disabled.
        EnableSaving(false);

        bean.Save?.Invoke();
    }

    private void cancelButton_Click(object sender, System.EventArgs e)
    {
        Close();
    }

    private void EnableSaving(bool enable)
    {
        saveButton.Enabled = enable;
    }

    private void OnSave(bool isLoaded)
    {
        Invoke (new MethodInvoker(
                () =>
                {
                    if (isLoaded)
                    {
                        Close();
                        return;
                    }
                    EnableSaving(true);
                }
        ));
    }

    private void helpLabelControl_Click(object sender, System.EventArgs e)
    {
        WebDocPages.DOCS_URL_SUSPICION_SETTINGS.Open(bean.WebDocPageUrl);
    }

    private void checkMaxRatio_CheckedChanged(object sender, System.EventArgs e)
    {
        payoutsBetsEdit.Enabled = checkMaxRatio.Checked;
    }
}
