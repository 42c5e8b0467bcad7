/*
 * Business-side internal link that converts to and from the TInternalLink transport. One
 * constructor builds a link locally from a link type, and the other reads a received transport,
 * using the link-type table cached for that server. CreateTransport writes the type, ids, URL and
 * name back to a transport, but not the caption data, which only comes in from the server.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.CaptionData;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.CaptionData;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton;

class BLInternalLink : ITransportable<TInternalLink>
{
    /// <summary>
    /// This table is needed in both directions: to turn the transport's type guid into an
    /// InternalLinkType and to turn Type back into an id.
    /// </summary>
    readonly BLMessageInternalLinkTypes internalLinkTypes;
    public BLInternalLink(InternalLinkType type, BLMessageInternalLinkTypes internalLinkTypes)
    {
        Type = type;
        this.internalLinkTypes = internalLinkTypes;
    }

    public BLInternalLink(TInternalLink transport, IServer server)
    {
        // The link-type table comes from the session cache of the server the transport came from.
        var constants = SessionDataCache.Instance[server].Constants;
        internalLinkTypes = constants.MessageInternalLinkTypes;
        Type = new InternalLinkTypeEnumTypeConverter(internalLinkTypes)
            .CreateEnum(TLConverterBase.GetBaseGUID(transport.internalLinkType));

        TournamentId = TLConverterBase.GetBaseGUID(transport.tournamentEntityId);
        TournamentSettingId = TLConverterBase.GetBaseGUID(transport.tournamentSettingsEntityId);
        // Caption objects are built only when the transport carries them, and otherwise stay null.
        if (transport.tournamentSettingsCaption != null)
            TournamentSettingsCaptionData = new TournamentSettingsCaptionData(transport.tournamentSettingsCaption, server);
        if (transport.tournamentCaption != null)
            TournamentCaption = new TournamentCaptionData(transport.tournamentCaption, server);

        Url = transport.url;
        Name = transport.name;
    }
    
    public InternalLinkType Type { get; }
    public BLBaseGUID TournamentId { get; set; }
    public BLBaseGUID TournamentSettingId { get; set; }
    public TournamentCaptionData TournamentCaption { get; }
    public TournamentSettingsCaptionData TournamentSettingsCaptionData { get; }
    public string Url { get; set; }
    public string Name { get; set; }

    public TInternalLink CreateTransport()
    {
        return new TInternalLink
        {
            internalLinkType = TLConverter.PrepareGuid(new InternalLinkTypeEnumTypeConverter(internalLinkTypes).CreateId(Type)),
            tournamentEntityId = TLConverter.PrepareGuid(TournamentId),
            tournamentSettingsEntityId = TLConverter.PrepareGuid(TournamentSettingId),
            url = Url,
            name = Name,
          
        };
    }
}
