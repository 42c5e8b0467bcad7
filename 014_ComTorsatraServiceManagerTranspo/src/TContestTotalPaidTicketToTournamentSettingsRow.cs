/*
 * Prize-total row for tickets tied to tournament settings rather than one tournament: count,
 * amount, name and settings caption. It has no start date.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TContestTotalPaidTicketToTournamentSettingsRow : Com.Torsatra.ServiceManager.TransportLayer.TContestTotalPaidAbstractRow
  {
    public Com.Torsatra.ServiceManager.TransportLayer.TMoney amount;
    
    public int ticketsCount;
    
    public string tournamentName;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TTournamentSettingsCaptionData tournamentSettingsCaption;
    
    public TContestTotalPaidTicketToTournamentSettingsRow()
    {
    }
  }
}
