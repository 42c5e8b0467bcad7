/*
 * Report row for one participant in a contest leaderboard, built from a transport object through
 * the base class. It adds display columns for contest name, player link, face and alias, and names
 * the default explorer column. It also gives the report caption and the column order by property
 * name.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks
{
    [ClassVersion("1.20")]
    internal class ContestParticipant : ContestParticipantReportBase
    {
#region Constructors

        /// <summary>
        /// The parameterless constructor leaves UserLogin null, because only the transport
        /// constructor creates the link.
        /// </summary>
        protected ContestParticipant()
        {
        }


        protected ContestParticipant(TContestParticipant transport, IServer server):
            base(transport, server)
        {
            // User comes from the base class after it reads the transport, and it is wrapped here
            // in an explorer link for the Player column.
            UserLogin = new UserExplorerLink(User, true);
        }

#endregion

#region Properties

        [CommonCategory]
        [DisplayText("Contest name")]
        public string ContestNameString { get { return ContestName; } }


        [CommonCategory]
        [DisplayText("Player")]
        [ShowLinkButton]
        public UserExplorerLink UserLogin { get; }


        [CommonCategory]
        [DisplayText("Face")]
        public string Face { get { return User.Face; } }


        [CommonCategory]
        [DisplayText("Alias")]
        [DefaultHidden]
        public string Alias { get { return User.Alias; } }

#endregion

#region Overridden properties

        /// <summary>
        /// The string names the UserLogin property, the column used as the row's default explorer
        /// target.
        /// </summary>
        public override string DefaultExplorer
        {
            get { return "UserLogin"; }
        }

#endregion

#region Public methods

        public override string GetCaption()
        {
            return "Contests Participants Ranks";
        }


        /// <summary>
        /// Several names here, such as RegistrationDate, Place and Points, are not declared in this
        /// class. Only ContestNameString, UserLogin, Face and Alias come from this file.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
                   {
                       "RegistrationDate", "CreatorLink", "ContestNameString", "ShortId", "UserLogin", "Face", "Alias", "Place", "Points", "Details", "FinalPrizes", "InstantPrizes",
                   };
        }

#endregion
    }
}
