/*
 * Carries the documentation page that an option view model asks, through the messenger, to have
 * opened.
 */
using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common.Messages
{
    public class OpenWebDocPageMessage
    {
        public OpenWebDocPageMessage(WebDocPage page)
        {
            Page = page;
        }


        public WebDocPage Page { get; }
    }
}
