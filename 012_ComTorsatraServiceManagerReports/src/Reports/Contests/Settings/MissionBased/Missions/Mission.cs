/*
 * Common data for contest missions: localized names, numbering, a hit limit, points, pause and
 * hidden flags, and an optional instant prize. The names live in a multi-language container.
 * Callers read them as a list and replace them through SetNames.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions
{
    internal abstract class Mission : ICloneable<Mission>
    {
        private MultiLanguageContent<MissionName> names;

        public abstract MissionType MissionType { get; }

        protected Mission(IReadOnlyList<MissionName> names)
        {
            this.names = new MultiLanguageContent<MissionName>(names);
            // One point by default. Other properties keep their type defaults, such as
            // MissionNumber 0 and Paused false.
            MissionPoints = 1;
        }

        public IReadOnlyList<MissionName> Names => names.LocalizedContent;

        public void SetNames(IReadOnlyList<MissionName> names)
        {
            this.names.SetLocalizedContent(names);
        }

        public int MissionNumber { get; set; }

        public int MaxHitsPerParticipant { get; set; }

        public decimal MissionPoints { get; set; }

        public bool Paused { get; set; }

        public BLBaseBonusSetting InstantPrize { get; set; }

        public bool Hidden { get; set; }

        /// <summary>
        /// This is a shallow copy, so InstantPrize is shared with the source; the names container
        /// is copied. The copy always starts unpaused.
        /// </summary>
        public Mission Clone()
        {
            var mission = (Mission) MemberwiseClone();
            mission.Paused = false;
            // Without this line the clone would share the names container, and SetNames on either
            // copy would change both.
            mission.names = new MultiLanguageContent<MissionName>(Names);
            return mission;
        }
    }
}
