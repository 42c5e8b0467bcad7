/*
 * Multi-language content view model whose tabs hold plain-text view models.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization.Text.View
{
	internal class MultiLanguageTextViewModel : BaseMultiLanguageTextViewModel< LocalizedTextViewModel >
	{
		protected override LocalizedTextViewModel CreateLocalizedContentViewModel()
		{
			return new LocalizedTextViewModel();
		}
	}
}
