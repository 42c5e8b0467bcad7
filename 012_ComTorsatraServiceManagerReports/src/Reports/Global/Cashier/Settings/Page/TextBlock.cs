/*
 * Holds an on/off flag and per-language texts for one block of page text.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.Page
{
    public class TextBlock
    {
        public TextBlock(bool isEnabled, Dictionary<LanguageCode, string> localizedStringList)
        {
            IsEnabled = isEnabled;
            // A null dictionary is replaced with an empty one, so LocalizedTexts is never null.
            LocalizedTexts = localizedStringList ?? new Dictionary<LanguageCode, string>();
        }

        public bool IsEnabled { get; }
        public Dictionary<LanguageCode, string> LocalizedTexts { get; }
    }
}
