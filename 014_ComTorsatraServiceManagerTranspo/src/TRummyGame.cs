/*
 * Club game subtype that adds an integer rummy type.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRummyGame : TAbstractClubGame
    {
        public int rummyType;
    }
}
