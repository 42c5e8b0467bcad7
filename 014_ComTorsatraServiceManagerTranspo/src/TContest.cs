/*
 * Snapshot of a contest: identity and type, schedule and dates, visibility, prize totals, lottery
 * counters and payer. It holds data only. Its dates are nullable, so an absent date stays null
 * instead of DateTime.MinValue.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  using System;
  
  public partial class TContest : Com.Torsatra.ServiceManager.TransportLayer.TIdentifiableTransportObject
  {
    public string additionalInfo;
    
    public bool automaticPrizePayment;
    
    public string[] availableOnFace;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid contestSettingId;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid contestType;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TMoney convertedTotalPaid;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TContestTotalPaid finalPrizes;
    
    public System.Nullable<System.DateTime> finishDate;
    
    /// <summary>
    /// The @ prefix lets the C# keyword fixed be used as a field name; the field itself is named
    /// fixed.
    /// </summary>
    public bool @fixed;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TContestTotalPaid instantPrizes;
    
    /// <summary>
    /// instantPrizesCount and instantPrizesCountTotalLimit are plain ints, and nothing here ties
    /// one to the other; both start at 0.
    /// </summary>
    public int instantPrizesCount;
    
    public int instantPrizesCountTotalLimit;
    
    public bool instantPrizesEnabled;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TChips lotteryPoints;
    
    public int lotteryTicketsCount;
    
    public string name;
    
    public int participants;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TUser payer;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TMoney payoutLimit;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid payoutTemplateId;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TContestSchedule schedule;
    
    public System.Nullable<System.DateTime> startDate;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid status;
    
    public bool visible;
    
    public TContest()
    {
    }
  }
}
