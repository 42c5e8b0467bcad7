/*
 * Checks text against a validity rule, either as a regular expression or as a numeric mask. The
 * constructor builds exactly one of the two, and Validate uses whichever exists.
 */
using System.Globalization;
using System.Text.RegularExpressions;
using DevExpress.Data.Mask;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC
{
	public class EditMaskValidator
	{
		private readonly Regex regex;
		private readonly MaskManager maskManager;

		public EditMaskValidator(ValidityData validityData, bool allowNullInput)
		{
			if (validityData.RegEx)
			{
				// The pattern is wrapped by ValidityData.AddBeginAndEndSymbols before compiling;
				// Singleline lets a dot also match newlines.
				regex = new Regex(ValidityData.AddBeginAndEndSymbols(validityData.RegExpMask),
					RegexOptions.Compiled | RegexOptions.Singleline);
			}
			else
			{
				maskManager = new NumericMaskManager(validityData.RegExpMask, CultureInfo.CurrentCulture,
					allowNullInput);
			}
		}

		public bool Validate(string text)
		{
			if (regex != null)
				return regex.IsMatch(text);
			if (maskManager != null)
			{
				// Text is valid only if loading it into the mask leaves it unchanged, so any
				// character the mask drops or reformats fails.
				maskManager.SetInitialEditText(text);
				return Equals(maskManager.GetCurrentEditText(), text);
			}
			throw new TorsatraException("regex or maskManager must be not null");
		}
	}
}
