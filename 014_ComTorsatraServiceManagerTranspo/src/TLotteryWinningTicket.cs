/*
 * Winning lottery ticket: string and int forms of its number, an owner, a comment and a nullable
 * payment date that stays null until set.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  using System;
  
  public partial class TLotteryWinningTicket : Com.Torsatra.ServiceManager.TransportLayer.TBaseTransportObject
  {
    public string comment;
    
    public int intNumber;
    
    public string number;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TLotteryTicketOwner owner;
    
    public System.Nullable<System.DateTime> payDate;
    
    public TLotteryWinningTicket()
    {
    }
  }
}
