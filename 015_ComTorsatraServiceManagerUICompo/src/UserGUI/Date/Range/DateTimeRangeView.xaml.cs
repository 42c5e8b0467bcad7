using System.Windows;
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date.Range
{
	public partial class DateTimeRangeView : UserControl
    {
        /// <summary>
        /// Shows the range (a calendar period through the range converters); the editing popup
        /// sits in the button's Tag.
        /// </summary>
        public DateTimeRangeView()
        {
            InitializeComponent();
            DataContextChanged += OnDataContextChanged;
        }

        /// <summary>
        /// Apply and Cancel close the popup, as DateTimePopupBehaviour does for the single date.
        /// </summary>
        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (e.OldValue is BaseDateTimeSaveViewModel oldViewModel)
            {
                oldViewModel.Saved -= ClosePopup;
                oldViewModel.Closed -= ClosePopup;
            }

            if (e.NewValue is BaseDateTimeSaveViewModel viewModel)
            {
                viewModel.Saved += ClosePopup;
                viewModel.Closed += ClosePopup;
            }
        }

        private void ClosePopup()
        {
            DropDownButton.IsChecked = false;
        }
    }
}
