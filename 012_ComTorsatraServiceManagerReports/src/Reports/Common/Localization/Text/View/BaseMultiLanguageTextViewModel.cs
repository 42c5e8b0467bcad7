/*
 * Bridges plain language-to-text dictionaries and the per-language text view models of a content
 * view model. SetContent writes the texts in and then re-sorts. GetContent reads back only
 * languages whose text counts as filled.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization.View;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization.Text.View
{
	internal abstract class BaseMultiLanguageTextViewModel< T > : ContentViewModel< T > where T : LocalizedContentViewModel, ILocalizedTextViewModel
	{
		/// <summary>
		/// Languages missing from the dictionary keep their current text, and dictionary keys with
		/// no matching view model are ignored.
		/// </summary>
		public void SetContent( IReadOnlyDictionary< LanguageCode, string > texts )
		{
			foreach( var localizedTextViewModel in LocalizedContentViewModels )
			{
				var code = localizedTextViewModel.LanguageCode;
				if( texts.ContainsKey( code ) )
				{
					localizedTextViewModel.Text = texts[ code ];
				}
			}
			SortContentViewModels();
		}

		/// <summary>
		/// Empty or whitespace-only languages are left out, so an empty result means nothing was
		/// entered.
		/// </summary>
		public Dictionary< LanguageCode, string > GetContent()
		{
			return GetFilledLocalizedContentViewModels().ToDictionary( viewModel => viewModel.LanguageCode, viewModel => viewModel.Text );
		}
	}
}
