/*
 * Adapts an HTML text editor view model to the per-language text contract. Text reads and writes
 * the editor's TextWithHtmlEditorMode value. IsFilled is updated only from the text passed with
 * the editor's TextChanged event.
 */
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization.View;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Html;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization.Text.View
{
	internal class LocalizedHtmlTextViewModel : LocalizedContentViewModel, ILocalizedTextViewModel
	{
		public LocalizedHtmlTextViewModel( HtmlTextViewModel htmlTextViewModel )
		{
			HtmlTextViewModel = htmlTextViewModel;
			// The handler is attached for the lifetime of the editor, which this object keeps in
			// HtmlTextViewModel.
			HtmlTextViewModel.TextChanged += OnHtmlTextChanged;
		}

		public HtmlTextViewModel HtmlTextViewModel
		{
			get;
		}

		string ILocalizedTextViewModel.Text
		{
			get { return HtmlTextViewModel.TextWithHtmlEditorMode; }
			set { HtmlTextViewModel.TextWithHtmlEditorMode = value; }
		}

		private void OnHtmlTextChanged( string text )
		{
			// Whitespace-only text counts as not filled.
			IsFilled = !string.IsNullOrWhiteSpace( text );
		}
	}
}
