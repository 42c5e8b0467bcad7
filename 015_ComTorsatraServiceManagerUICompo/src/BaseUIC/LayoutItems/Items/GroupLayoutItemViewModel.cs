/*
 * View model for a captioned group of layout items, kept in an observable collection, with an
 * optional help page opened through a command.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using DevExpress.Mvvm;
using Com.Torsatra.ServiceManager.Helpers;
namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Items
{
	public class GroupLayoutItemViewModel : BaseLayoutItemViewModel
	{

		private readonly WebDocPageUrl webDocPageUrl;


		public GroupLayoutItemViewModel(string caption, WebDocPage webDocPage, WebDocPageUrl webDocPageUrl)
				: base(caption)
		{
			Items = new ObservableCollection<LayoutItemViewModel>();
			WebDocPage = webDocPage;
			this.webDocPageUrl = webDocPageUrl;
			// Without a page OpenHelpCommand stays null, so a bound help control has no command
			// and OpenHelp is never reached with a null page.
			if (webDocPage != null)
			{
				OpenHelpCommand = new DelegateCommand(OpenHelp);
			}
		}


		public ICommand OpenHelpCommand { get; }

		public WebDocPage WebDocPage { get; }

		public ObservableCollection<LayoutItemViewModel> Items { get; }


		private void OpenHelp()
		{
			WebDocPage.Open(webDocPageUrl);
		}

	}

}
