namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// Overall-expense row with a TMoney amount and the tournament settings caption data.
	/// </summary>
	public class TTicketToTournamentSettingsOverallExpense : TAbstractPromoBonusOverallExpenseRow
	{
		public TMoney                           amount;
		public TTournamentSettingsCaptionData   caption;
	}
}
