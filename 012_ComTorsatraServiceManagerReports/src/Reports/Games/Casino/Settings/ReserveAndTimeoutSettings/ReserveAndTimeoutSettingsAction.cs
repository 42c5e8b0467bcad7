/*
 * Lets a user view and edit the reserve and timeout settings of a slot machine availability type.
 * The action opens a window whose view model calls ReserveAndTimeoutSettingsService. That service
 * reads and writes SlotPoolTimeoutsSettings through the repository's two asynchronous server
 * calls. On the read path, SlotTimeoutsSettingsTransportConverter unwraps the transport into the
 * editable entity. SlotTimeoutsSettingsReport and its properties descriptor build a read-only
 * report from the same transport and render each property as HTML text, where zero or non-positive
 * values in several fields read as disabled.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.ReserveAndTimeoutSettings.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.ReserveAndTimeoutSettings.View;
using Com.Torsatra.ServiceManager.ReportsBase;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.ReserveAndTimeoutSettings
{
	/// <summary>
	/// Acts on one selected object and opens the settings editor for that object's id and server.
	/// </summary>
	class ReserveAndTimeoutSettingsAction : SingleSelectionAction
	{
		public override string GetCaption()
		{
			return "Edit reserve and timeout settings";
		}

		/// <summary>
		/// The service passes this same string to PermissionsUtils.Check, so renaming one without
		/// the other makes the two places test different permissions.
		/// </summary>
		protected override string Permission => "Edit reserve and timeout settings for casino games";

		protected override void Execute(BLBase selectedObject)
		{
			new ReserveAndTimeoutSettingsActionLogic(selectedObject.Guid, selectedObject.Server).Call();
		}
	}
	
	/// <summary>
	/// Holds the id and server taken from the selection, so that Call can build the editor later.
	/// </summary>
	class ReserveAndTimeoutSettingsActionLogic
	{
		private readonly BLBaseGUID id;
		private readonly IServer server;

		public ReserveAndTimeoutSettingsActionLogic(BLBaseGUID id, IServer server)
		{
			this.id = id;
			this.server = server;
		}

		public void Call()
		{
			// Builds the chain repository, then service, then view model, then window, so the
			// service constructor's permission check and dictionary lookups run before the window
			// exists. Show does not block, so Call returns while the window stays open.
			var window = new ReserveAndTimeoutsSettingsWindow(new ReserveAndTimeoutSettingsViewModel(new ReserveAndTimeoutSettingsService(new ReserveAndTimeoutSettingsRepository(server), id, server)));
			window.Show();
		}
	}

	/// <summary>
	/// Wraps the two server methods for slot timeout settings, using the server held by
	/// BaseRepository.
	/// </summary>
	class ReserveAndTimeoutSettingsRepository : BaseRepository
	{
		public ReserveAndTimeoutSettingsRepository(IServer server)
			: base(server)
		{
		}

		/// <summary>
		/// Reads the response as SlotTimeoutsSettingsTransportConverter objects. A failed response
		/// comes back untouched, so callers must check IsLoaded. On success the converters are
		/// unwrapped into their Settings, and a new AsyncCallEventArgs around that list means
		/// Objects then holds SlotPoolTimeoutsSettings.
		/// </summary>
		public async Task<AsyncCallEventArgs> GetSlotTimeoutSettings(BLBaseGUID id)
		{
			var response = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_SLOT_TIMEOUTS_SETTINGS, server, new object[] { id }, typeof(SlotTimeoutsSettingsTransportConverter));
			if (!response.IsLoaded)
			{
				return response;
			}

			var settingses = response.Objects.Cast<SlotTimeoutsSettingsTransportConverter>().Select(converter => converter.Settings).ToList();
			return new AsyncCallEventArgs(settingses, null, 0L, null);
		}

		/// <summary>
		/// Turns the entity back into its transport form and sends it. The reply is read as
		/// SlotTimeoutsSettingsReport and returned as is.
		/// </summary>
		public async Task<AsyncCallEventArgs> SetSlotTimeoutSettings(SlotPoolTimeoutsSettings settings)
		{
			var transport = SlotTimeoutsSettingsTransportConverter.CreateTransport(settings);
			var response = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.SET_SLOT_TIMEOUTS_SETTINGS, server, new object[] { transport }, typeof(SlotTimeoutsSettingsReport));
			return response;
		}
	}

	/// <summary>
	/// Knows the target id, exposes the availability type lookups to the view model and reduces
	/// repository responses to plain results.
	/// </summary>
	class ReserveAndTimeoutSettingsService
	{
		private readonly ReserveAndTimeoutSettingsRepository repository;
		private readonly BLBaseGUID id;

		/// <summary>
		/// The dictionary and constants are resolved once for the given server, and the permission
		/// check runs before any settings are loaded.
		/// </summary>
		public ReserveAndTimeoutSettingsService(ReserveAndTimeoutSettingsRepository repository, BLBaseGUID id, IServer server)
		{
			this.repository = repository;
			this.id = id;
			AvailabilityTypeNames = AllDictionaries.Instance.GetDictionary("DYID_SLOT_MACHINE_AVAILABILITY_TYPE", server);
			AvailabilityTypes = SessionDataCache.Instance[server].Constants.SlotMachineAvailabilityTypes;
			PermissionsUtils.Check("Edit reserve and timeout settings for casino games", server);
		}

		public IDictionary<BLBaseGUID, string> AvailabilityTypeNames { get; }

		public BLSlotMachineAvailabilityTypes AvailabilityTypes { get; }

		/// <summary>
		/// Returns null when the call failed, and otherwise the first SlotPoolTimeoutsSettings in
		/// the response.
		/// </summary>
		public async Task<SlotPoolTimeoutsSettings> GetSettings()
		{
			AsyncCallEventArgs response = await repository.GetSlotTimeoutSettings(id);
			return response.IsLoaded ? response.Objects.Cast<SlotPoolTimeoutsSettings>().First() : null;
		}

		/// <summary>
		/// True only when the server response loaded; the returned report itself is not used here.
		/// </summary>
		public async Task<bool> Save(SlotPoolTimeoutsSettings settings)
		{
			var response = await repository.SetSlotTimeoutSettings(settings);
			return response.IsLoaded;
		}
	}

	/// <summary>
	/// Editable copy of one pool's settings, identified by Id and sent back to the server through
	/// the transport converter.
	/// </summary>
	class SlotPoolTimeoutsSettings : Entity
	{
		/// <summary>
		/// Kept private, so callers change the tiers only through SetDurations.
		/// </summary>
		private readonly List<SlotReservationDuration> durations;

		public SlotPoolTimeoutsSettings(BLBaseGUID id)
		{
			Id = id;
			durations = new List<SlotReservationDuration>();
		}

		public int MaxOccupiedAndReserved { get; set; }

		public int MaxMachinesInWaitingList { get; set; }

		public bool NightReserveEnabled { get; set; }

		public TimeSpan NightReserveFrom { get; set; }

		public TimeSpan NightReserveTo { get; set; }

		public TimeSpan ProlongReservationDuration { get; set; }

		public TimeSpan TakeMachineTimeout { get; set; }

		public TimeSpan InactivityTimeout { get; set; }

		public TimeSpan ZeroBalanceTimeout { get; set; }

		public bool SlowPlayTimeoutEnabled { get; set; }

		public int SlowPlayMinSpins { get; set; }

		public TimeSpan SlowPlayTimeout { get; set; }

		public TimeSpan SlowPlayTimeBeforeWarning { get; set; }

		public IReadOnlyList<SlotReservationDuration> Durations => durations.AsReadOnly();

		/// <summary>
		/// Replaces all tiers with the given ones. The argument must not be this object's own
		/// Durations: AsReadOnly wraps the same list, so Clear would empty it before AddRange
		/// copies.
		/// </summary>
		public void SetDurations(IReadOnlyList<SlotReservationDuration> durations)
		{
			this.durations.Clear();
			this.durations.AddRange(durations);
		}
	}

	/// <summary>
	/// One reservation tier: from MinSpins up to MaxSpins spins, the reservation lasts at most
	/// Duration. A null MaxSpins leaves the tier open-ended, so MinSpins 50 with no maximum reads
	/// as "from 50 spins and higher".
	/// </summary>
	class SlotReservationDuration
	{
		public SlotReservationDuration(int minSpins, int? maxSpins, TimeSpan duration)
		{
			Duration = duration;
			MinSpins = minSpins;
			MaxSpins = maxSpins;
		}

		public int MinSpins { get; }

		public int? MaxSpins { get; }

		public TimeSpan Duration { get; }
	}

	/// <summary>
	/// Settings for Slot pool.
	/// </summary>
	[ClassVersion("2.0")]
	class SlotTimeoutsSettingsReport : Base.BLReportBase
	{
		/// <summary>
		/// Builds the read-only view from the transport. When night reserve or slow play is
		/// disabled, the matching properties keep their defaults of zero spans and zero spins, and
		/// the descriptor's formatters show those as disabled.
		/// </summary>
		private SlotTimeoutsSettingsReport(TSlotPoolTimeoutsSettings transport, IServer server)
			: base(transport, server)
		{
			// The report's own Guid is the key into the availability type dictionary.
			AvailabilityType = ServerDictionaries.GetDictionary("DYID_SLOT_MACHINE_AVAILABILITY_TYPE")[(BLBaseGUID)Guid];
			MaxOccupiedAndReserved = transport.maxOccupiedAndReserved;
			MaxMachinesInWaitingList = transport.maxMachinesInWaitingList;
			// A null duration list becomes an empty one, so the memo formatter never receives
			// null.
			MaxReservationTime = transport.durations?.Select(tReservation => tReservation.Create()).ToList() ?? new List<SlotReservationDuration>();
			if (transport.nightReserveEnabled)
			{
				var from = TLConverter.GetTimeSpan(transport.nightReserveFrom);
				var to = TLConverter.GetTimeSpan(transport.nightReserveTo);
				NightReserve = (from, to);
			}
			AtServerRestart = TLConverter.GetTimeSpan(transport.prolongReservationDuration);
			TakeMachineTimeout = TLConverter.GetTimeSpan(transport.takeMachineTimeout);
			InactivityTimeout = TLConverter.GetTimeSpan(transport.inactivityTimeout);
			ZeroBalanceTimeout = TLConverter.GetTimeSpan(transport.zeroBalanceTimeout);

			if (transport.slowPlayTimeoutEnabled)
			{
				var slowPlayMinSpins = transport.slowPlayMinSpins;
				// The slow play values arrive as milliseconds and are converted with
				// TimeSpan.FromMilliseconds, not TLConverter.
				var slowPlayTimeout = TimeSpan.FromMilliseconds(transport.slowPlayTimeout);
				SlowPlayTimeout = (slowPlayMinSpins, slowPlayTimeout);

				SlowPlayTimeBeforeWarning = TimeSpan.FromMilliseconds(transport.slowPlayTimeBeforeWarning);
			}
		}

		protected SlotTimeoutsSettingsReport()
		{
		}

		[DisplayText("Availability type:")]
		public string AvailabilityType { get; }

		/// <summary>
		/// The "Reserve limits" group is ordered 2 and "Timeout settings" 3. For the properties
		/// with an empty DisplayText, the descriptor's formatter writes the label text into the
		/// value.
		/// </summary>
		[OrderedCategory("Reserve limits", 2)]
		[DisplayText("")]
		public int MaxOccupiedAndReserved { get; }

		[OrderedCategory("Reserve limits", 2)]
		[DisplayText("")]
		public int MaxMachinesInWaitingList { get; }

		[OrderedCategory("Reserve limits", 2)]
		[DisplayText("Max reservation time:")]
		public IReadOnlyList<SlotReservationDuration> MaxReservationTime { get; }

		[OrderedCategory("Reserve limits", 2)]
		[DisplayText("Nighttime period:")]
		public (TimeSpan From, TimeSpan To) NightReserve { get; }

		[OrderedCategory("Reserve limits", 2)]
		[DisplayText("")]
		public TimeSpan AtServerRestart { get; }

		[OrderedCategory("Timeout settings", 3)]
		[DisplayText("Take machine timeout:")]
		public TimeSpan TakeMachineTimeout { get; }

		[OrderedCategory("Timeout settings", 3)]
		[DisplayText("Inactivity timeout:")]
		public TimeSpan InactivityTimeout { get; }

		[OrderedCategory("Timeout settings", 3)]
		[DisplayText("Zero balance timeout:")]
		public TimeSpan ZeroBalanceTimeout { get; }

		[OrderedCategory("Timeout settings", 3)]
		[DisplayText("Slow play timeout:")]
		public (int minSpins, TimeSpan time) SlowPlayTimeout { get; }

		[OrderedCategory("Timeout settings", 3)]
		[DisplayText("Send notification:")]
		public TimeSpan SlowPlayTimeBeforeWarning { get; }

		public override string GetCaption()
		{
			return "Reserve and Timeout Settings";
		}

		/// <summary>
		/// Gives the display order, which follows the same sequence as Configure in the descriptor.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new string[]
			{
				nameof(AvailabilityType),
				nameof(MaxOccupiedAndReserved),
				nameof(MaxMachinesInWaitingList),
				nameof(MaxReservationTime),
				nameof(NightReserve),
				nameof(AtServerRestart),
				nameof(TakeMachineTimeout),
				nameof(InactivityTimeout),
				nameof(ZeroBalanceTimeout),
				nameof(SlowPlayTimeout),
				nameof(SlowPlayTimeBeforeWarning)
			};
		}
	}

	/// <summary>
	/// Attaches an HTML formatter to every report property. FormatValue bolds each value, and
	/// several formatters put the shared disabled text in place of zero or non-positive values.
	/// </summary>
	class SlotTimeoutsSettingsReportPropertiesDescriptor : Base.Property.ReportObjectPropertiesDescriptor<SlotTimeoutsSettingsReport>
	{
		public override void Configure()
		{
			WithProperty(slotTimeoutsSettingsReport => slotTimeoutsSettingsReport.AvailabilityType)
				.HasValueFormatter(FormatAvailabilityType)
				.AsHtml();
			WithProperty(slotTimeoutsSettingsReport => slotTimeoutsSettingsReport.MaxOccupiedAndReserved)
				.HasValueFormatter(FormatMaxOccupiedAndReserved)
				.AsHtml();
			WithProperty(slotTimeoutsSettingsReport => slotTimeoutsSettingsReport.MaxMachinesInWaitingList)
				.HasValueFormatter(FormatMaxMachinesInWaitingList)
				.AsHtml();
			WithProperty(slotTimeoutsSettingsReport => slotTimeoutsSettingsReport.MaxReservationTime)
				.HasValueFormatter(FormatMaxReservationTime)
				.AsMemo()
				.AsHtml();
			WithProperty(slotTimeoutsSettingsReport => slotTimeoutsSettingsReport.NightReserve)
				.HasValueFormatter(FormatNightReserve)
				.AsHtml();

			WithProperty(slotTimeoutsSettingsReport => slotTimeoutsSettingsReport.AtServerRestart)
				.HasValueFormatter(FormatAtServerRestart)
				.AsHtml();
			WithProperty(slotTimeoutsSettingsReport => slotTimeoutsSettingsReport.TakeMachineTimeout)
				.HasValueFormatter(FormatMinutes)
				.AsHtml();
			WithProperty(slotTimeoutsSettingsReport => slotTimeoutsSettingsReport.InactivityTimeout)
				.HasValueFormatter(FormatMinutes)
				.AsHtml();
			WithProperty(slotTimeoutsSettingsReport => slotTimeoutsSettingsReport.ZeroBalanceTimeout)
				.HasValueFormatter(FormatMinutes)
				.AsHtml();
			WithProperty(slotTimeoutsSettingsReport => slotTimeoutsSettingsReport.SlowPlayTimeout)
				.HasValueFormatter(FormatShowPlay)
				.AsHtml();
			WithProperty(slotTimeoutsSettingsReport => slotTimeoutsSettingsReport.SlowPlayTimeBeforeWarning)
				.HasValueFormatter(FormatSlowPlayTimeBeforeWarning)
				.AsHtml();
		}

		/// <summary>
		/// Built once through FormatValue, so it renders as a bold "is disabled".
		/// </summary>
		private static readonly string disabled = FormatValue("is disabled");

		private static string FormatValue(object value)
		{
			return $"<b>{value}</b>";
		}

		private static string FormatAvailabilityType(string availabilityType)
		{
			return FormatValue(availabilityType);
		}

		/// <summary>
		/// The Lobby type gets the shorter label, and any other availability type adds the per game
		/// type/coin value clause. A non-lobby Guid with 3 gives "Max number of occupied/reserved
		/// machines per player per game type/coin value: &lt;b&gt;3&lt;/b&gt;".
		/// </summary>
		private static string FormatMaxOccupiedAndReserved(int maxMachinesInWaitingList, SlotTimeoutsSettingsReport context)
		{
			var sb = new System.Text.StringBuilder();
			sb.Append("Max number of occupied/reserved machines per player");
			if (!context.Guid.Equals(context.Constants.SlotMachineAvailabilityTypes.Lobby))
			{
				sb.Append(" per game type/coin value");
			}
			sb.Append(": ");
			sb.Append(FormatValue(maxMachinesInWaitingList));
			return sb.ToString();
		}

		/// <summary>
		/// Zero or a negative number means the waiting list is off: 0 gives "Waiting list:
		/// &lt;b&gt;is disabled&lt;/b&gt;", while 4 gives the count in bold.
		/// </summary>
		private static string FormatMaxMachinesInWaitingList(int maxMachinesInWaitingList)
		{
			if (maxMachinesInWaitingList <= 0)
			{
				return "Waiting list: " + disabled;
			}
			return "Max number of machines in waiting list: " + FormatValue(maxMachinesInWaitingList);
		}

		/// <summary>
		/// Each tier becomes one line, and the &lt;br&gt; joins show one tier per line in the memo.
		/// An empty list yields an empty string.
		/// </summary>
		private static string FormatMaxReservationTime(IReadOnlyList<SlotReservationDuration> reservations)
		{
			IReadOnlyList<string> values = reservations.Select(FormatDuration).ToList();
			return string.Join("<br>", values);
		}

		/// <summary>
		/// maxSpins is formatted before the null check but used only when the tier is bounded. Min
		/// 10 and max 20 read "from &lt;b&gt;10&lt;/b&gt; to &lt;b&gt;20&lt;/b&gt; spins max
		/// reservation time is" followed by the minutes text.
		/// </summary>
		private static string FormatDuration(SlotReservationDuration reservation)
		{
			var minSpins = FormatValue(reservation.MinSpins);
			var maxSpins = FormatValue(reservation.MaxSpins);
			var duration = FormatMinutes(reservation.Duration);

			if (!reservation.MaxSpins.HasValue)
			{
				return $"from {minSpins} spins and higher max reservation time is {duration}";
			}
			return $"from {minSpins} to {maxSpins} spins max reservation time is {duration}";
		}

		/// <summary>
		/// Both ends zero is the disabled case. Only Hours and Minutes are printed, so days and
		/// seconds are dropped: 22:30 to 06:00 gives "&lt;b&gt;22:30 GMT - 06:00 GMT&lt;/b&gt;".
		/// </summary>
		private static string FormatNightReserve((TimeSpan From, TimeSpan To) nightReserve)
		{
			var (from, to) = nightReserve;
			if (from == TimeSpan.Zero && to == TimeSpan.Zero)
			{
				return disabled;
			}
			return FormatValue($"{from.Hours:00}:{from.Minutes:00} GMT - {to.Hours:00}:{to.Minutes:00} GMT");
		}

		/// <summary>
		/// A zero span means reservations are not prolonged at restart; any other span is shown in
		/// hours.
		/// </summary>
		private static string FormatAtServerRestart(TimeSpan prolongReservationDuration)
		{
			if (prolongReservationDuration == TimeSpan.Zero)
			{
				return "Reservation machines at restart server: " + disabled;
			}
			return "At server restart reservation time for occupied and reserved machines: " + FormatValue(prolongReservationDuration.ToTotalHours()) + " hours";
		}

		/// <summary>
		/// Shared by the three timeout properties and by the duration and slow play texts.
		/// </summary>
		private static string FormatMinutes(TimeSpan value)
		{
			return FormatValue(value.ToTotalMinutes()) + " minutes";
		}

		/// <summary>
		/// Only the time decides the disabled case, so slow play left at its defaults shows as
		/// disabled whatever minSpins holds.
		/// </summary>
		private static string FormatShowPlay((int minSpins, TimeSpan time) slowPlay)
		{
			var (minSpins, time) = slowPlay;
			if (time == TimeSpan.Zero && time == TimeSpan.Zero)
			{
				return disabled;
			}
			return "Less than " + FormatValue(minSpins) + " spins within last " + FormatMinutes(time);
		}

		/// <summary>
		/// Zero, the default when slow play is disabled, shows the disabled text; any other value
		/// shows the lead time in minutes before the session closes.
		/// </summary>
		private static string FormatSlowPlayTimeBeforeWarning(TimeSpan slowPlayTimeBeforeWarning)
		{
			if (slowPlayTimeBeforeWarning == TimeSpan.Zero)
			{
				return disabled;
			}

			return "Send notification in " + FormatMinutes(slowPlayTimeBeforeWarning) + " before close of session";
		}
	}
}
