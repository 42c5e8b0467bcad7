/*
 * Full contest-setting record: type, status, creator and creation date, localized names and
 * descriptions, schedule, paytable template, prize pools, instant-prize limits and display
 * options. It also carries summary fields such as contests, hasContests and currentContest. It
 * holds data only; on a new instance, arrays and object fields are null and counters are 0.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  using System;
  
  public partial class TContestSettings : Com.Torsatra.ServiceManager.TransportLayer.TIdentifiableTransportObject
  {
    public bool automaticPrizePayment;
    
    public string[] availableOnFace;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TCashDropPaytable cashDropPaytable;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid contestType;
    
    /// <summary>
    /// contests is an int count and hasContests a separate bool beside it; nothing here keeps the
    /// two consistent.
    /// </summary>
    public int contests;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TMoney convertedTotalPaid;
    
    public System.Nullable<System.DateTime> creationDate;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TUser creator;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TCurrentContest currentContest;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TLocalizedString[] descriptions;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TContestTotalPaid finalPrizePool;
    
    public bool hasContests;
    
    public bool hiddenContests;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TContestTotalPaid instantPrizePool;
    
    public bool instantPrizes;
    
    public int instantPrizesCountPerPlayerLimit;
    
    public int instantPrizesCountTotalLimit;
    
    public int instantPrizesPlayersCount;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TLocalizedString[] names;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TMoney payoutLimit;
    
    /// <summary>
    /// paytableTemplateName sits next to the identifier as a separate string.
    /// </summary>
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid paytableTemplateId;
    
    public string paytableTemplateName;
    
    public int priority;
    
    /// <summary>
    /// Nullable here, while TCashDropV2Parameters.prizeDropsNumber is a plain int, so moving the
    /// value across needs a null check.
    /// </summary>
    public System.Nullable<int> prizeDropsNumber;
    
    public bool registrationRequired;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TContestSchedule schedule;
    
    public int showInactiveContestsPeriod;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid showInactiveContestsPeriodType;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid status;
    
    public bool visibleOnlyByPlayerFilter;
    
    public TContestSettings()
    {
    }
  }
}
