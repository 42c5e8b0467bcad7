/*
 * Holds a bonus that upgrades a comp-point level: the level's GUID and a ChangeForcibly flag, on
 * top of the base bonus fields. It is built either from a GUID or from its transport form, and
 * CreateBonusSettingTransport converts it back. Clone copies deeply enough that the copy gets its
 * own GUID object.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.UpgradeCompPointsLevel
{
	internal class BLUpgradeCpLevelBonusSetting : BLBaseBonusSetting
	{
		#region Constructors

		public BLUpgradeCpLevelBonusSetting(BLBaseGUID upgradeCpLevel) : base(upgradeCpLevel)
		{
		}

		public BLUpgradeCpLevelBonusSetting(TUpgradeCpLevelBonusSetting bonusSetting, IServer server) : base(bonusSetting)
		{
			UpgradeCpLevel = TLConverterBase.GetBaseGUID(bonusSetting.upgradeCpLevel);
			ChangeForcibly = bonusSetting.changeForcibly;
		}

		private BLUpgradeCpLevelBonusSetting(BLUpgradeCpLevelBonusSetting other) : base(other)
		{
			UpgradeCpLevel = new BLBaseGUID(other.UpgradeCpLevel);
			ChangeForcibly = other.ChangeForcibly;
		}

		#endregion

		#region Public properties

		public BLBaseGUID UpgradeCpLevel { get; set; }
		public bool ChangeForcibly { get; set; }

		#endregion

		#region Overrides of BLBaseBonusSetting

		protected override TAbstractBonusSetting CreateBonusSettingTransport()
		{
			return new TUpgradeCpLevelBonusSetting
			{
				upgradeCpLevel = TLConverter.PrepareGuid(UpgradeCpLevel),
				changeForcibly = ChangeForcibly
			};
		}

		public override BLBaseBonusSetting Clone()
		{
			return new BLUpgradeCpLevelBonusSetting(this);
		}

		#endregion
		
		#region Equality

		private bool Equals(BLUpgradeCpLevelBonusSetting other)
		{
			return base.Equals(other) && Equals(UpgradeCpLevel, other.UpgradeCpLevel) && ChangeForcibly == other.ChangeForcibly;
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj))
			{
				return false;
			}
			if (ReferenceEquals(this, obj))
			{
				return true;
			}
			// Requires an exact type match, so a subclass instance never equals this one even when
			// all fields match.
			if (obj.GetType() != GetType())
			{
				return false;
			}
			return Equals((BLUpgradeCpLevelBonusSetting)obj);
		}

		public override int GetHashCode()
		{
			// The hash uses only base fields; settings that differ just in level or flag share a
			// hash but still compare unequal through Equals.
			return base.GetHashCode();
		}

		#endregion
	}
}
