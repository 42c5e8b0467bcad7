/*
 * Code-behind for the tag editing window: hands the given tags view model to its base window
 * constructor, then loads its XAML layout.
 */
using System.Windows;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags.View;

internal partial class EditTagsWindow
{
    public EditTagsWindow(EditSettingsTagsViewModel editTagsViewModel) : base(editTagsViewModel)
    {
        InitializeComponent();
    }
}
