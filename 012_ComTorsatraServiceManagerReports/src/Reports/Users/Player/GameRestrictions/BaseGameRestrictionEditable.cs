/*
 * The base class for an editable game restriction, built from a TBaseGameRestriction and turned
 * back into a TGameRestrictionChange. The constructor converts the type and reference ids to
 * BLBaseGUID values and builds a period-type selector. CreateTransport packs those three values
 * back. Name is left for derived classes to set.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.GameRestrictions;

internal class BaseGameRestrictionEditable
    : ITransportable<TGameRestrictionChange>
{
    protected BaseGameRestrictionEditable(TBaseGameRestriction transport, IServer server)
    {
        Type = TLConverterBase.GetBaseGUID(transport.type);
        ReferenceId = TLConverterBase.GetBaseGUID(transport.referenceId);
        // The selector is filled from the server's restriction-period-type dictionary and
        // preselects the transport's periodType.
        PeriodTypeSelector = TLConverter.GetTypesSelector("DYID_RESTRICTION_PERIOD_TYPE", server, transport.periodType);
    }

    public BLBaseGUID Type { get; }
    public BLBaseGUID ReferenceId { get; }

    protected TypesSelector PeriodTypeSelector { get; }

    public string Name { get; protected set; }

    /// <summary>
    /// This method is virtual so derived editables can fill in their own fields of the change.
    /// </summary>
    public virtual TGameRestrictionChange CreateTransport()
    {
        return new TGameRestrictionChange
        {
            type = TLConverter.PrepareGuid(Type),

            periodType = TLConverter.PrepareSelected(PeriodTypeSelector),

            referenceId = TLConverter.PrepareGuid(ReferenceId),
        };
    }
}
