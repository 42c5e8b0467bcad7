/*
 * Declares WPF attached properties that set a numeric-masked TextEdit's display format: either a
 * suffix added to each mask section, or a money format. They only take effect on a change, so
 * MaskType must already be Numeric when the value is set. Edits with other mask types, and
 * non-TextEdit targets, are ignored.
 */
using System.Windows;
using Com.Torsatra.ServiceManager.Reports.Common.GUI.Converters;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View;
using DevExpress.Xpf.Editors;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Common.GUI
{
	internal class TextEditExtension
	{
		public static readonly DependencyProperty MaskPostfixProperty =
			DependencyProperty.RegisterAttached("MaskPostfix", typeof(string), typeof(TextEditExtension),
				new PropertyMetadata(null, MaskPostfixChanged));

		public static void SetMaskPostfix(DependencyObject obj, string value)
		{
			obj.SetValue(MaskPostfixProperty, value);
		}

		public static readonly DependencyProperty CurrencyDisplayFormatProperty =
			DependencyProperty.RegisterAttached("CurrencyDisplayFormat", typeof(IMoneyFormat), typeof(TextEditExtension),
				new PropertyMetadata(null, CurrencyDisplayFormatChanged));


		public static void SetCurrencyDisplayFormat(DependencyObject obj, IMoneyFormat value)
		{
			obj.SetValue(CurrencyDisplayFormatProperty, value);
		}

		private static void MaskPostfixChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
		{
			var edit = obj as TextEdit;
			if (edit == null)
				return;

			var value = args.NewValue as string;
			// Setting null returns early, so clearing the property leaves the format from the
			// previous value in place.
			if (value == null)
				return;

			if (edit.MaskType == MaskType.Numeric)
			{
				// Turning off MaskUseAsDisplayFormat is needed; otherwise the display would keep
				// using the mask and ignore DisplayFormatString.
				edit.MaskUseAsDisplayFormat = false;
				edit.DisplayFormatString = GetPostfixFormatString(edit.Mask, value);
			}
		}

		private static void CurrencyDisplayFormatChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
		{
			var edit = obj as TextEdit;
			if (edit == null)
				return;

			var moneyFormat = args.NewValue as IMoneyFormat;
			if (moneyFormat == null)
				return;

			if (edit.MaskType == MaskType.Numeric)
			{
				// The mask is kept for input, while MoneyFormatHelper builds the format string
				// used for display.
				edit.MaskUseAsDisplayFormat = false;
				var format = MoneyFormatHelper.GetMoneyFormatString(edit.Mask, moneyFormat);
				edit.DisplayFormatString = format;
			}
		}

		private static string GetPostfixFormatString(string mask, string postfix)
		{
			// The suffix is added to each ';'-separated section so that the positive, negative and
			// zero formats all show it. For example, the mask "n2;-n2" with the suffix "kg" gives
			// "n2 kg;-n2 kg". Empty sections are dropped, and the Mask must not be null.
			var result = mask.Split(";".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries)
				.Select(section => section + " " + postfix);

			return string.Join(";", result);
		}
	}
}
