/*
 * Report row for one level structure, built from either a blind structure list item or a Chinese
 * poker points structure list item. Both protected constructors lead to one private constructor,
 * which stores the name, flags and type and derives the status text from Editable. The displayed
 * columns are Name, Status and the type string, in the order GetOrderProperties returns.
 * HasZeroAnteLevel, Editable and StructureType are read by the actions and by the save service.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure.Report
{
    [ClassVersion("1.8")]
    class PokerLevelsStructureReport : BLReportBase
    {
        protected PokerLevelsStructureReport(TBlindStructureListItem transport, IServer server)
            : this(transport.name, transport.hasZeroAnteLevel, transport.editable, TournamentType.Poker, transport, server)
        {
        }

        /// <summary>
        /// The Chinese list item gives no zero-ante flag, so it is always false for these rows.
        /// </summary>
        protected PokerLevelsStructureReport(TChinesePokerPointsStructureListItem transport, IServer server)
            : this(transport.name, false, transport.editable, TournamentType.Chinese, transport,
                server)
        {
        }

        private PokerLevelsStructureReport(string name, bool hasZeroAnteLevel, bool editable, TournamentType tournamentType,
            TIdentifiableTransportObject transport, IServer server)
            : base(transport, server)
        {
            Name = name;
            HasZeroAnteLevel = hasZeroAnteLevel;
            Editable = editable;
            // For example, an editable structure shows STRUCTURE_STATUS_EDITABLE, and any
            // structure that is not editable shows STRUCTURE_STATUS_USED.
            Status = Editable
                ? Resources.STRUCTURE_STATUS_EDITABLE
                : Resources.STRUCTURE_STATUS_USED;
            StructureType = tournamentType;
        }

        /// <summary>
        /// Leaves every property at its default: name and status are null and the flags are false.
        /// </summary>
        protected PokerLevelsStructureReport()
        {
        }

        [CommonCategory]
        [DisplayText("Name")]
        public string Name { get; }

        [CommonCategory]
        [DisplayText("Status")]
        public string Status { get; }

        [CommonCategory]
        [DisplayText("Type")]
        public string StructureTypeString => StructureType.ToString();

        public TournamentType StructureType { get; }

        public bool HasZeroAnteLevel { get; }
        public bool Editable { get; }

        public override string GetCaption()
        {
            return "Poker level structures";
        }

        public override string[] GetOrderProperties()
        {
            return new[] { nameof(Name), nameof(Status), nameof(StructureTypeString) };
        }
    }
}
