namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// Bonus reward carrying the caption data of tournament settings.
	/// </summary>
	public class TTicketToTournamentSettingsBonusReward : TBonusReward
	{
		public TTournamentSettingsCaptionData   tournamentSettingsCaption;
	}
}
