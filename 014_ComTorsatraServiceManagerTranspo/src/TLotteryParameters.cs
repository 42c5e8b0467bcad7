/*
 * Lottery contest parameters: draw weekday, ticket limit, minimum hole cards, minimum decimal
 * rake, flags, high-stakes multipliers and a ticket prefix. Its points table holds
 * TLotteryPointsTableRow entries that give nullable ticket counts per combination for win and
 * loss.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TLotteryParameters : Com.Torsatra.ServiceManager.TransportLayer.TAbstractContestSettingParameters
  {
    public int dayOfTheWeekToDraw;
    
    public int maxTicketsLimit;
    
    public int minHoleCardsUsed;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TDecimal minRake;
    
    public bool minThreeActivePlayers;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TPointsMultipliers[] multipliersByHighStakes;
    
    public bool participantsShouldBeTrusted;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TLotteryPointsTableRow[] pointsTable;
    
    public string ticketNumberPrefix;
    
    public TLotteryParameters()
    {
    }
  }
}
