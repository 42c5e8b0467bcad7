/*
 * Wraps a named email template received from the transport layer, keeping its guid as a BLBaseGUID
 * along with its name, and turns itself back into a TNamedEmailTemplate through ITransportable.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.Timeouts
{
    public class BLNamedEmailTemplate : ITransportable<TNamedEmailTemplate>
    {
        /// <summary>
        /// Not exposed by any member; it is kept only so CreateTransport can write it back.
        /// </summary>
        private readonly string name;

        public BLNamedEmailTemplate(TNamedEmailTemplate template)
        {
            name = template.name;
            Id = TLConverterBase.GetBaseGUID(template.guid);
        }

        public BLBaseGUID Id { get; }

        /// <summary>
        /// Round trip of the constructor: the stored guid and name are prepared again with
        /// TLConverter.
        /// </summary>
        public TNamedEmailTemplate CreateTransport()
        {
            return new TNamedEmailTemplate
            {
                guid = TLConverter.PrepareGuid(Id),
                name = TLConverter.PrepareString(name),
            };
        }
    }
}
