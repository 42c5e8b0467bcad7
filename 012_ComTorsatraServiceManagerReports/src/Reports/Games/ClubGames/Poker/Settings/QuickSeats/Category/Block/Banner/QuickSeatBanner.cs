using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization;

#nullable enable
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Banner
{
    /// <summary>
    /// The banner of a quick seat block in one language: header, description and image url. A
    /// field turned off for the block type stays null.
    /// </summary>
    internal class QuickSeatBanner : LocalizedContent
    {
        public QuickSeatBanner(LanguageCode languageCode, string? url) : base(languageCode)
        {
            Url = url;
        }

        public string? Url { get; }

        public string? Header { get; set; }

        public string? Description { get; set; }
    }
}
