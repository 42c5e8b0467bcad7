/*
 * Presents one player level change as a read-only report row built from a TPlayerLevelChange
 * transport record. The transport constructor copies the date, description, initiator, change type
 * and level names into get-only properties and keeps the converted player in _player. Face,
 * ShortId and PlayerLogin are computed from _player on each read. GetOrderProperties fixes the
 * column order, and DefaultExplorer names the player link column.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using PlayerLevelType = Com.Torsatra.ServiceManager.ReportsBase.Selectors.TypesSelector;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Registrators;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.ChangesHistory
{
    // ReSharper disable once ClassNeverInstantiated.Global
    /// <summary>
    /// Отчет BLPlayerLevelChange
    /// </summary>
    [ClassVersion("1.11")]
    internal class BLPlayerLevelChange : BLReportBase
    {
        /// <summary>
        /// Computed from _player on every read. It only has a value after the transport constructor
        /// has set the player.
        /// </summary>
        [CommonCategory]
        [DisplayText("Face")]
        public string Face => _player.Network;

        [CommonCategory]
        [DisplayText(nameof(Resources.Date))]
        [DisplayFormatString("G")]
        public DateTime Date { get; }

        [CommonCategory]
        [DisplayText("Details")]
        [MemoString]
        public string Description { get; }

        [CommonCategory]
        [DisplayText("Initiator")]
        public string InitiatorLogin { get; }

        [CommonCategory]
        [DisplayText(nameof(Resources.Type))]
        public PlayerLevelType PlayerLevelChangeType { get; }

        [CommonCategory]
        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        public ShortId ShortId => _player.ShortId;

        /// <summary>
        /// A new link object is built on each read, so it always wraps the current _player.
        /// </summary>
        [CommonCategory]
        [DisplayText("Player")]
        [ShowLinkButton]
        public PlayerExplorerLink PlayerLogin => new PlayerExplorerLink(_player);

        [CommonCategory]
        [DisplayText("New level")]
        public string NewLevel { get; }

        [CommonCategory]
        [DisplayText("Old level")]
        public string PrevLevelType { get; }


        /// <summary>
        /// Leaves every get-only property at its default and _player null.
        /// </summary>
        protected BLPlayerLevelChange() { }

        protected BLPlayerLevelChange(TPlayerLevelChange transport, BizLogic.IServer server) : base(server)
        {
            Date = BizLogic.TLConverterBase.GetDateTime(transport.date);
            Description = transport.description;
            // A change with no initiator is shown with the localized SYSTEM label instead of an
            // empty cell. The filter's GetTransport matches this same label to ask for
            // system-initiated changes.
            InitiatorLogin = transport.initiator == null ? Resources.SYSTEM : transport.initiator.name;
            _player = ServiceManager.Reports.Common.TLConverter.GetPlayer(transport.player, server);
            // Resolved from the dictionary key that the filter's ChangeTypes selector also uses,
            // so row values and filter choices come from one list.
            PlayerLevelChangeType = ServiceManager.Reports.Common.TLConverter.GetTypesSelector("DYID_PLAYER_LEVEL_CHANGE_TYPE", server, transport.playerLevelChangeType);

            // The two level references are checked separately. Either name stays null, shown as a
            // blank cell, when its reference is missing.
            if (transport.level != null) { NewLevel = transport.level.name; }
            if (transport.prevLevel != null) { PrevLevelType = transport.prevLevel.name; }
        }

        /// <summary>
        /// Returned as a property name string, so it must match a column that GetOrderProperties
        /// lists.
        /// </summary>
        public override string DefaultExplorer => nameof(PlayerLogin);

        private readonly BLPlayer _player;
        public override string GetCaption()
        {
            return "Level Change History";
        }

        /// <summary>
        /// This column order differs from the declaration order. Using nameof keeps the entries
        /// valid when a property is renamed.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(Face),
                nameof(Date),
                nameof(PlayerLevelChangeType),
                nameof(InitiatorLogin),
                nameof(ShortId),
                nameof(PlayerLogin),
                nameof(PrevLevelType),
                nameof(NewLevel),
                nameof(Description)
            };
        }
    }
}
