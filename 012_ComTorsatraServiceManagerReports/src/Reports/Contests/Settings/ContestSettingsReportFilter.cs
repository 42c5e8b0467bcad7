/*
 * Holds the criteria a user edits for the contest settings list and turns them into a
 * TransportLayer.TContestSettingsFilter for the server. Each public property wraps one private
 * field. GetTransport prepares every field through TLConverter and then passes the built object to
 * the base class's InitFilter before returning it. The setting ID field is marked NonSerialized,
 * so it is not carried when the filter is serialized. GetOrderProperties fixes the editor order by
 * property name.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings
{
    [Serializable]
    [ClassVersion("1.5")]
    [Paging]
    internal class ContestSettingsReportFilter : BLReportBaseFilter
    {
        #region private fields

        //Date filter
        private BLDateTimeRange startDate;
        private BLDateTimeRange finishDate;

        //Id filter
        [NonSerialized] private BLBaseGUID settingId;

        /// <summary>
        /// Filled by the user from groups of contest types; sent as a GUID array.
        /// </summary>
        private ContestTypesSelector contestTypes;

        /// <summary>
        /// Backing field for LeaderboardName; it is sent as the transport's name.
        /// </summary>
        private string name;

        /// <summary>
        /// Options come from the DYID_CONTEST_SETTINGS_PERIOD dictionary; in GetTransport this
        /// selector is prepared with two extra false arguments, unlike the other selectors.
        /// </summary>
        [DictionarySelector("DYID_CONTEST_SETTINGS_PERIOD", false)]
        private ListSelector schedules;

        /// <summary>
        /// Options come from the same DYID_CONTEST_SETTINGS_STATUS dictionary that the report uses
        /// to resolve status text.
        /// </summary>
        [DictionarySelector("DYID_CONTEST_SETTINGS_STATUS", true)]
        private ListSelector status;

        #endregion

        protected ContestSettingsReportFilter(IServer server) : base(server)
        {
        }

        protected ContestSettingsReportFilter()
        {
        }

        /// <summary>
        /// Only the base restores state here, so after deserialization settingId is always at its
        /// default because it is NonSerialized.
        /// </summary>
        protected ContestSettingsReportFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        #region Transport Methods

        /// <summary>
        /// Getting TContestSettingsFilter for transport
        /// </summary>
        /// <returns>TContestSettingsFilter for transport</returns>
        public override object GetTransport()
        {
            // Both date ranges are prepared with the same false flag, and each selector becomes a
            // GUID array.
            var contestSettingsFilter =
                              new TransportLayer.TContestSettingsFilter
                              {
                                  startDate = TLConverter.PrepareDateRange(startDate, false),
                                  finishDate = TLConverter.PrepareDateRange(finishDate, false),
                                  guid = TLConverter.PrepareGuid(settingId),
                                  name = TLConverter.PrepareString(name),
                                  contestTypes = TLConverter.PrepareGUIDArray(contestTypes),
                                  schedules = TLConverter.PrepareGUIDArray(schedules, false, false),
                                  status = TLConverter.PrepareGUIDArray(status)
                              };
            // Runs after all fields are set so the base class can complete the same transport
            // object.
            InitFilter(contestSettingsFilter);
            return contestSettingsFilter;
        }

        #endregion

        [DisplayText("Starts")]
        [FilterCategory]
        public BLDateTimeRange StartDate
        {
            get
            {
                return startDate;
            }
            set
            {
                startDate = value;
            }
        }

        [DisplayText("Finishes")]
        [FilterCategory]
        public BLDateTimeRange FinishDate
        {
            get
            {
                return finishDate;
            }
            set
            {
                finishDate = value;
            }
        }

        [DisplayText("Contest setting ID")]
        [FilterCategory]
        [EditMaskString(EditMaskKeys.ServerIDMask)]
        public string SettingId
        {
            get
            {
                // The field holds a GUID while the editor works with text: the getter renders it
                // with BLHelper.GuidToShortString and the setter parses it back with
                // BLHelper.StringToGuid.
                return BLHelper.GuidToShortString(settingId);
            }
            set
            {
                settingId = BLHelper.StringToGuid(value);
            }
        }

        [DisplayText("Contest type")]
        [FilterCategory]
        public ContestTypesSelector ContestTypes
        {
            get
            {
                return contestTypes;
            }
            set
            {
                contestTypes = value;
            }
        }

        /// <summary>
        /// The property is named LeaderboardName while its field and transport member are name;
        /// GetOrderProperties must use the property name.
        /// </summary>
        [DisplayText("Contest name")]
        [FilterCategory]
        [EditMaskString(EditMaskKeys.Strings)]
        public string LeaderboardName
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        [DisplayText("Schedule")]
        [FilterCategory]
        public ListSelector Schedules
        {
            get
            {
                return schedules;
            }
            set
            {
                schedules = value;
            }
        }

        [DisplayText("Status")]
        [FilterCategory]
        public ListSelector Status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
            }
        }

        /// <summary>
        /// Order of properties in filter's group
        /// </summary>
        /// <returns>Array of property's names in filter's group</returns>
        public override string[] GetOrderProperties()
        {
            // Names must match the public property names, not the field names.
            return new[]
                   {
                "StartDate",
                "FinishDate",
                "SettingId",
                "LeaderboardName",
                "ContestTypes",
                "Schedules",
                "Status",
            };
        }
    }
}
