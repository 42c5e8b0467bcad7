/*
 * Packs a request to change the status of locked bonuses. It holds the bonus GUIDs, the target
 * status GUID and a release amount, and CreateTransport converts them through TLConverter.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusRewards
{
	using System.Collections.Generic;
	using Com.Torsatra.ServiceManager.BizLogic;
	using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
	using Com.Torsatra.ServiceManager.Reports.Common;
	using Com.Torsatra.ServiceManager.TransportLayer;

	internal class BLChangeLockedBonusStatusArgs : ITransportable<TChangeLockedBonusStatusArgs>
    {
        private readonly ICollection<BLBaseGUID> bonusesGuids;
		private readonly BLBaseGUID status;
		private readonly decimal releaseAmount;

		/// <summary>
		/// The collection reference is stored, not copied, so changes the caller makes before
		/// CreateTransport are sent. releaseAmount is 0 when the caller leaves it out.
		/// </summary>
		public BLChangeLockedBonusStatusArgs(ICollection<BLBaseGUID> bonusesGuids, BLBaseGUID status, decimal releaseAmount = 0)
		{
			this.bonusesGuids = bonusesGuids;
			this.status = status;
			this.releaseAmount = releaseAmount;
		}

		/// <summary>
		/// Each call builds a new transport object from the current field values.
		/// </summary>
		public TChangeLockedBonusStatusArgs CreateTransport() => new TChangeLockedBonusStatusArgs
		{
			bonusesGuids = TLConverter.PrepareGUIDArray(bonusesGuids),
			status = TLConverter.PrepareGuid(status),
			releaseAmount = TLConverter.PrepareDecimal(releaseAmount)
		};
    }
}
