/*
 * A cell made of other cells; because TMultiRowCell is itself a TCell, subcells may nest further
 * multi-row cells.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TMultiRowCell : TCell
    {
        public TCell[] subcells;
    }
}
