/*
 * Edits a contest setting's names and descriptions through one localized content view model per
 * language. Init must run first, SetContent loads the model's text into the existing language
 * entries, and Save writes the non-empty text back.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Html;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization.View;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View
{
	internal class ContestContentViewModel : ContentViewModel<LocalizedContestContentViewModel>
	{
		private ContestSettingBean bean;
		protected override LocalizedContestContentViewModel CreateLocalizedContentViewModel() => new LocalizedContestContentViewModel( new HtmlTextViewModel( bean.ServerUrl ) );

		public void Init( ContestSettingBean bean )
		{
			// The bean is stored before languages are added, because creating each language's view
			// model reads the bean's server URL.
			this.bean = bean;
			AddLocalizedContent( bean.Languages, bean.DefaultLanguageCode );
		}

		public void SetContent( ContestSetting contestSetting )
		{
			// A language missing from a dictionary keeps its current name or description. The
			// entries are re-sorted once all languages are filled.
			foreach( var content in LocalizedContentViewModels )
			{
				var languageCode = content.LanguageCode;
				SetValue( contestSetting.Names, languageCode, content, ( contentViewModel, value ) =>
				{
					contentViewModel.Name = value;
				} );

				SetValue( contestSetting.Descriptions, languageCode, content, ( contentViewModel, value ) =>
				{
					contentViewModel.Description = value;
				} );
			}

			SortContentViewModels();
		}

		private static void SetValue( IDictionary<LanguageCode, string> dictionary, LanguageCode languageCode, LocalizedContestContentViewModel viewModel, System.Action<LocalizedContestContentViewModel, string> setValue )
		{
			if( dictionary.ContainsKey( languageCode ) )
			{
				setValue( viewModel, dictionary[ languageCode ] );
			}
		}

		/// <summary>
		/// Keeps only entries with non-empty text, so a language whose value is blank is left out
		/// entirely; a repeated language code would make ToDictionary throw.
		/// </summary>
		private IDictionary<LanguageCode, string> GetDictionary( System.Func<LocalizedContestContentViewModel, string> getValue ) =>
			LocalizedContentViewModels
				.Where( content => !string.IsNullOrEmpty( getValue( content ) ) )
				.ToDictionary( content => content.LanguageCode, getValue );

		public void Save( ContestSetting contestSetting )
		{
			// Both dictionaries are replaced with new instances rather than updated in place.
			contestSetting.Names = GetDictionary( content => content.Name );
			contestSetting.Descriptions = GetDictionary( content => content.Description );
		}
	}
}
