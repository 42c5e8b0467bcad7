/*
 * Four comp-point earn-structure beans, each of which turns a TCompPointsEarnStructure transport
 * into editable properties and back. Each bean has two constructors. One makes a new structure and
 * the other reads an existing transport by casting its first filter to the game-specific filter
 * type. CreateTransport lets the base class fill the shared fields and then replaces the filter
 * array with one filter built from the bean's own properties. The poker and rummy beans also
 * extend the base Verify with stake-range and empty-selection messages. The remote casino and club
 * beans load their game map from the server's session cache in Init before they set GameIds.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure.Beans {
    internal class CompPointsEarnStructureBeanPoker : CompPointsEarnStructureBean {
        /// <summary>
        /// Used only in Verify, as the first argument of RANGE_ERROR_FORMAT, where it names the
        /// stake range in the error message.
        /// </summary>
        private readonly string minMaxGroupName;

        public string NameCondition {
            get;
            set;
        }

        public IReadOnlyList<BLBaseGUID> GameTypes { get; set; }

        public IReadOnlyList<BLBaseGUID> PokerGameTypes { get; set; }

        public IReadOnlyList<BLBaseGUID> Seats { get; set; }

        public decimal? FromStake {
            get;
            set;
        }

        public decimal? ToStake {
            get;
            set;
        }

        /// <summary>
        /// A new bean leaves the name, stakes and all three lists null, so Verify reports missing
        /// seats, games and limit until the caller sets them.
        /// </summary>
        public CompPointsEarnStructureBeanPoker(string minMaxGroupName, BLBaseGUID pokerRake) :
            base(pokerRake) {

            this.minMaxGroupName = minMaxGroupName;
        }

        public CompPointsEarnStructureBeanPoker(TCompPointsEarnStructure transport, string minMaxGroupName) :
            base(transport) {

            this.minMaxGroupName = minMaxGroupName;

            // The transport must hold at least one filter, and the first must be a
            // TPokerGameFilter. First throws on an empty array and the cast throws on any other
            // filter type. Any further filters are ignored.
            TPokerGameFilter filter = (TPokerGameFilter)transport.filter.First();

            FromStake = TLConverter.GetDecimalNullable(filter.fromStake);
            ToStake = TLConverter.GetDecimalNullable(filter.toStake);
            NameCondition = filter.name;

            PokerGameTypes = TLConverterBase.GetGUIDsList(filter.pokerGameTypes);
            GameTypes = TLConverterBase.GetGUIDsList(filter.gameTypes);
            Seats = TLConverterBase.GetGUIDsList(filter.seats);
        }

        /// <summary>
        /// The base transport is built first and its filter array is then overwritten, so the
        /// result holds exactly one poker filter that mirrors what the transport constructor reads.
        /// </summary>
        public override TCompPointsEarnStructure CreateTransport() {
            TCompPointsEarnStructure transport = base.CreateTransport();

            TPokerGameFilter filter = new TPokerGameFilter {
                name = TLConverter.PrepareString(NameCondition),
                fromStake = TLConverter.PrepareDecimal(FromStake),
                toStake = TLConverter.PrepareDecimal(ToStake),
                gameTypes = TLConverter.PrepareGuidArray(GameTypes),
                pokerGameTypes = TLConverter.PrepareGuidArray(PokerGameTypes),
                seats = TLConverter.PrepareGuidArray(Seats)
            };

            transport.filter = new TAbstractGameGroupFilter[] { filter };
            return transport;
        }

        public override ICollection<string> Verify() {
            ICollection<string> errors = base.Verify();

            // This is a lifted comparison, so a null bound never raises an error. For example, 10
            // and 5 add the range message, while 10 and null add nothing.
            if (FromStake > ToStake) {
                errors.Add(string.Format(RANGE_ERROR_FORMAT, minMaxGroupName, name));
            }

            // A null list and an empty list are treated alike. The quoted word only labels the
            // message, and "Limit" refers to PokerGameTypes.
            if ((Seats == null) || (!Seats.Any())) {
                errors.Add(string.Format(FILTER_ERROR_FORMAT, "Seats", name));
            }

            if ((GameTypes == null) || (!GameTypes.Any())) {
                errors.Add(string.Format(FILTER_ERROR_FORMAT, "Games", name));
            }

            if ((PokerGameTypes == null) || (!PokerGameTypes.Any())) {
                errors.Add(string.Format(FILTER_ERROR_FORMAT, "Limit", name));
            }

            return errors;
        }
    }

    internal class CompPointsEarnStructureBeanRemoteCasino : BaseCompPointsEarnStructureBeanRemoteGames {
        /// <summary>
        /// Init must run first because it fills games. A new bean then starts with every game in
        /// that map selected.
        /// </summary>
        public CompPointsEarnStructureBeanRemoteCasino(IServer server) :
            base(server) {

            Init(server);

            GameIds = games.Keys.ToList();
        }

        public CompPointsEarnStructureBeanRemoteCasino(IServer server, TCompPointsEarnStructure transport) :
            base(transport) {

            Init(server);

            // Init has already loaded the name map, but GameIds is taken as stored in the filter,
            // not from the map's keys.
            TRemoteCasinoGameFilter gameFilter = (TRemoteCasinoGameFilter)transport.filter.First();

            GameIds = TLConverterBase.GetGUIDsList(gameFilter.gameIds);
        }

        /// <summary>
        /// Builds the id-to-name map from the remote casino list in the server's cached games
        /// config. The club bean differs only in which list it reads.
        /// </summary>
        private void Init(IServer server) {
            BLGamesConfig gamesConfig = SessionDataCache.Instance[server].GamesConfig;

            games = GetRemoteGameNames(server, gamesConfig.GetRemoteCasinoGames());
        }

        public override TCompPointsEarnStructure CreateTransport() {
            TCompPointsEarnStructure transport = base.CreateTransport();

            TRemoteCasinoGameFilter gameFilter = new TRemoteCasinoGameFilter {
                gameIds = TLConverter.PrepareGuidArray(GameIds)
            };

            transport.filter = new TAbstractGameGroupFilter[] { gameFilter };
            return transport;
        }
    }

    internal class CompPointsEarnStructureBeanRemoteClubGames : BaseCompPointsEarnStructureBeanRemoteGames {
        public CompPointsEarnStructureBeanRemoteClubGames(IServer server) :
            base(server) {

            Init(server);

            GameIds = games.Keys.ToList();
        }

        public CompPointsEarnStructureBeanRemoteClubGames(IServer server, TCompPointsEarnStructure transport) :
            base(transport) {

            // The filter is cast before Init runs, so a transport without a club filter fails
            // before the session cache is touched.
            TRemoteClubGameFilter clubGameFilter = (TRemoteClubGameFilter)transport.filter.First();

            Init(server);

            GameIds = TLConverterBase.GetGUIDsList(clubGameFilter.gameIds);
        }

        private void Init(IServer server) {
            BLGamesConfig gamesConfig = SessionDataCache.Instance[server].GamesConfig;

            games = GetRemoteGameNames(server, gamesConfig.GetRemoteClubGames());
        }

        public override TCompPointsEarnStructure CreateTransport() {
            TCompPointsEarnStructure transport = base.CreateTransport();

            TRemoteClubGameFilter clubGameFilter = new TRemoteClubGameFilter {
                gameIds = TLConverter.PrepareGuidArray(GameIds)
            };

            transport.filter = new TAbstractGameGroupFilter[] { clubGameFilter };
            return transport;
        }
    }

    internal class CompPointsEarnStructureBeanRummy : CompPointsEarnStructureBean {
        private readonly string minMaxGroupName;

        public string NameCondition {
            get;
            set;
        }

        public IReadOnlyList<BLBaseGUID> GameTypes { get; set; }

        public ListSelector Seats { get; }

        public decimal? FromStake {
            get;
            set;
        }

        public decimal? ToStake {
            get;
            set;
        }

        /// <summary>
        /// New rummy structures take the server's PokerRake structure type. Seats comes from the
        /// server's "DYID_RUMMY_TABLE_SEATS" list.
        /// </summary>
        public CompPointsEarnStructureBeanRummy(IServer server, string minMaxGroupName) :
            base(SessionDataCache.Instance[server].Constants.CompPointsStructureTypes.PokerRake) {

            this.minMaxGroupName = minMaxGroupName;
            Seats = TLConverter.GetListSelector("DYID_RUMMY_TABLE_SEATS", server);
        }

        public CompPointsEarnStructureBeanRummy(IServer server, TCompPointsEarnStructure transport, string minMaxGroupName) :
            base(transport) {

            this.minMaxGroupName = minMaxGroupName;

            TRummyGameFilter filter = (TRummyGameFilter)transport.filter.First();

            FromStake = TLConverter.GetDecimalNullable(filter.stakeFrom);
            ToStake = TLConverter.GetDecimalNullable(filter.stakeTo);
            NameCondition = filter.name;
            GameTypes = TLConverterBase.GetGUIDsList(filter.gameTypes);
            // The selector is built from the same list id as in the new-bean constructor, with the
            // stored seat ids passed in.
            Seats = TLConverter.GetListSelector("DYID_RUMMY_TABLE_SEATS", server, filter.seats);
        }

        public override TCompPointsEarnStructure CreateTransport() {
            TCompPointsEarnStructure transport = base.CreateTransport();

            TRummyGameFilter filter = new TRummyGameFilter {
                name = TLConverter.PrepareString(NameCondition),
                stakeFrom = TLConverter.PrepareDecimal(FromStake),
                stakeTo = TLConverter.PrepareDecimal(ToStake),
                gameTypes = TLConverter.PrepareGuidArray(GameTypes),
                seats = TLConverter.PrepareGUIDArray(Seats, false, false)
            };

            transport.filter = new TAbstractGameGroupFilter[] { filter };
            return transport;
        }

        public override ICollection<string> Verify() {
            ICollection<string> errors = base.Verify();

            if (FromStake > ToStake) {
                errors.Add(string.Format(RANGE_ERROR_FORMAT, minMaxGroupName, name));
            }

            // Seats is get-only and is set by both constructors, so only its selected ids are
            // checked. Rummy has no limit list, so no "Limit" check is made.
            if (!Seats.GetSelectedIds().Any()) {
                errors.Add(string.Format(FILTER_ERROR_FORMAT, "Seats", name));
            }

            if ((GameTypes == null) || (!GameTypes.Any())) {
                errors.Add(string.Format(FILTER_ERROR_FORMAT, "Games", name));
            }

            return errors;
        }
    }
}
