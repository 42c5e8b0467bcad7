/*
 * Builds the contest type list for pickers, grouped under display group names, from the server's
 * cached contest type groups and two server dictionaries.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings
{
    internal class ContestGroupsService
    {
        private readonly BLSessionData sessionData;

        private readonly ServerDictionaries dictionaries;

        public ContestGroupsService(IServer server)
        {
            sessionData = SessionDataCache.Instance[server];
            dictionaries = AllDictionaries.Instance.GetDictionaries(server);
        }

        /// <summary>
        /// Returns group name to a map of type id and type name. Example: types A and B whose group
        /// is named "Leaderboards" give {"Leaderboards": {A: name of A, B: name of B}}.
        /// </summary>
        public IDictionary<string, IDictionary<BLBaseGUID, string>> GetContestGroups(bool includeOldCashDrop)
        {
            IReadOnlyCollection<ContestTypeGroup> typeGroups = sessionData.ContestTypeGroups;
            IDictionary<BLBaseGUID, string> typeDictionary = dictionaries.GetDictionary("DYID_CONTEST_TYPE");
            IDictionary<BLBaseGUID, string> groupDictionary = dictionaries.GetDictionary("DYID_CONTEST_TYPE_GROUP");

            BLBaseGUID cashDropId = sessionData.Constants.LeaderboardTypes.CashDrop;

            IDictionary<string, IDictionary<BLBaseGUID, string>> groupedGroups =
                new Dictionary<string, IDictionary<BLBaseGUID, string>>();
            foreach (ContestTypeGroup typeGroup in typeGroups)
            {
                BLBaseGUID typeId = typeGroup.Id;

                // The cash drop leaderboard type is left out unless the caller asks for it.
                if (!includeOldCashDrop && typeId.Equals(cashDropId))
                {
                    continue;
                }

                BLBaseGUID groupId = typeGroup.GroupId;

                // A type whose id or group id is missing from either dictionary is dropped without
                // notice.
                if (typeDictionary.ContainsKey(typeId) && groupDictionary.ContainsKey(groupId))
                {
                    string groupName = groupDictionary[groupId];

                    IDictionary<BLBaseGUID, string> typesGroup;

                    // Groups are keyed by name rather than id, so two group ids with the same name
                    // merge into one entry.
                    if (groupedGroups.ContainsKey(groupName))
                    {
                        typesGroup = groupedGroups[groupName];
                    }
                    else
                    {
                        typesGroup = new Dictionary<BLBaseGUID, string>();
                        groupedGroups.Add(groupName, typesGroup);
                    }

                    // Add throws if the same type id appears twice under one group name.
                    typesGroup.Add(typeId, typeDictionary[typeId]);
                }
            }

            return groupedGroups;
        }
    }
}
