/*
 * Shows one row per contest a player takes part in, adding player and contest details on top of
 * ContestParticipantReportBase. The transport-based constructor fills every get-only property
 * once: it resolves the type and status names through server dictionaries and reads the dates.
 * GetOrderProperties then sets the column order, mixing this class's properties with ones referred
 * to only by string name.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.Leaderboards;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList
{
    /// <summary>
    /// Отчет с лидербордами участника
    /// </summary>
    [ClassVersion("2.4")]
    internal class ContestParticipantForPlayerReport : ContestParticipantReportBase
    {
        /// <summary>
        /// Leaves every property declared here at its default value.
        /// </summary>
        protected ContestParticipantForPlayerReport()
        {
        }

        /// <summary>
        /// ContestName, ContestType and ContestTypeId are not declared in this class; they are read
        /// after the base constructor has run with the same transport.
        /// </summary>
        protected ContestParticipantForPlayerReport(TContestParticipant transport,
            IServer server)
            : base(transport, server)
        {
            // The flag passed to LinkValue is true only for lottery contests. This is the property
            // that carries the LOTTERY_TICKETS_LINK button.
            ContestNameLink = new LinkValue(ContestName, ContestType == Contests.Settings.ContestType.Lottery);

            // The type name is found by looking up ContestTypeId in the DYID_CONTEST_TYPE
            // dictionary.
            var typesDictionary = ServerDictionaries.GetDictionary("DYID_CONTEST_TYPE");
            ContestTypeName = typesDictionary[this.ContestTypeId];

            var contestStatuses = ServerDictionaries.GetDictionary("DYID_CONTEST_STATUS");
            // The status arrives as a transport GUID. It is converted to a base GUID before being
            // used as the dictionary key.
            var contestStatus = TLConverterBase.GetBaseGUID(transport.contestStatus);
            this.ContestStatusName = contestStatuses[contestStatus];

            this.StartDate = transport.startDate.GetDateTime();
            this.FinishDate = transport.finishDate.GetDateTime();
        }

        #region Common

        [CommonCategory]
        [DisplayText("Player")]
        public string Player => this.User.Name;

        [CommonCategory]
        [DisplayText("Contest name")]
        [ShowLinkButton("LOTTERY_TICKETS_LINK")]
        public LinkValue ContestNameLink
        {
            get;
        }

        [CommonCategory]
        [DisplayText("Contest type")]
        public string ContestTypeName
        {
            get;
        }

        [CommonCategory]
        [DisplayText("Contest status")]
        public string ContestStatusName
        {
            get;
        }

        [CommonCategory]
        [DisplayText("Start date")]
        [DisplayFormatString("g")]
        public DateTime StartDate
        {
            get;
        }

        [CommonCategory]
        [DisplayText("Finish date")]
        [DisplayFormatString("g")]
        public DateTime FinishDate
        {
            get;
        }

        #endregion

        /// <summary>
        /// Uses the same caption as ContestReport, so both reports share one window title.
        /// </summary>
        public override string GetCaption()
        {
            return "Contests List";
        }

        /// <summary>
        /// Names in quotes are not declared in this class and are matched by string. Renaming the
        /// property they refer to will not be caught by the compiler and silently drops that column
        /// from the ordering.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[]
            {
                "ShortId",
                nameof(Player),
                "RegistrationDate",
                "CreatorLink",
                "ContestId",
                nameof(ContestNameLink),
                nameof(ContestTypeName),
                nameof(StartDate),
                nameof(FinishDate),
                nameof(ContestStatusName),
                "Place",
                "Points",
                "Details",
                "FinalPrizes",
                "InstantPrizes"
            };
        }
    }
}
