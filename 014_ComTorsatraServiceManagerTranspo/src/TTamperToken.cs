/*
 * Token record: the token string, a status identifier, a game sessions count, a comment, and
 * nullable obtain, expiration and close dates that stay null until set.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  using System;
  
  public partial class TTamperToken : Com.Torsatra.ServiceManager.TransportLayer.TIdentifiableTransportObject
  {
    public System.Nullable<System.DateTime> closeDate;
    
    public string comment;
    
    public System.Nullable<System.DateTime> expirationDate;
    
    public int gameSessions;
    
    public System.Nullable<System.DateTime> obtainDate;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid status;
    
    public string token;
    
    public TTamperToken()
    {
    }
  }
}
