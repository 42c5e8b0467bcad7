/*
 * A trigger action that carries an int comp points value.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TResetCurrentCpCountersTriggerAction : TPlayerGroupTriggerAction
    {
        public int compPoints;
    }
}
