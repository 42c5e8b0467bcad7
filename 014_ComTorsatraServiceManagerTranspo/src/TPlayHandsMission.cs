/*
 * Mission for playing hands at tables: a hand count, a tables filter and eight boolean conditions
 * on betting, winning, showdown, rake and player count, all starting false.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TPlayHandsMission : Com.Torsatra.ServiceManager.TransportLayer.TAbstractMission
  {
    public bool handsMustBeWinInRow;
    
    public int handsNumber;
    
    public bool inSingleEvent;
    
    public bool minThreeActivePlayers;
    
    public bool onlyRakedHands;
    
    public bool playerMustPlaceBet;
    
    public bool playerMustPlaceBetOnAllStreets;
    
    public bool playerMustShowdown;
    
    public bool playerMustWin;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid tablesFilter;
    
    public TPlayHandsMission()
    {
    }
  }
}
