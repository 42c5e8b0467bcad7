/*
 * Configures how the Name column of promo code list items is rendered: as HTML, with a gray suffix
 * and a description text added only for codes that are used through aliases.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes
{
    using System;
    using Com.Torsatra.ServiceManager.Reports.Base.Property;

    internal class PromoCodeReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLPromoCodeListItem>
    {
        public override void Configure()
        {
            WithProperty(promoCode => promoCode.Name)
                .HasValueFormatter(FormatName)
                .HasValueDescriptionFormatter(FormatDescription)
                .AsHtml();
        }

        private static string FormatName(string name, BLPromoCodeListItem promoCode)
        {
            if (!promoCode.UseViaAlias)
            {
                return name;
            }

            // For a code named "SPRING" with UseViaAlias set, the result is "SPRING<color=gray>
            // [Aliases]</color>", and AsHtml lets the color tag render.
            string formattedAlias = $"<color=gray>{' '}{"[Aliases]"}</color>";
            return name + formattedAlias;
        }

        private static string FormatDescription(BLPromoCodeListItem promoCode)
        {
            if (!promoCode.UseViaAlias)
            {
                // Codes used by name get no description text.
                return string.Empty;
            }

            return $"Name cannot be used to receive bonuses"
                + $"{Environment.NewLine}"
                + $"Players should use one-time aliases instead of code name";
        }
    }
}
