/*
 * Prize-total row for tickets to one tournament: ticket count, money amount, tournament name and
 * caption data. Its nullable start date stays null when not set.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  using System;
  
  public partial class TContestTotalPaidTicketToSpecificTournamentRow : Com.Torsatra.ServiceManager.TransportLayer.TContestTotalPaidAbstractRow
  {
    public Com.Torsatra.ServiceManager.TransportLayer.TMoney amount;
    
    public System.Nullable<System.DateTime> startDate;
    
    public int ticketsCount;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TTournamentCaptionData tournamentCaption;
    
    public string tournamentName;
    
    public TContestTotalPaidTicketToSpecificTournamentRow()
    {
    }
  }
}
