/*
 * Extends the bot table filter with a slot machine name, a face and a nullable coin value range.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSlotMachineFilter : TBotTableFilter
    {
        public TDecimal? coinValueFrom;
        public TDecimal? coinValueTo;
        public string? face;
        public string? name;
    }

}
