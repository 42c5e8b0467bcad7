/*
 * Record of one data-import batch: admin, type, comment, header, date, notification flag and item
 * counters. The total, succeeded and failed counts are independent ints here, so nothing enforces
 * that they add up.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  using System;
  
  public partial class TDataImportBatch : Com.Torsatra.ServiceManager.TransportLayer.TIdentifiableTransportObject
  {
    public Com.Torsatra.ServiceManager.TransportLayer.TAdmin admin;
    
    public string comment;
    
    public string dataHeader;
    
    public System.Nullable<System.DateTime> date;
    
    public int failedItemsNumber;
    
    public bool sendEmailNotifications;
    
    public int succeededItemsNumber;
    
    public int totalItemsNumber;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid type;
    
    public TDataImportBatch()
    {
    }
  }
}
