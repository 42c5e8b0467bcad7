/*
 * Base for the per-kind mission converters, where T is the server transport class and V is the
 * in-app Mission subclass. Create takes the server's constants from the session cache, has the
 * subclass build the typed mission, then lets Init copy the fields every mission shares.
 * CreateTransport works the other way: the subclass builds the typed transport, and the base then
 * fills the shared fields plus the localized names and descriptions. Subclasses can use
 * GetMissionNames to rebuild the name list when reading a transport.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Transport
{
    internal abstract class MissionTransportConverter<T, V>
        where T : TAbstractMission
        where V : Mission

    {
        protected abstract V CreateMission(T transport, BLConstants constants);

        protected abstract T CreateMissionTransport(V mission, BLConstants constants);

        public Mission Create(T transport, IServer server)
        {
            // Constants come from the session cache entry for the given server and are used only
            // to build the typed mission. The server itself is passed on to Init for the
            // instant-prize lookup.
            var constants = SessionDataCache.Instance[server].Constants;

            var mission = CreateMission(transport, constants);

            // Init runs after the subclass has built the object, so overrides can extend the
            // shared field copying. It is virtual and not abstract, so subclasses need not
            // override it.
            Init(mission, transport, server);

            return mission;
        }

        /// <summary>
        /// Returns one MissionName per language found in names. A description is attached only when
        /// descriptions has the same language key. For example, names in en and de with a
        /// description only in de give en without a description and de with one. A description
        /// whose language has no name is dropped.
        /// </summary>
        protected IReadOnlyList<MissionName> GetMissionNames(TAbstractMission tMission)
        {
            var names = TLConverter.GetLocalizedStrings(tMission.names);
            var descriptions = TLConverter.GetLocalizedStrings(tMission.descriptions);
            List<MissionName> momentPointsGameNames = new List<MissionName>();
            foreach (var pair in names)
            {
                MissionName momentPointsGameName = new MissionName(pair.Key, pair.Value);
                if (descriptions.ContainsKey(pair.Key))
                {
                    momentPointsGameName.Description = descriptions[pair.Key];
                }
                momentPointsGameNames.Add(momentPointsGameName);
            }

            return momentPointsGameNames;
        }

        protected virtual void Init(V mission, T transport, IServer server)
        {
            mission.MissionNumber = transport.missionNumber;
            mission.MaxHitsPerParticipant = transport.maxHitsPerParticipant;
            mission.MissionPoints = TLConverter.GetDecimal(transport.missionPoints);
            mission.Paused = transport.paused;
            mission.InstantPrize = BonusSettingsTransportConverter.GetSetting(transport.instantPrize, server);
            mission.Hidden = transport.hidden;
        }

        public virtual TAbstractMission CreateTransport(V mission, BLConstants constants)
        {
            TAbstractMission tMission = (T)CreateMissionTransport(mission, constants);
            // The mission type is turned into its server id through the constants' mission-type
            // table, then formatted as a GUID for transport.
            tMission.missionType = TLConverter.PrepareGuid(new MissionTypesEnumConverter(constants.MissionTypes).CreateId(mission.MissionType));
            tMission.missionNumber = mission.MissionNumber;
            tMission.maxHitsPerParticipant = mission.MaxHitsPerParticipant;
            tMission.missionPoints = TLConverter.PrepareDecimal(mission.MissionPoints);
            tMission.paused = mission.Paused;
            tMission.instantPrize = mission.InstantPrize?.CreateTransport();
            tMission.hidden = mission.Hidden;

            var names = new List<TLocalizedString>();
            var descriptions = new List<TLocalizedString>();
            foreach (var setting in mission.Names)
            {
                var languageCode = setting.LanguageCode.ConvertToTransport();
                names.Add(new TLocalizedString
                {
                    language = languageCode,
                    value = setting.Name
                });
                // Blank or whitespace-only descriptions are skipped, so a language can have a name
                // but no description entry.
                if (!string.IsNullOrWhiteSpace(setting.Description))
                {
                    descriptions.Add(new TLocalizedString
                    {
                        language = languageCode,
                        value = setting.Description
                    });
                }
            }
            tMission.names = names.ToArray();
            // When no mission has a description, this method leaves descriptions untouched and
            // does not assign an empty array.
            if (descriptions.Any())
            {
                tMission.descriptions = descriptions.ToArray();
            }
            return tMission;
        }
    }
}
