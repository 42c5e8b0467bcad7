/*
 * Groups the games data into arrays of game types, BBJ game types, filter categories, meta types
 * and remote system games. The games array holds TAbstractGame entries, so subclasses such as
 * TCasinoGame fit in it.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGamesConfig : TBaseTransportObject
    {
        public TGameType[] bbjGameTypes;
        public TGameGroupCategory[] gameFilterCategories;
        public TGameMetaType[] gameMetaTypes;
        public TGameType[] gameTypes;
        public TAbstractGame[] games;
        public TRemoteSystemGames[] remoteSystemGames;
    }
}
