/*
 * View of a cash-drop contest: contest identity, status and dates, current period bounds,
 * schedule, jackpot state and amount, drop counters, history entries and drop moments.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  using System;
  
  public partial class TDropsView : Com.Torsatra.ServiceManager.TransportLayer.TBaseTransportObject
  {
    public bool activeJackpot;
    
    public System.Nullable<System.DateTime> contestFinish;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid contestGuid;
    
    public string contestName;
    
    public System.Nullable<System.DateTime> contestStart;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid contestStatus;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TDropHistory[] history;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TMoney jackpotAmount;
    
    /// <summary>
    /// leftDrops, missedDrops and paidDrops are separate ints; nothing here ties their sum to
    /// settingsPrizeDropsNumber.
    /// </summary>
    public int leftDrops;
    
    public int missedDrops;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TDropMoment[] moments;
    
    public int paidDrops;
    
    public System.Nullable<System.DateTime> periodFinish;
    
    public System.Nullable<System.DateTime> periodStart;
    
    /// <summary>
    /// pieces is a separate int from the length of the moments array.
    /// </summary>
    public int pieces;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TContestSchedule schedule;
    
    public int settingsPrizeDropsNumber;
    
    public TDropsView()
    {
    }
  }
}
