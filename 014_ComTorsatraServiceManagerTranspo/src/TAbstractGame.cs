/*
 * Base game record: name and caption strings plus TGuid references to the game's type, meta type,
 * filter category, options and wallet. TCasinoGame and TAbstractClubGame build on it.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAbstractGame : TIdentifiableTransportObject
    {
        public string caption;
        public TGuid filterCategory;
        public TGuid gameMetaType;
        public TGuid gameType;
        public string name;
        public TGuid[] options;
        public TGuid wallet;
    }
}
