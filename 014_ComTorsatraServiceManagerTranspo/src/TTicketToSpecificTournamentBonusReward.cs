namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// Bonus reward carrying the caption data of one tournament.
	/// </summary>
	public class TTicketToSpecificTournamentBonusReward : TBonusReward
	{
		public TTournamentCaptionData    tournamentCaption;
	}
}
