/*
 * Kinds of summable value, such as money, tickets or group changes; values follow declaration
 * order.
 */
namespace Com.Torsatra.ServiceManager.Reports.Common.SummableValue
{
    internal enum SummableValueType
    {
        Money,

        Ticket,
        
        LevelUpgrade,

        OfflinePrize,
        
        IncludeToGroup,
        
        ExcludeFromGroup,
        
        RandomPrize
    }
}
