using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Settings.View;

/// <summary>
/// Interaction logic for GeneralClansSettingsWindow.xaml.
/// </summary>
internal partial class GeneralClansSettingsWindow
{
    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="GeneralClansSettingsWindow"/> class.
    /// </summary>
    /// <param name="viewModel">The view model.</param>
    public GeneralClansSettingsWindow(GeneralClansSettingsViewModel viewModel)
        : base(viewModel)
    {
        // InitializeComponent must run after the base constructor has received the view model, so
        // bindings in the XAML resolve against it.
        this.InitializeComponent();
    }

    #endregion
}
