/*
 * Message carrying how many aliases the repository returned after a successful add.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.View
{
    public class AliasesAddedMessage
    {
        public AliasesAddedMessage(int count)
        {
            Count = count;
        }
        
        public int Count { get; }
    }
}
