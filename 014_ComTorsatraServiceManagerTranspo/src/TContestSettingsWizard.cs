/*
 * Editable contest-setting form: much of TContestSettings' display and limit data, plus
 * type-specific parameters, an instant prize, games and players filter rule identifiers and a
 * cash-drop jackpot amount. Its parameters field takes any TAbstractContestSettingParameters
 * subclass, such as TCashDropParameters, TLotteryParameters or TMbParameters. Readers must check
 * the runtime type before using type-specific fields.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TContestSettingsWizard : Com.Torsatra.ServiceManager.TransportLayer.TIdentifiableTransportObject
  {
    public bool automaticPrizePayment;
    
    public string[] availableOnFace;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TMoney cashDropJackpotAmount;
    
    /// <summary>
    /// A bool, false on a new object. It sits beside the two instant-prize limits, but nothing here
    /// links them.
    /// </summary>
    public bool closeOnInstantPrizesLimitReached;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid contestType;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TMoney convertedTotalPaid;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TCurrentContest currentContest;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TLocalizedString[] descriptions;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid gamesFilterRuleGuid;
    
    public bool hasContests;
    
    public bool hiddenContests;
    
    /// <summary>
    /// Holds a TAbstractBonusSetting, the same type used for mission instant prizes and paytable
    /// prizes.
    /// </summary>
    public Com.Torsatra.ServiceManager.TransportLayer.TAbstractBonusSetting instantPrize;
    
    public bool instantPrizes;
    
    public int instantPrizesCountPerPlayerLimit;
    
    public int instantPrizesCountTotalLimit;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TLocalizedString[] names;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TAbstractContestSettingParameters parameters;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TMoney payoutLimit;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid paytableTemplateId;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid playersFilterRuleGuid;
    
    public int priority;
    
    public bool registrationRequired;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TContestSchedule schedule;
    
    public int showInactiveContestsPeriod;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid showInactiveContestsPeriodType;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid status;
    
    public bool visibleOnlyByPlayerFilter;
    
    public TContestSettingsWizard()
    {
    }
  }
}
