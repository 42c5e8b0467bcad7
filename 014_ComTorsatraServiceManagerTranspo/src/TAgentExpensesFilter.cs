 
/*
 * Period filter over agent expenses by agent login, first and last name, faces and wallet.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAgentExpensesFilter : TRepPeriodFilter
    {
        public string agentLogin;

        public string[] faces;

        public string firstName;

        public string lastName;
        public TGuid wallet;
    }
}
