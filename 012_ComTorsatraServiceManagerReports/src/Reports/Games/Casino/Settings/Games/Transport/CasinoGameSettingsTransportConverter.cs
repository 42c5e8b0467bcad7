/*
 * Wraps the transport-to-model conversion: the constructor runs Create once against the given
 * server's session data and exposes the result through a read-only property.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.Transport
{
    public class CasinoGameSettingsTransportConverter
    {
        public CasinoGameSettingsTransportConverter(TCasinoGameSettings settings, IServer server)
        {
            CasinoGameSettings = settings.Create(server);
        }

        public CasinoGameSettings CasinoGameSettings { get; }
    }
}
