/*
 * Base for descriptors of ValueVisible properties on the private-table setting: subclasses only
 * turn the inner value into text, and this class adds the Hidden handling. A hidden value gets a "
 * (Hidden)" suffix and gray colour. An empty formatted value becomes null with no suffix.
 */
using System.Drawing;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.UIComponents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PrivateTables.Descriptors
{
    internal abstract class ValueVisiblePropertyDescriptor<TValue>
        : ReportPropertyDescriptor<ValueVisible<TValue>, BLPokerPrivateTablesSetting>
    {
        protected ValueVisiblePropertyDescriptor()
        {
            HasValueFormatter(Format);
            HasColorFormatter(FormatColor);
        }

        protected abstract string FormatValue(TValue value, BLPokerPrivateTablesSetting context);

        private string Format(ValueVisible<TValue> valueVisible, BLPokerPrivateTablesSetting context)
        {
            string valueString = FormatValue(valueVisible.Value, context);

            // Checked before the suffix so an empty value never shows as a bare "(Hidden)".
            if (string.IsNullOrEmpty(valueString))
                return null;

            return valueVisible.Visible ? valueString : $"{valueString} (Hidden)";
        }

        private static Color? FormatColor(ValueVisible<TValue> valueVisible)
        {
            return valueVisible.Visible ? null : (Color?)UserColors.GrayColor;
        }
    }
}
