namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// Ticket bonus for a specific tournament: tournament id plus short info, starting stack,
	/// TExpiration, and a bool lbpRate unlike the TMoney lbpRate of TPartOfLbpBonusSetting.
	/// </summary>
	public class TSpecificTicketBonusSetting : TAbstractBonusSetting
	{
		public TExpiration              expiration;
		public bool                     lbpRate;
		public TDecimal                 startingStack;
		public TGuid                    ticketTournamentId;
		public TTournamentShortInfo     tournament;
	}
}
