using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests
{
    /// <summary>The tournament settings' payout tables and deal making, changed the way their editors change them.</summary>
    public class TournamentSettingsTests
    {
        /// <summary>
        /// GetType is called with throwOnError true, so a misspelt name fails the test at once
        /// instead of yielding null.
        /// </summary>
        private const string Tournaments = "Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.";

        [Fact]
        public void EditingTheParticipantsRangesKeepsTheRangesChainedAndOnePercentPerPlaceInEveryColumn()
        {
            // The default table: columns for 2 to 4 and 5 or more players, rows for places 1 and 2.
            var table = Create("Common.PayoutTable.BLFloatPayoutTable", Server());
            var columns = (List<BaseRange<int>>)Get(table, "PlayersCountIndices");

            // Inserting at column 0 with 3 gives From values 2, 4 and 5: the first range still
            // starts at 2 and the next now starts at 4.
            Call(table, "InsertColumn", 0, 3);
            Assert.Equal(new int?[] { 2, 4, 5 }, columns.Select(column => column.From));
            // Adding a column and then removing the last one brings the count back to three.
            Call(table, "AddColumn", 0);
            Call(table, "RemoveColumn", columns.Count - 1);

            Assert.Equal(3, columns.Count);
            // Every entry of PercentRows must still hold two Percents after the column edits.
            Assert.All(((IEnumerable)Get(table, "PercentRows")).Cast<object>(), column => Assert.Equal(2, ((IList)Get(column, "Percents")).Count));
        }

        [Fact]
        public void ANewWindfallPayoutTableWithANamePassesItsChecks()
        {
            // Each of its prize pools pays 100 percent to the first place.
            var table = Create("Common.PayoutTable.Windfall.BLWindfallPayoutTable", Server());
            table.GetType().GetProperty("Name").SetValue(table, "Windfall");

            // Verify returns the problems it finds, so an empty result means the table passes.
            Assert.Empty((IEnumerable)Call(table, "Verify"));
        }

        [Fact]
        public void DealMakingSettingsSaveBackTheCustomAndLeftToFirstPlaceDealsTheyWereLoadedWith()
        {
            var loaded = new TDealMakingSettings { custom = true, leftTo1stPlace = true, icm = true };

            // CreateTransport writes the settings back out. icm is also set on the loaded
            // transport, but only custom and leftTo1stPlace are checked.
            var saved = (TDealMakingSettings)Call(Create("Poker.Settings.Common.BLDealMakingSettings", loaded), "CreateTransport");

            Assert.True(saved.custom && saved.leftTo1stPlace);
        }

        [Fact]
        public void LoweringTheTimeLimitedLevelsBelowTheLateRegistrationLevelShowsTheDurationError()
        {
            var messenger = new DevExpress.Mvvm.Messenger();
            // The same messenger is kept so that this view model receives the message sent below.
            var lateRegistration = (UIComponents.WPF.BaseValidateViewModel)Create("Common.Tournament.Settings.View.General.LateRegistration.LateRegistrationViewModel", messenger);
            // Late registration until level 5 (the Level type shows the counter).
            Set(lateRegistration, "OptionChecked", true);
            Set(lateRegistration, "LateRegistrationCounterVisible", true);
            Set(lateRegistration, "LateRegistrationCounter", 5);
            Assert.False(lateRegistration.HasErrors);

            // Passing 3 as the level count puts the time-limited levels below the
            // late-registration level of 5, which turns HasErrors on.
            messenger.Send(Create("Common.Tournament.Settings.View.General.TimeLimited.TimeLimitedLevelsChangedMessage", 3, true));

            Assert.True(lateRegistration.HasErrors);
        }

        [Fact]
        public void ATimeLimitedTicketsForSurvivingTournamentWithoutTheHouseOptionSendsItsPrizePoolToTheTargetTournament()
        {
            // A setting saved with the house option ticked (PrizePoolUsage House, the zero value).
            var setting = FormatterServices.GetUninitializedObject(
                typeof(BLSessionData).Assembly.GetType(Tournaments + "ChinesePoker.Settings.Common.BLChinesePokerTournamentSetting", true));
            // Built without its text dialog service, a WPF type that Mono cannot load (so reflection cannot pass null for it).
            var ctor = typeof(BLSessionData).Assembly.GetType(Tournaments + "Common.Tournament.Settings.View.General.TimeLimited.TimeLimitedViewModel", true).GetConstructors()[0];
            // Expression.Default supplies the second argument without the test naming its type.
            var timeLimited = Expression.Lambda<Func<object>>(Expression.New(ctor, Expression.Constant(new DevExpress.Mvvm.Messenger(), typeof(DevExpress.Mvvm.IMessenger)),
                Expression.Default(ctor.GetParameters()[1].ParameterType))).Compile()();
            Call(timeLimited, "SetTournamentSetting", setting);
            Set(timeLimited, "BuyinsMovedToHouseVisible", true);
            Set(timeLimited, "OptionChecked", true);

            // Save writes the view model's options back into the tournament setting.
            Call(timeLimited, "Save");

            // The uninitialized setting held the zero value, House, until Save replaced it.
            Assert.Equal("TargetTournament", Get(setting, "PrizePoolUsage").ToString());
        }

        /// <summary>A server with the session data the stand-in serves, cached as a login caches it.</summary>
        private static IServer Server()
        {
            var server = new ServerConnect { ServerName = "Tournaments", Url = "http://127.0.0.1/tournaments" };
            // No login is made: Cache puts the loaded data into the session data cache under this
            // server object.
            var served = ServedSessionData.Load();
            ServedSessionData.Cache(server, served);
            return server;
        }

        private static object Create(string type, params object[] args) =>
            Activator.CreateInstance(typeof(BLSessionData).Assembly.GetType(Tournaments + type, true),
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, args, null);

        private static object Get(object target, string property) => target.GetType().GetProperty(property).GetValue(target);

        private static void Set(object target, string property, object value) => target.GetType().GetProperty(property).SetValue(target, value);

        /// <summary>
        /// Invoke returns null for a void method, so Call's result only matters for methods such as
        /// Verify and CreateTransport.
        /// </summary>
        private static object Call(object target, string method, params object[] args) => target.GetType().GetMethod(method).Invoke(target, args);
    }
}
