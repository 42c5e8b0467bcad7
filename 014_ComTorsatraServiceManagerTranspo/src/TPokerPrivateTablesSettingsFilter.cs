/*
 * Subclass of TBaseFilter that adds no fields and is told apart only by its type.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPokerPrivateTablesSettingsFilter : TBaseFilter
    {
    }
}
