/*
 * Editable model of one contest setting. It holds localized names and descriptions, contest type,
 * schedule, parameters, status, payout options, player and game filter rules, and visibility
 * options. It has three constructors: an empty one, one without an id, and one that adds the id,
 * whether contests exist, and the current contest. HasContests and CurrentContest are get-only, so
 * only that last constructor sets them; the other two leave them false and null.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2.Prize;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.InstantPrizes;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings
{
    internal class ContestSetting : Entity
    {
        public ContestSetting()
        {
        }

        public ContestSetting(IDictionary<LanguageCode, string> names, ContestType contestType,
            ContestSettingParameters contestSettingParameters, ContestSettingStatus status)
        {
            Names = names;
            ContestType = contestType;
            ContestSettingParameters = contestSettingParameters;
            Status = status;
        }

        /// <summary>
        /// Runs the four-argument constructor first, then sets the id inherited from Entity.
        /// </summary>
        public ContestSetting(BLBaseGUID id, IDictionary<LanguageCode, string> names, ContestType contestType,
            ContestSettingParameters contestSettingParameters, ContestSettingStatus status, bool hasContests, CurrentContest currentContest)
            : this(names, contestType, contestSettingParameters, status)
        {
            Id = id;
            HasContests = hasContests;
            CurrentContest = currentContest;
        }

        public IDictionary<LanguageCode, string> Names { get; set; }

        public IDictionary<LanguageCode, string> Descriptions { get; set; }

        public IReadOnlyList<string> AvailableOnFace { get; set; }

        public ContestType ContestType { get; set; }

        public ContestSchedule Schedule { get; set; }

        public ContestSettingParameters ContestSettingParameters { get; set; }

        public BLBaseGUID PaytableTemplateId { get; set; }

        public ContestSettingStatus Status { get; set; }

        public bool AutomaticPrizePayment { get; set; }

        /// <summary>
        /// Limit and paid total are nullable; the prize pool cell drops the limit line and the
        /// description when either is null.
        /// </summary>
        public Money? PayoutLimit { get; set; }

        public Money? ConvertedTotalPaid { get; set; }

        public BLBaseGUID GamesFilterRuleGuid { get; set; }

        public BLBaseGUID PlayersFilterRuleGuid { get; set; }

        public InstantPrize InstantPrize { get; set; }

        public bool HiddenContests { get; set; }

        /// <summary>
        /// The count pairs with the nullable period type below.
        /// </summary>
        public int ShowInactiveContestsPeriod { get; set; }

        public ShowInactiveContestsPeriodType? ShowInactiveContestsPeriodType { get; set; }

        public bool VisibleOnlyByPlayerFilter { get; set; }

        /// <summary>
        /// Read-only; only the full constructor sets this and the current contest.
        /// </summary>
        public bool HasContests { get; }

        public CurrentContest CurrentContest { get; }

        public bool RegistrationRequired { get; set; }

        public int Priority { get; set; }

        public Money? CashDropJackpotAmount { get; set; }
    }
}
