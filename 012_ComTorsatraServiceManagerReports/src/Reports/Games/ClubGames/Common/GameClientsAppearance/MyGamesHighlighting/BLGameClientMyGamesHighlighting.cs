/*
 * Holds the desktop and mobile text formats for the "my games" highlighting section and converts
 * them to and from the transport object. When built from a transport, each format is assigned by
 * matching its client type's base GUID against the known desktop and mobile clients.
 * CreateTransport writes those client types back and emits exactly two formats, desktop first.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.MyGamesHighlighting {

    internal class BLGameClientMyGamesHighlighting:BLGameClientAppearanceSection, ITransportable<TGameClientMyGamesHighlighting> {
        private readonly BLGameClientAppearanceTypes clientAppearanceTypes;
        /// <summary>
        /// Both clients start with default formats, so CreateTransport never finds a null format.
        /// </summary>
        public BLGameClientMyGamesHighlighting(BLGameClientAppearanceTypes clientTypes) {
            clientAppearanceTypes = clientTypes;
            DesktopFormat = new BLGameClientTextFormat();
            MobileFormat = new BLGameClientTextFormat();
        }
        public BLGameClientMyGamesHighlighting(TGameClientMyGamesHighlighting transport,BLGameClientAppearanceTypes clientTypes):base(transport) {
            clientAppearanceTypes = clientTypes;
            // Formats matching neither client type are skipped; if two match one client, the later
            // wins. A client with no format gets a default one.
            DesktopFormat = new BLGameClientTextFormat();
            MobileFormat = new BLGameClientTextFormat();
            foreach (TGameClientTextFormat format in transport.formats) {
                // Matching uses the base GUID of the format's client type.
                var clientGuid = format.clientType.GetBaseGUID();
                if (clientGuid.Equals(clientAppearanceTypes.DesktopClient)) {
                    DesktopFormat = new BLGameClientTextFormat( format);
                }
                if (clientGuid.Equals(clientAppearanceTypes.MobileClient)) {
                    MobileFormat = new BLGameClientTextFormat( format);
                }
            }
        }

        public BLGameClientTextFormat DesktopFormat { get; }
        public BLGameClientTextFormat MobileFormat { get; }

        /// <summary>
        /// `new` hides the base CreateTransport, so a caller holding the base type gets the base
        /// version, not this one.
        /// </summary>
        public new TGameClientMyGamesHighlighting CreateTransport() {
            // Client types are stamped here, so default formats also carry the right client; this
            // changes the held format objects.
            DesktopFormat.ClientType = clientAppearanceTypes.DesktopClient;
            MobileFormat.ClientType = clientAppearanceTypes.MobileClient;
            var transport =  new TGameClientMyGamesHighlighting {
                                      formats =
                                          new[] {((ITransportable<TGameClientTextFormat>)DesktopFormat).CreateTransport(), ((ITransportable<TGameClientTextFormat>)MobileFormat).CreateTransport()}
                                  };
            // Runs after the formats are set, letting the base section add its own fields.
            InitTransport(transport);
            return transport;
        }
    }

}
