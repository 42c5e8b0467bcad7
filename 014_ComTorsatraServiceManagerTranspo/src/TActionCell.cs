/*
 * Extends the basic cell with one action's number, type, amount, dead amount, card count, all-in
 * type and ban type.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TActionCell : TCell
    {
        public int? actionNumber;
        public TGuid actionType;
        public string allInType;
        public TDecimal amount;
        public TGuid banType;
        public TDecimal dead;
        public int? numberOfCards;
    }
}
