/*
 * Named hand combination. Its nullable flag lets null mean the option was not specified, as
 * opposed to false.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  using System;
  
  public partial class TCombination : Com.Torsatra.ServiceManager.TransportLayer.TIdentifiableTransportObject
  {
    public System.Nullable<bool> canSetPocketCardsInTop3ofFullHouse;
    
    public string name;
    
    public TCombination()
    {
    }
  }
}
