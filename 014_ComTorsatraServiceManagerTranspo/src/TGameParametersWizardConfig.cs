/*
 * Holds a game name, a TGuid GUI variant and five bool flags for which parameter groups may be
 * edited; a new instance has every flag off.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGameParametersWizardConfig : TIdentifiableTransportObject
    {
        public bool autocontrolEditable;
        public bool coinValueEditable;
        public bool comfortPlayEditable;
        public bool gameMathEditable;
        public string gameName;
        public TGuid guiVariantGuid;
        public bool jackpotsEditable;
    }
}
