/*
 * Adjustment record tied to one TWebmaster.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TWebmasterAdjustment : TBaseAdjustment
    {
        public TWebmaster webmaster;
    }
}
