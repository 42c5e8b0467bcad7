/*
 * Read-only snapshot of one remote system as received from transport. The constructor converts the
 * two GUID fields to base GUIDs and copies the name and face once.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteSystem
{
    public class BLRemoteSystemItem
    {
        private readonly string remoteSystemName;
        private readonly BLBaseGUID remoteSystemId;
        private readonly BLBaseGUID integrationType;

        public BLRemoteSystemItem(TRemoteSystemItem remoteSystem)
        {
            // These conversions run on every construction. A null guid or integrationType on the
            // transport item would fail here.
            remoteSystemId = remoteSystem.guid.GetBaseGUID();
            integrationType = remoteSystem.integrationType.GetBaseGUID();
            remoteSystemName = remoteSystem.name;
            Face = remoteSystem.face;
        }

        public string RemoteSystemName => remoteSystemName;

        public BLBaseGUID RemoteSystemId => remoteSystemId;

        public BLBaseGUID IntegrationType => integrationType;

        /// <summary>
        /// Face is copied as given, without conversion.
        /// </summary>
        public string Face { get; }
    }
}
