/*
 * Exercises club game settings and history objects whose types are not public, reaching them by
 * name under the ClubGames namespace prefix. The helpers Type, Create, Get, Set and Call wrap
 * reflection. Create lets Activator choose a constructor from its arguments, while Call picks a
 * method overload from the runtime types of its arguments, so Call cannot take a null argument.
 * Server caches session data with empty game lists for a server where nothing answers, and returns
 * the cached BLSessionData for tests whose services must fail their remote calls. One test hosts a
 * WinForms control inside a Form so its grid has rows to select.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BaseUI.Formatters;
using Com.Torsatra.ServiceManager.BaseUI.Property;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Registrators.Initializers;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests
{
    /// <summary>Club games' settings and history objects, as their reports build and save them.</summary>
    public class ClubGamesTests
    {
        /// <summary>
        /// Prefix that Type prepends; names passed to Create are relative to it.
        /// </summary>
        private const string ClubGames = "Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.";

        [Fact]
        public void MyGamesHighlightingReadWithoutAMobileFormatIsSavedWithOneForEachClient()
        {
            // DESKTOP is 1 and MOBILE is 2, so the client type (0, 1) below is the desktop client.
            var types = new BLGameClientAppearanceTypes(new TGameClientAppearanceTypes { DESKTOP = 1, MOBILE = 2 });
            var desktop = new TGameClientTextFormat { clientType = new BLBaseGUID(0, 1).GetGuid(), color = "#FF8000" };
            // The object is read from a transport that has only the desktop format, with the type
            // set telling it both client types.
            var highlighting = Create("Common.GameClientsAppearance.MyGamesHighlighting.BLGameClientMyGamesHighlighting",
                new TGameClientMyGamesHighlighting { formats = new[] { desktop } }, types);

            // Saving yields one format for each client type: the desktop format as it was read and
            // a mobile one added after it.
            var saved = (TGameClientMyGamesHighlighting)Call(highlighting, "CreateTransport");

            Assert.Equal("#FF8000", saved.formats[0].color);
            // The second saved format belongs to the mobile client.
            Assert.Equal(types.MobileClient, new BLBaseGUID(saved.formats[1].clientType));
        }

        [Fact]
        public void CardsShowTheirRankAndColouredSuitSymbol()
        {
            // The true argument is passed to the formatter's constructor.
            var formatter = Create("Poker.Common.PokerCardsFormatter", true);

            // Each card is a rank letter followed by a suit letter; each card becomes its own
            // color tag holding the rank and suit symbol, and cards stay separated by a space.
            Assert.Equal("<color=#E10907>A♥</color> <color=#1E46F2>K♦</color>", Call(formatter, "Format", "Ah Kd"));
        }

        [Fact]
        public void RemovingTheLastRakeRangeOpensThePreviousOneAndAddingAfterTheOnlyOneStartsAgain()
        {
            var structure = Create("Poker.Settings.RakeStructure.BLRakeStructure");
            // AddNew appends a range after the existing one and returns it.
            var added = (BaseRange<int>)Call(structure, "AddNew");

            // Removing the last range leaves the one before it open-ended, with From still 2 and
            // To set to -1.
            Call(structure, "Remove", added);
            var first = Assert.Single(Ranges(structure));
            Assert.Equal(new int?[] { 2, -1 }, new[] { first.From, first.To });

            // After the only range is removed, AddNew starts again from 2.
            Call(structure, "Remove", first);
            Call(structure, "AddNew");
            Assert.Equal(2, Assert.Single(Ranges(structure)).From);
        }

        [Fact]
        public void CopyingATagsDefaultAppearanceCopiesItsColourWithItsWeight()
        {
            var tag = Create("Common.GameClientsAppearance.Tags.View.TagAppearanceViewModel");
            var defaultTag = Create("Common.GameClientsAppearance.Tags.View.TagAppearanceViewModel");
            // Only the default tag gets a colour and weight; the other tag starts with its own
            // values.
            Set(defaultTag, "Color", Color.Red);
            Set(defaultTag, "Weight", "bold");

            Call(tag, "CopyState", defaultTag);

            // CopyState must carry the colour across along with the weight.
            Assert.Equal(new object[] { Color.Red, "bold" }, new[] { Get(tag, "Color"), Get(tag, "Weight") });
        }

        [Fact]
        public void AnArchivedSessionWithAPaidJackpotShowsItsHandCountAfterTheJackpotMark()
        {
            // GetUninitializedObject runs no constructor, so only the field set below holds a
            // value.
            var session = FormatterServices.GetUninitializedObject(Type("Poker.History.PokerGameSessions.PokerGameSessionReport"));
            // JackpotPaid's value is written through its backing field, declared on the report's
            // base type.
            session.GetType().BaseType.GetField("<JackpotPaid>k__BackingField", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(session, true);
            var descriptor = (ObjectPropertiesDescriptor)Create("Poker.History.PokerGameSessions.PokerSessionReportPropertiesDescriptor");
            // Configure is called before any property descriptor is read from the descriptor.
            Call(descriptor, "Configure");
            // The Hands property's value formatter is read through its ValueFormatter property.
            var hands = (IValuePropertyFormatter<object>)Get(descriptor.GetPropertyDescriptor("Hands"), "ValueFormatter");

            // Archived: 12 hands, offered with no link.
            Assert.Equal("<color=black><b>JP</b></color> 12", hands.Format(new NumericLinkValue(12, false), session));
        }

        [Fact]
        public void PlayLimitsThatCannotBeLoadedCannotBeSavedAsAnEmptyList()
        {
            // Only the server is needed here; the cached session data is discarded.
            var server = Server(out _);
            // A single play limits game meta type is registered for this server.
            AllDictionaries.Instance.GetDictionary("DYID_PLAY_LIMITS_GAME_META_TYPE", server).Add(new BLBaseGUID(0, 1), "Poker");
            // Nothing answers at the server's address, so the play limits call fails.
            var editor = (AsyncSaveViewModel)Create("Poker.Settings.PlayLimits.View.ManagePlayLimitViewModel", null,
                Create("Poker.Settings.PlayLimits.PlayLimitService", server));

            ((Task)Call(editor, "Load")).Wait();

            // After the failed load, saving stays disabled, so no empty list can be written back.
            Assert.False(editor.SaveEnabled);
        }

        [Fact]
        public void AnAnteUncheckedBeforeSavingIsNotStored()
        {
            var server = Server(out var sessionData);
            // The same messenger is passed to the ante option, the other option view models and
            // the parameters view model.
            var messenger = new Messenger();
            var ante = Create("Poker.Settings.View.AdditionalOptions.Ante.AnteAdditionalViewModel", messenger);
            // The game service gets an empty game dictionary and the game types taken from the
            // session data that Server cached.
            var games = Create("Poker.Settings.View.Game.GameService", server, Create("Poker.Settings.TableGroups.TableGroupFeatureManagerService", server),
                new Dictionary<string, BLBaseGame>(), sessionData.Constants.PokerGameTypes, sessionData.Constants.ClubGameTypes);
            var parameters = Create("Poker.Settings.View.Game.PokerTableGameParametersViewModel", messenger,
                Create("ChinesePoker.Common.PokerTableGameSpeedViewModel"), Activator.CreateInstance(typeof(BLSessionData).Assembly.GetType("Com.Torsatra.ServiceManager.Reports.Common.Games.BlindPositionGameService", true), server), ante,
                Create("Poker.Settings.View.AdditionalOptions.Restraddle.RestraddleAdditionalViewModel", messenger),
                Create("Poker.Settings.View.AdditionalOptions.RunItTwice.RunItTwiceAdditionalViewModel", messenger,
                    Create("Poker.Settings.View.AdditionalOptions.AdditionalOptionsTooltipBuilder", new Dictionary<BLBaseGUID, string>()), new List<BLBaseGUID>()),
                Create("Poker.Settings.View.AdditionalOptions.Straddle.StraddleAdditionalViewModel", messenger),
                Create("Poker.Settings.View.AdditionalOptions.Flipout.FlipoutViewModel", messenger),
                Create("Poker.Settings.View.AdditionalOptions.AllInOrFold.AllInOrFoldViewModel", messenger),
                Create("Poker.Settings.View.AdditionalOptions.BombPot.BombPotViewModel", messenger), games);
            // The ante is ticked, given 5, then unticked, in that order.
            Set(ante, "OptionChecked", true);
            Set(ante, "Ante", 5m);
            Set(ante, "OptionChecked", false);
            // A table group setting named in English receives what Save writes.
            var saved = Create("Poker.Settings.TableGroups.PokerTableGroupSetting", new Dictionary<LanguageCode, string> { { LanguageCode.English, "Tables" } });

            Call(parameters, "Save", saved);

            // The ante is saved as 0 rather than the 5 entered before unticking.
            Assert.Equal(0m, Get(saved, "Ante"));
        }

        [Fact]
        public void AClanTableOffersNoGamesWhileTheGameTemplatesDoNotLoad()
        {
            var server = new ServerConnect { ServerName = "Clan tables", Url = "http://127.0.0.1:1/clan-tables" };
            var served = ServedSessionData.Load();
            var poker = new BLBaseGUID(0, 1).GetGuid();
            // Empty constant objects are supplied alongside the meta types, because the clan table
            // service runs against this edited session data.
            served.constants.gameMetaTypes = new TGameMetaTypes { poker = 1, chinesePoker = 2, casino = 3, rummy = 4, remote = 5 };
            served.constants.gameTypes = new TGameTypes();
            served.constants.pokerGameTypes = new TPokerGameTypes();
            served.constants.userAccessAreas = new TUserAccessAreas();
            served.constants.userTypes = new TUserTypes();
            served.constants.gameFilterCategory = new TGameGroupCategories();
            served.gameConfig = new TGamesConfig
            {
                gameMetaTypes = new[] { new TGameMetaType { guid = poker, name = "Poker" } },
                games = new TAbstractGame[] { new TPokerGame { guid = new BLBaseGUID(0, 7).GetGuid(), gameMetaType = poker, gameType = poker, wallet = new BLBaseGUID(0, 1).GetGuid(), name = "holdem", caption = "Hold'em" } },
                gameTypes = new[] { new TGameType { guid = poker, caption = "Hold'em" } }, remoteSystemGames = new TRemoteSystemGames[0]
            };
            ServedSessionData.Cache(server, served);
            // Logged in as an admin with no permissions.
            typeof(ServerConnect).GetProperty("Admin").SetValue(server, Activator.CreateInstance(typeof(BLAdminLogin), BindingFlags.Instance | BindingFlags.NonPublic, null,
                new object[] { new TAdminLogin { permissions = new string[0] }, server }, null));
            // The service is built with a clan id (0, 9), a string and the server, by a
            // constructor that may be non-public.
            var service = Activator.CreateInstance(typeof(BizObjectFactoryInitializer).Assembly.GetType("Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Tables.Settings.ClanTableService", true),
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { new BLBaseGUID(0, 9), "main", server }, null);

            // Nothing answers at the server's address, so the game templates call fails.
            var games = (Task)Call(service, "LoadGames");
            // Wait rethrows a faulted task's exception, so reaching the assert means LoadGames
            // completed despite the failed remote call.
            games.Wait();

            // Result is read by reflection because the task's result type is not known here;
            // FirstItem is null when no game is offered.
            Assert.Null(Get(games.GetType().GetProperty("Result").GetValue(games), "FirstItem"));
        }

        [Fact]
        public void APrizeAddedToTwoSelectedPaytableRowsGoesToTheSecondRowToo()
        {
            const string Paytable = "Poker.History.Leaderboards.PaytableTemplates.";
            // The control goes into a Form so that its window and grid can be created.
            var view = (Control)Create(Paytable + "PrizeForRangeControl");
            using (var form = new Form { Controls = { view } })
            {
                // Reading Handle forces the form and its child controls to be created, which the
                // grid needs before rows can be selected.
                Assert.NotEqual(IntPtr.Zero, form.Handle);
                // The presenter runs no constructor; only its records field is set below.
                var presenter = FormatterServices.GetUninitializedObject(Type(Paytable + "PrizeForPlacesPresenter"));
                // The list type is built at runtime because the record type is not public.
                var records = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(Type(Paytable + "PrizeForRangeRecord")));
                // Two records, for place 1 and place 2.
                records.Add(Create(Paytable + "PrizeForRangeRecord", new BLIntRangeFilter(1, 1)));
                records.Add(Create(Paytable + "PrizeForRangeRecord", new BLIntRangeFilter(2, 2)));
                // The records field is declared on the presenter's base type.
                presenter.GetType().BaseType.GetField("records", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(presenter, records);
                Call(view, "SetPresenter", presenter);
                var settings = view.GetType().GetField("bonusSettingsControl", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                var bean = Activator.CreateInstance(typeof(BizObjectFactoryInitializer).Assembly.GetType("Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.BonusSettingsBean", true), true);
                // The bonus settings control is initialised with a fresh bean before the records
                // are shown.
                settings.GetType().GetMethod("Init").Invoke(settings, new[] { bean });
                Call(view, "SetRecords", records);
                var grid = (DataGridView)view.GetType().GetField("gridControl", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                // Both rows are selected, as a user would select two rows.
                grid.Rows[0].Selected = grid.Rows[1].Selected = true;
                // The prize runs no constructor; only its identity matters for the assert.
                var prize = FormatterServices.GetUninitializedObject(typeof(BizObjectFactoryInitializer).Assembly.GetType(
                    "Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PlayerGroup.BLIncludeToGroupBonusSetting", true));

                // The toolbar path: the first row's prizes come from the prize editor, the others get the new prize here.
                view.GetType().GetMethod("BonusSettingAdded").Invoke(view, new[] { prize });

                // The second record must hold exactly this prize instance, and nothing else.
                Assert.Same(prize, Assert.Single((IEnumerable)Get(records[1], "Prizes")));
            }
        }

        /// <summary>
        /// GetType with true throws on a misspelt name instead of returning null.
        /// </summary>
        private static Type Type(string name) => typeof(BizObjectFactoryInitializer).Assembly.GetType(ClubGames + name, true);

        /// <summary>
        /// Public and NonPublic together let Activator match any instance constructor; null entries
        /// in args can match reference-typed parameters.
        /// </summary>
        private static object Create(string type, params object[] args) =>
            Activator.CreateInstance(Type(type), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, args, null);

        /// <summary>
        /// The property is looked up on the runtime type of target.
        /// </summary>
        private static object Get(object target, string property) => target.GetType().GetProperty(property).GetValue(target);

        private static void Set(object target, string property, object value) => target.GetType().GetProperty(property).SetValue(target, value);

        /// <summary>
        /// Overloads are matched by the runtime type of every argument, so each argument must be
        /// non-null.
        /// </summary>
        private static object Call(object target, string method, params object[] args) =>
            target.GetType().GetMethod(method, Array.ConvertAll(args, arg => arg.GetType())).Invoke(target, args);

        /// <summary>The session data the stand-in serves, with no games, cached as a login caches it, for a server where nothing answers.</summary>
        private static IServer Server(out BLSessionData sessionData)
        {
            var server = new ServerConnect { ServerName = "Club games", Url = "http://127.0.0.1:1/club-games" };
            // Session data is loaded fresh and edited before it is cached.
            var served = ServedSessionData.Load();
            // The poker settings read the game types and games, which the stand-in leaves out: here there are no games.
            served.constants.gameMetaTypes = new TGameMetaTypes { poker = 1, chinesePoker = 2, casino = 3, rummy = 4, remote = 5 };
            served.constants.gameTypes = new TGameTypes();
            served.constants.pokerGameTypes = new TPokerGameTypes();
            served.gameConfig = new TGamesConfig
            {
                gameMetaTypes = new TGameMetaType[0], games = new TAbstractGame[0], gameTypes = new TGameType[0], remoteSystemGames = new TRemoteSystemGames[0]
            };
            // Cache returns the BLSessionData built from the edited data, which callers use for
            // the game type constants.
            sessionData = ServedSessionData.Cache(server, served);
            return server;
        }

        /// <summary>
        /// GetRanges is called through Call and cast to a collection of integer ranges.
        /// </summary>
        private static ICollection<BaseRange<int>> Ranges(object structure) => (ICollection<BaseRange<int>>)Call(structure, "GetRanges");
    }
}
