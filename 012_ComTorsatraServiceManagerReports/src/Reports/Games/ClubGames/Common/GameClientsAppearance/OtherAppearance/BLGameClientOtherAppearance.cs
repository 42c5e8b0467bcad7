/*
 * Holds the "other" appearance section of a game client: a GUID levels-visibility choice on top of
 * the shared section state from BLGameClientAppearanceSection. It is built from a GUID or from a
 * TGameClientOtherAppearance, and CreateTransport turns it back into that transport, with
 * InitTransport filling the base fields.
 */
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.OtherAppearance
{
    internal class BLGameClientOtherAppearance : BLGameClientAppearanceSection,
		Com.Torsatra.ServiceManager.BizLogic.Interfaces.ITransportable<TGameClientOtherAppearance>
    {
	    public BLGameClientOtherAppearance (BLBaseGUID levelsVisibility)
	    {
		    LevelsVisibility = levelsVisibility;
	    }

	    public BLGameClientOtherAppearance(TGameClientOtherAppearance transport)
		    : base (transport)
	    {
		    LevelsVisibility = TLConverterBase.GetBaseGUID(transport.levelsVisibilty);
	    }

	    public BLBaseGUID LevelsVisibility { get; set; }

	    /// <summary>
	    /// The new modifier hides the base CreateTransport, so a caller holding a base-typed
	    /// reference gets the base version, not this one.
	    /// </summary>
	    new public TGameClientOtherAppearance CreateTransport()
	    {
		    var transport = new TGameClientOtherAppearance { levelsVisibilty = TLConverter.PrepareGuid(LevelsVisibility)};
		    InitTransport(transport);
		    return transport;
	    }
    }
}
