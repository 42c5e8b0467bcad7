/*
 * Wallet filter whose only added criterion is a list of face names.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGamesListFilter : TWalletsFilter
    {
        public string[] faceNames;
    }
}
