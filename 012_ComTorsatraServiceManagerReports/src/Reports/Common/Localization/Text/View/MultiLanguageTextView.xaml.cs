/*
 * Code-behind for a XAML user control. It also exposes a public NullText key string.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization.Text.View
{
	public partial class MultiLanguageTextView : UserControl
	{
		public MultiLanguageTextView()
		{
			InitializeComponent();
		}

		public static readonly string NullText = "HtmlEditorNullTextKey";
	}
}
