/*
 * Mission for going all-in at cash tables: a hand count, a tables filter and six boolean
 * conditions, each false on a new object.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TGoAllInAtCashTablesMission : Com.Torsatra.ServiceManager.TransportLayer.TAbstractMission
  {
    public int handsNumber;
    
    public bool inSingleEvent;
    
    public bool minThreeActivePlayers;
    
    public bool mustBeLowerChances;
    
    public bool mustShowdown;
    
    public bool onlyRakedHands;
    
    public bool playerMustWin;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid tablesFilter;
    
    public TGoAllInAtCashTablesMission()
    {
    }
  }
}
