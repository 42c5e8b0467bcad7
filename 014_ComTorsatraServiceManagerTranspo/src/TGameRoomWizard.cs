/*
 * Extends TAbstractGameParametersWizard with room fields: name, game name, coin value, a parameter
 * TGuid, a machine count and a flag for creating machines automatically.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGameRoomWizard : TAbstractGameParametersWizard
    {
        public TMoney coinValue;
        public bool createGameMachinesAutomatically;
        public int gameMachinesNumber;
        public string gameName;
        public string name;
        public TGuid usedGameParameters;
    }
}
