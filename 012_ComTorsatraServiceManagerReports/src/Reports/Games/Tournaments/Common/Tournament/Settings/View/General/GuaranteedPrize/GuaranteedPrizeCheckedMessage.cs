/*
 * Message stating whether the guaranteed prize option was switched on or off, tagged with the
 * guaranteed prize option type.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.GuaranteedPrize
{
    internal class GuaranteedPrizeCheckedMessage : BaseTournamentSettingOptionCheckedMessage
    {
        public GuaranteedPrizeCheckedMessage(bool optionChecked)
            : base(TounamentSettingOptionType.GuaranteedPrize, optionChecked)
        {
        }
    }
}
