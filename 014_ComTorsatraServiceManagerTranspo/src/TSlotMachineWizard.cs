/*
 * Input for creating a machine, extending TAbstractGameParametersWizard; weightTable is a nullable
 * int here, while TSlotMachine holds it as a TGuid.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSlotMachineWizard : TAbstractGameParametersWizard
    {
        public TMoney coinValue;
        public string gameName;
        public string name;
        public TGuid roomGuid;
        public string roomName;
        public TGuid usedGameParameters;
        public int? weightTable;
    }
}
