/*
 * Per-language plain text whose IsFilled flag follows the text: it is set when the text is
 * non-blank, and cleared when blank.
 */
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization.View;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization.Text.View
{
	internal class LocalizedTextViewModel : LocalizedContentViewModel, ILocalizedTextViewModel
	{
		public string Text
		{
			get { return text; }
			set
			{
				// OnTextChanged runs only when SetPropertyValue reports the value was updated.
				if( SetPropertyValue( ref text, value ) )
				{
					OnTextChanged();
				}
			}
		}

		protected virtual void OnTextChanged()
		{
			IsFilled = !string.IsNullOrWhiteSpace( Text );
		}

		private string text;
	}
}
