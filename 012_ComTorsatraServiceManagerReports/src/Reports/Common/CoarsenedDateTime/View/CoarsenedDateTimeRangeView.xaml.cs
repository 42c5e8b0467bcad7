/*
 * Code-behind for the coarsened date range control; it only loads the XAML layout through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.CoarsenedDateTime.View;

public partial class CoarsenedDateTimeRangeView : UserControl
{
    #region Constructors

    public CoarsenedDateTimeRangeView()
    {
        InitializeComponent();
    }
    #endregion
}
