/*
 * Chooses the editable class for a transport restriction by its runtime type, once, in the
 * constructor, and exposes the result. A TGameRestriction becomes a BLGameRestrictionEditable, and
 * a TLimitsOnPokerSessionsGameRestriction becomes a LimitsOnPokerSessionsRestrictionEditable.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.GameRestrictions;

internal class BaseGameRestrictionEditableTransportConverter
{
    public BaseGameRestrictionEditableTransportConverter(TBaseGameRestriction transport, IServer server)
    {
        GameRestrictionEditable = Create(transport, server);
    }

    public BaseGameRestrictionEditable GameRestrictionEditable { get; }

    private static BaseGameRestrictionEditable Create(TBaseGameRestriction transport, IServer server)
    {
        switch(transport) {
            case TGameRestriction gameRestriction:
                return new BLGameRestrictionEditable(gameRestriction, server);
            case TLimitsOnPokerSessionsGameRestriction limitsOnSessionTransport:
                return new LimitsOnPokerSessionsRestrictionEditable(limitsOnSessionTransport, server);
            // Any other subtype throws a LogicException naming it; a null transport also reaches
            // this branch, where transport.GetType() throws a NullReferenceException instead.
            default:
                throw new LogicException(
                    $"Unknown type: {transport.GetType()}");
        }
    }
}
