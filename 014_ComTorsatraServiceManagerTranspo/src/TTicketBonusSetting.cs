namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// Ticket bonus built from tournament settings: settings id plus short info, starting stack,
	/// TExpiration and a bool lbpRate, like TSpecificTicketBonusSetting.
	/// </summary>
	public class TTicketBonusSetting : TAbstractBonusSetting
	{
		public TExpiration                  expiration;
		public bool                         lbpRate;
		public TTournamentSettingsShortInfo settings;
		public TDecimal                     startingStack;
		public TGuid                        ticketSettingsId;
	}
}
