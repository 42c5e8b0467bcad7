/*
 * A TEntityItem that carries only an editable flag, which is false unless set.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TChinesePokerPointsStructureItem: TEntityItem
    {
        public bool editable;
    }
}
