/*
 * Extends TAbstractGameParametersWizard with one TAdditionalGameTableSettings reference and adds
 * no behaviour.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGameParametersWizard : TAbstractGameParametersWizard
    {
        public TAdditionalGameTableSettings additionalGameTableSettings;
    }
}
