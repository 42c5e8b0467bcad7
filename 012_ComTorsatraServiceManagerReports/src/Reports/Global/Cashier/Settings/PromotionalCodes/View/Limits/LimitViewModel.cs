/*
 * Base state for a limit: visible, enabled, checked and changed flags raised through
 * SetPropertyValue. Hiding or disabling a limit forces IsChecked to false, which then calls
 * OnIsCheckedChanged so subclasses can revalidate. SetReadOnly forwards to IsReadOnly and may be
 * extended by subclasses.
 */
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.View.Limits
{
internal abstract class LimitViewModel : BaseValidateViewModel
{
    #region member variables

    private bool isVisible;

    private bool isEnabled;

    private bool isChecked;

    private bool isChanged;

    #endregion

    #region properties

    public bool IsVisible
    {
        get { return isVisible; }
        set
        {
            if (SetPropertyValue(ref isVisible, value))
            {
                OnIsVisibleChanged();
            }
        }
    }

    public bool IsEnabled
    {
        get { return isEnabled; }
        set
        {
            if (SetPropertyValue(ref isEnabled, value))
            {
                OnIsEnabledChanged();
            }
        }
    }

    public bool IsChecked
    {
        get { return isChecked; }
        set
        {
            if (SetPropertyValue(ref isChecked, value))
            {
                // Runs only when the stored value actually changes, so setting the same value
                // again does not revalidate.
                OnIsCheckedChanged();
            }
        }
    }

    public bool IsChanged
    {
        get { return isChanged; }
        // No hook here; subclasses set this from their SetOldValue comparisons.
        set { SetPropertyValue(ref isChanged, value); }
    }

    #endregion

    #region member functions

    protected LimitViewModel()
    {
        // Both flags start false, so these assignments fire the change handlers; since the new
        // values are true, neither handler unchecks anything.
        IsVisible = true;
        IsEnabled = true;
    }

    public virtual void SetReadOnly(bool isReadOnly)
    {
        IsReadOnly = isReadOnly;
    }

    private void OnIsVisibleChanged()
    {
        if (!IsVisible)
        {
            IsChecked = false;
        }
    }

    private void OnIsEnabledChanged()
    {
        if (!IsEnabled)
        {
            IsChecked = false;
        }
    }

    protected virtual void OnIsCheckedChanged()
    {
    }

    #endregion
}
}
