namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// Overall-expense row with a TMoney amount and the tournament caption.
	/// </summary>
	public class TTicketToSpecificTournamentOverallExpense : TAbstractPromoBonusOverallExpenseRow
	{
		public TMoney                   amount;
		public TTournamentCaptionData   caption;
	}
}
