/*
 * Filter for the lottery tickets report, extending TBaseFilter: lottery identifier, participant
 * login, nickname and short id, player identifiers, ticket number and hand number. handNumber is
 * nullable here while TLotteryTickets.handNumber is a plain long, so a filter can leave it unset.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  using System;
  
  public partial class TLotteryTicketsReportFilter : Com.Torsatra.ServiceManager.TransportLayer.TBaseFilter
  {
    public System.Nullable<long> handNumber;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid lotteryGuid;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TPlayerLogin participantLogin;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TPlayerNickname participantNickname;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TPlayerShortId participantShortId;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] playersGuids;
    
    public string ticketNumber;
    
    public TLotteryTicketsReportFilter()
    {
    }
  }
}
