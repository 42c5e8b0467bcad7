/*
 * Wraps an array of stakes; unlike its neighbours it has no base class.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TClanGameTemplateStakes
    {
        public TStakes[] stakesAnte;
    }
}
