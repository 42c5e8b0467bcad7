/*
 * Identifiable game settings with raw image bytes and groups of parameters.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSetCasinoGameSettings: TIdentifiableTransportObject
    {
        public byte[] image;
        public TSetCasinoGameSettingsParameterGroup[] parameters;
    }
}
