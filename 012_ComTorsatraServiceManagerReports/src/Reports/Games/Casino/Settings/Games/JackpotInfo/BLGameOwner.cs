/*
 * Editable owner of a game, holding a type selector and a name. The constructor reads both from
 * the transport. ConverToTransport writes the current values back, so changes made through Type
 * and Name are what the transport carries.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo
{
    public class BLGameOwner : BLBaseEditable<TGameOwner>
    {
        private TypesSelector type;

        private string name;

        public BLGameOwner(TGameOwner transport, IServer server) : base(transport, server)
        {
            // Builds the selector under the DYID_JACKPOT_OWNER_TYPE key for this server from the
            // transport's type value. ConverToTransport turns it back with PrepareSelected.
            type = TLConverter.GetTypesSelector("DYID_JACKPOT_OWNER_TYPE", server, transport.type);
            name = transport.name;
        }

        protected override TGameOwner ConverToTransport() => new TGameOwner
        {
            name = name,
            type = TLConverter.PrepareSelected(type)
        };

        public TypesSelector Type { get => type; set => type = value; }

        public string Name { get => name; set => name = value; }
    }
}
