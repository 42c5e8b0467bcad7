/*
 * Converts the eleven player attribute type identifiers of a TPlayerAttributeType into BLBaseGUID
 * values that report code can match against. Four of them come in Lifetime and Rolling pairs
 * (depositor, gainloss, revenue and withdrawer classes). The other three, FavoriteGame,
 * FavoriteGameKind and GamerStyle, stand alone. Each value is built once in the constructor and
 * kept in a get-only property.
 */
using BizLogic = Com.Torsatra.ServiceManager.BizLogic;
using TransportLayer = Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

/// <summary>
/// Id неймспейса PlayerAttributeType
/// </summary>
public class PlayerAttributeTypeIds
{
	public PlayerAttributeTypeIds(TransportLayer.TPlayerAttributeType transport)
	{
		// Each assignment reads one transport member of the same name in upper case; adding an
		// attribute type needs both a new property and a line here, or the property stays null.
		DepositorClassLifetime = new BizLogic.BLBaseGUID(0, transport.DEPOSITOR_CLASS_LIFETIME);
		DepositorClassRolling = new BizLogic.BLBaseGUID(0, transport.DEPOSITOR_CLASS_ROLLING);
		FavoriteGame = new BizLogic.BLBaseGUID(0, transport.FAVORITE_GAME);
		FavoriteGameKind = new BizLogic.BLBaseGUID(0, transport.FAVORITE_GAME_KIND);
		GainlossClassLifetime = new BizLogic.BLBaseGUID(0, transport.GAINLOSS_CLASS_LIFETIME);
		GainlossClassRolling = new BizLogic.BLBaseGUID(0, transport.GAINLOSS_CLASS_ROLLING);
		GamerStyle = new BizLogic.BLBaseGUID(0, transport.GAMER_STYLE);
		RevenueClassLifetime = new BizLogic.BLBaseGUID(0, transport.REVENUE_CLASS_LIFETIME);
		RevenueClassRolling = new BizLogic.BLBaseGUID(0, transport.REVENUE_CLASS_ROLLING);
		WithdrawerClassLifetime = new BizLogic.BLBaseGUID(0, transport.WITHDRAWER_CLASS_LIFETIME);
		WithdrawerClassRolling = new BizLogic.BLBaseGUID(0, transport.WITHDRAWER_CLASS_ROLLING);
	}

	/// <summary>
	/// Within each pair, the Lifetime and Rolling identifiers are distinct transport members, so a
	/// caller that should handle both variants has to check each one.
	/// </summary>
	public BizLogic.BLBaseGUID DepositorClassLifetime { get; }

	public BizLogic.BLBaseGUID DepositorClassRolling { get; }

	public BizLogic.BLBaseGUID FavoriteGame { get; }

	public BizLogic.BLBaseGUID FavoriteGameKind { get; }

	public BizLogic.BLBaseGUID GainlossClassLifetime { get; }

	public BizLogic.BLBaseGUID GainlossClassRolling { get; }

	public BizLogic.BLBaseGUID GamerStyle { get; }

	public BizLogic.BLBaseGUID RevenueClassLifetime { get; }

	public BizLogic.BLBaseGUID RevenueClassRolling { get; }

	public BizLogic.BLBaseGUID WithdrawerClassLifetime { get; }

	public BizLogic.BLBaseGUID WithdrawerClassRolling { get; }
}
