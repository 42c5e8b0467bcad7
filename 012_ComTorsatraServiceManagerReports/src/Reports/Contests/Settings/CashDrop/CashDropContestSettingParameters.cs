/*
 * Holds cash drop contest settings on the business side as plain settable properties, plus a
 * multiplier list that this object owns. The list is exposed read-only and can be replaced only
 * through SetPointsMultipliers. The enum converter maps each CashDropPayoutDateType value to the
 * matching server GUID from BLCashDropPayoutDateType. The transport converter uses it in both
 * directions.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Multipliers;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDrop {
    class CashDropContestSettingParameters : ContestSettingParameters {
        /// <summary>
        /// The list starts empty and stays empty until SetPointsMultipliers is called.
        /// </summary>
        readonly List<PointsMultipliers> pointsMultipliers;

        public CashDropContestSettingParameters() {
            pointsMultipliers = new List<PointsMultipliers>();
        }

        public bool DifferPayoutByTableStake { get; set; }
        public bool FilterByGeneratedRake { get; set; }
        public bool FilterByNumberOfHands { get; set; }
        public bool FilterByPlayerAccessRule { get; set; }
        public bool FilterByTableAccessRule { get; set; }
        public decimal GeneratedRake { get; set; }
        public decimal JackpotFee { get; set; }
        public decimal JackpotMaxFee { get; set; }
        public decimal JackpotPartOfPot { get; set; }
        public BLBaseGUID JackpotWalletType { get; set; }
        public int NumberOfHands { get; set; }
        public CashDropPayoutDateType PayoutDateType { get; set; }
        public TimeSpan PayoutDayTime { get; set; }
        public int PayoutWeekDay { get; set; }
        public BLBaseGUID TableAccessRule { get; set; }
        /// <summary>
        /// The AsReadOnly wrapper shows later changes to the underlying list but does not let
        /// callers add or remove items.
        /// </summary>
        public IReadOnlyList<PointsMultipliers> PointsMultipliers => pointsMultipliers.AsReadOnly();

        /// <summary>
        /// The incoming items are copied into the owned list, so later changes to the caller's list
        /// do not affect it. Passing this object's own PointsMultipliers leaves the list empty,
        /// because the wrapper views the list that was just cleared.
        /// </summary>
        public void SetPointsMultipliers(IReadOnlyList<PointsMultipliers> pointsMultipliers) {
            this.pointsMultipliers.Clear();
            this.pointsMultipliers.AddRange(pointsMultipliers);
        }
    }

    /// <summary>
    /// The constructor maps four enum values to the GUIDs supplied by the server constants for the
    /// current session.
    /// </summary>
    class CashDropPayoutDateTypeEnumConverter : GuidEnumConverter<CashDropPayoutDateType> {
        public CashDropPayoutDateTypeEnumConverter(BLCashDropPayoutDateType payoutDateTypes): base(new Dictionary<CashDropPayoutDateType, BLBaseGUID> {
            [CashDropPayoutDateType.Immediate] = payoutDateTypes.Immediate,
            [CashDropPayoutDateType.Manual] = payoutDateTypes.Manual,
            [CashDropPayoutDateType.NearestWeekday] = payoutDateTypes.NearestWeekday,
            [CashDropPayoutDateType.NextDay] = payoutDateTypes.NextDay,
        }) { }
    }
}
