/*
 * Immutable name and value pair that property view models send through a messenger when a value
 * changes.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PaymentSystemSettings.View
{
    public class PropertyChangedMessage
    {
        public PropertyChangedMessage(string name, string value) => (Name, Value) = (name, value); 
        
        public string Name { get; }
        public string Value { get; }
    }
}
