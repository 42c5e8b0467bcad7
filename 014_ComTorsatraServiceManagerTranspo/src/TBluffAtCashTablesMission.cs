/*
 * Mission settings for bluffing at cash tables: a hand count, a tables filter and boolean
 * conditions, all false on a new object.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TBluffAtCashTablesMission : Com.Torsatra.ServiceManager.TransportLayer.TAbstractMission
  {
    public int handsNumber;
    
    public bool inSingleEvent;
    
    public bool minThreeActivePlayers;
    
    public bool onlyRakedHands;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid tablesFilter;
    
    public TBluffAtCashTablesMission()
    {
    }
  }
}
