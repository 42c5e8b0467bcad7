/*
 * Declares asynchronous queries and updates over tournament, structure, template, player group and
 * access rule data. Every member except dummyOp takes a session id string as its first argument.
 * Most queries return arrays of item records, narrowed by an args or filter object where one is
 * taken.
 */
using System.Net.Http;
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public interface IInfoService
	{
		Task deleteRandomPrizeTemplate(string sessionId, TGuid templateId);

		Task dummyOp(TInfoDummyObject dummyObject);

		/// <summary>
		/// Takes both a tournament settings guid and a maxCompleted count, and returns one
		/// TTournamentTimeline rather than an array.
		/// </summary>
		Task<TTournamentTimeline> getActiveAndCompletedTournamentsBySettings(string sessionId, TGuid tournamentSettingsGuid, int maxCompleted);

        Task<TBlindStructureItem[]> getBlindStructureItems(string sessionId, TEntityItemArgs args);

        Task<TChinesePokerPointsStructureItem[]> getChinesePokerPointsStructureItems(string sessionId, TEntityItemArgs args);

        Task<TCompPointsSettings> getCompPointsSettings(string sessionId);

        Task<TExternalRemoteSystemGames> getExternalRemoteGamesForFilter(string sessionId);

        Task<TEntityItem[]> getJackpotNameList(string sessionId, TJackpotNameListFilter filter);

        Task<TEntityItem[]> getMailTemplateItems(string sessionId, TEmailTemplateItemArgs args);

        /// <summary>
        /// The bool onInclusion is passed along with the group guid, so each group can be queried
        /// in two cases.
        /// </summary>
        Task<TTextSourceArray[]> getPlayerGroupActions(string sessionId, TGuid playerGroupGuid, bool onInclusion);

        Task<TPayoutStructureItem[]> getPokerPayoutStructureItems(string sessionId, TPayoutStructureItemArgs args);

        Task<TEntityItem[]> getRakeStructureItems(string sessionId, TEntityItemArgs args);

        Task<TRandomPrizeTemplate> getRandomPrizeTemplate(string sessionId, TGuid templateId);

        Task<TEntityItem[]> getRandomPrizeTemplateList(string sessionId);

        /// <summary>
        /// The result type is long?, so the awaited value can be null rather than a number.
        /// </summary>
        Task<long?> getShowCanceledTournamentsTimeout(string sessionId);

        Task<TClanGameTemplateStakes[]> getStakesAnteForDefaultClanGameTemplates(string sessionId);

        Task<TDateTime> getTournamentScheduleNextStart(string sessionId, TGetTournamentScheduleNextStartArgs args);

        Task<TScheduleTimeline> getTournamentScheduleTimeline(string sessionId, TGetTournamentScheduleTimelineArgs args);

        Task<TAccesRuleItem[]> getUserAccessRuleItems(string sessionId, TAccessRuleItemArgs args);

        Task<TPlayerGroupName[]> listPlayerGroupsNames(string sessionId);

        /// <summary>
        /// Unlike deleteRandomPrizeTemplate, this returns a template, which callers can read after
        /// the call completes.
        /// </summary>
        Task<TRandomPrizeTemplate> setRandomPrizeTemplate(string sessionId, TRandomPrizeTemplate template);
	}
}
