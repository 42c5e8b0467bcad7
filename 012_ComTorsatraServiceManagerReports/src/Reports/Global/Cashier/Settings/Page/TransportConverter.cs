/*
 * Extension that turns transport localized strings into a TextBlock with the given enabled flag.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.Page
{
    public static class TransportConverter
    {
        public static TextBlock Create(this TLocalizedString[] strings, bool isEnabled)
            => new(isEnabled, TLConverter.GetLocalizedStrings(strings));
    }
}
