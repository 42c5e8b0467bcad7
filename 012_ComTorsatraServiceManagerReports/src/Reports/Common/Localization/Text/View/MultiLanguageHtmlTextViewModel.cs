/*
 * Multi-language content view model whose language tabs are HTML editors, each created with a null
 * argument.
 */
using Com.Torsatra.ServiceManager.UIComponents.WPF.Html;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization.Text.View
{
	internal class MultiLanguageHtmlTextViewModel : BaseMultiLanguageTextViewModel< LocalizedHtmlTextViewModel >
	{
		/// <summary>
		/// Called once per language by AddLocalizedContent.
		/// </summary>
		protected override LocalizedHtmlTextViewModel CreateLocalizedContentViewModel()
		{
			return new LocalizedHtmlTextViewModel( new HtmlTextViewModel( null ) );
		}
	}
}
