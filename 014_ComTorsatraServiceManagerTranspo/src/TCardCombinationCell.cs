/*
 * Cards cell that adds a combination name and dead and fantasy flags.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCardCombinationCell : TCardsCell
    {
        public string combinationName;
        public bool dead;
        public bool fantasy;
    }
}
