using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BaseUI.Formatters;
using Com.Torsatra.ServiceManager.BaseUI.Property;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Registrators.Initializers;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests
{
    /// <summary>Club games' settings and history objects, as their reports build and save them.</summary>
    public class ClubGamesTests
    {
        private const string ClubGames = "Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.";

        [Fact]
        public void MyGamesHighlightingReadWithoutAMobileFormatIsSavedWithOneForEachClient()
        {
            var types = new BLGameClientAppearanceTypes(new TGameClientAppearanceTypes { DESKTOP = 1, MOBILE = 2 });
            var desktop = new TGameClientTextFormat { clientType = new BLBaseGUID(0, 1).GetGuid(), color = "#FF8000" };
            var highlighting = Create("Common.GameClientsAppearance.MyGamesHighlighting.BLGameClientMyGamesHighlighting",
                new TGameClientMyGamesHighlighting { formats = new[] { desktop } }, types);

            var saved = (TGameClientMyGamesHighlighting)Call(highlighting, "CreateTransport");

            Assert.Equal("#FF8000", saved.formats[0].color);
            Assert.Equal(types.MobileClient, new BLBaseGUID(saved.formats[1].clientType));
        }

        [Fact]
        public void CardsShowTheirRankAndColouredSuitSymbol()
        {
            var formatter = Create("Poker.Common.PokerCardsFormatter", true);

            Assert.Equal("<color=#E10907>A♥</color> <color=#1E46F2>K♦</color>", Call(formatter, "Format", "Ah Kd"));
        }

        [Fact]
        public void RemovingTheLastRakeRangeOpensThePreviousOneAndAddingAfterTheOnlyOneStartsAgain()
        {
            var structure = Create("Poker.Settings.RakeStructure.BLRakeStructure");
            var added = (BaseRange<int>)Call(structure, "AddNew");

            Call(structure, "Remove", added);
            var first = Assert.Single(Ranges(structure));
            Assert.Equal(new int?[] { 2, -1 }, new[] { first.From, first.To });

            Call(structure, "Remove", first);
            Call(structure, "AddNew");
            Assert.Equal(2, Assert.Single(Ranges(structure)).From);
        }

        [Fact]
        public void CopyingATagsDefaultAppearanceCopiesItsColourWithItsWeight()
        {
            var tag = Create("Common.GameClientsAppearance.Tags.View.TagAppearanceViewModel");
            var defaultTag = Create("Common.GameClientsAppearance.Tags.View.TagAppearanceViewModel");
            Set(defaultTag, "Color", Color.Red);
            Set(defaultTag, "Weight", "bold");

            Call(tag, "CopyState", defaultTag);

            Assert.Equal(new object[] { Color.Red, "bold" }, new[] { Get(tag, "Color"), Get(tag, "Weight") });
        }

        [Fact]
        public void AnArchivedSessionWithAPaidJackpotShowsItsHandCountAfterTheJackpotMark()
        {
            var session = FormatterServices.GetUninitializedObject(Type("Poker.History.PokerGameSessions.PokerGameSessionReport"));
            session.GetType().BaseType.GetField("<JackpotPaid>k__BackingField", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(session, true);
            var descriptor = (ObjectPropertiesDescriptor)Create("Poker.History.PokerGameSessions.PokerSessionReportPropertiesDescriptor");
            Call(descriptor, "Configure");
            var hands = (IValuePropertyFormatter<object>)Get(descriptor.GetPropertyDescriptor("Hands"), "ValueFormatter");

            // Archived: 12 hands, offered with no link.
            Assert.Equal("<color=black><b>JP</b></color> 12", hands.Format(new NumericLinkValue(12, false), session));
        }

        private static Type Type(string name) => typeof(BizObjectFactoryInitializer).Assembly.GetType(ClubGames + name, true);

        private static object Create(string type, params object[] args) =>
            Activator.CreateInstance(Type(type), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, args, null);

        private static object Get(object target, string property) => target.GetType().GetProperty(property).GetValue(target);

        private static void Set(object target, string property, object value) => target.GetType().GetProperty(property).SetValue(target, value);

        private static object Call(object target, string method, params object[] args) =>
            target.GetType().GetMethod(method, Array.ConvertAll(args, arg => arg.GetType())).Invoke(target, args);

        private static ICollection<BaseRange<int>> Ranges(object structure) => (ICollection<BaseRange<int>>)Call(structure, "GetRanges");
    }
}
