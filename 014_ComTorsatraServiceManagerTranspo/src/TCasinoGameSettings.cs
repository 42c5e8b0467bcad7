/*
 * Describes a casino game by name, face, category and image, with parameter groups that each hold
 * options for one wallet type.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCasinoGameSettings : TIdentifiableTransportObject
    {
        public TGuid category;
        public string face;
        public byte[] image;
        public string name;
        public TCasinoGameSettingsParameterGroup[] parameters;
    }
}
