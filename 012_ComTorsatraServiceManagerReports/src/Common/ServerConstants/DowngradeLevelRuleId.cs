/*
 * Converts the three downgrade level rule identifiers from a TDowngradeLevelRule into BLBaseGUID
 * values that report code can compare against, with each one built once in the constructor.
 */
using BizLogic = Com.Torsatra.ServiceManager.BizLogic;
using TransportLayer = Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

/// <summary>
/// Id неймспейса DowngradeLevelRule
/// </summary>
public class DowngradeLevelRuleId
{
	/// <summary>
	/// Each rule value is read from transport exactly once; the resulting objects stay fixed for
	/// the life of this instance, since the properties are get-only.
	/// </summary>
	public DowngradeLevelRuleId(TransportLayer.TDowngradeLevelRule transport)
	{
		ToDefaultLevel = new BizLogic.BLBaseGUID(0, transport.TO_DEFAULT_LEVEL);
		ToObtainedLevel = new BizLogic.BLBaseGUID(0, transport.TO_OBTAINED_LEVEL);
		ToPreviousLevel = new BizLogic.BLBaseGUID(0, transport.TO_PREVIOUS_LEVEL);
	}

	public BizLogic.BLBaseGUID ToDefaultLevel { get; }

	public BizLogic.BLBaseGUID ToObtainedLevel { get; }

	public BizLogic.BLBaseGUID ToPreviousLevel { get; }
}
