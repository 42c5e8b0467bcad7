namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.CallProgress
{
	/// <summary>
	/// Shows the progress of a long server call; closing it cancels the call.
	/// </summary>
	public partial class LongTimeCallProgressWindow
	{
		public LongTimeCallProgressWindow(LongTimeCallProgressViewModel viewModel) : base(viewModel)
		{
			InitializeComponent();
			// Set at once as well as on Loaded, because the owner reads the view model back from
			// DataContext to update the progress.
			DataContext = viewModel;
		}
	}
}
