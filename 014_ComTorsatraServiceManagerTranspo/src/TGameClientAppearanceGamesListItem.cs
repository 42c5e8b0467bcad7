/*
 * Describes one games list entry with its name, face, type, images and total game count.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGameClientAppearanceGamesListItem : TIdentifiableTransportObject
    {
        public string face;
        public TImageContent[] images;
        public string name;
        public int totalGames;
        public TGuid type;
    }
}
