/*
 * Builds the grid text for a player's attributes. It keeps only the Important ones, turns each
 * into a short marked-up token and joins them with spaces. For example, an Alert value with short
 * name "A" and a text-only attribute "x" give "<color=#9C0006>A</color> x", and no important
 * attributes give an empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property.Formatters;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes {
    internal class PlayerAttributeFieldFormatter: StringValuePropertyFormatter<IReadOnlyList<PlayerAttribute>> {
        public override string Format(IReadOnlyList<PlayerAttribute> playerAttributes, BLReportBase context) {
            // The list must not be null, or Where throws.
            var importantAttributes = playerAttributes.Where(attribute =>
                attribute.AttributeImportance == PlayerAttributeImportance.Important);

            return string.Join(" ",
                importantAttributes.Select(FormatShortNameAttribute));
        }

        private static string FormatShortNameAttribute(PlayerAttribute attribute) {
            string colorFormat = "<color=#9C0006>{0}</color>";
            string minorColorFormat = "<color=#808080>{0}</color>";
            
            var possibleValue = attribute.PossibleValue;
            // Attributes with no coded value show their raw text without markup.
            if(possibleValue == null)
                return attribute.TextValue;

            // Alert is shown in red-brown, Major in bold, Minor in grey and Normal as plain text.
            switch(possibleValue.Importance) {
                case PlayerAttributeValueImportance.Alert:
                    return string.Format(colorFormat, possibleValue.ShortName);
                case PlayerAttributeValueImportance.Major:
                    return $"<b>{possibleValue.ShortName}</b>";
                case PlayerAttributeValueImportance.Minor:
                    return string.Format(minorColorFormat, possibleValue.ShortName);
                case PlayerAttributeValueImportance.Normal:
                    return possibleValue.ShortName;
                default:
                    // Any importance outside these four cases throws, so a new importance value
                    // needs its own case here.
                    throw new ArgumentOutOfRangeException(nameof(possibleValue.Importance));
            }
        }
    }
}
