/*
 * Tests of report data built over a small Player object, with a session, a navigation that records
 * explorer calls and a timeline config that reads start dates from a map. The timeline test loads
 * the data twice and expects StartDate to follow the second load's earliest item, converted by
 * TimeZoneManager to local time. The link test checks which Nickname values count as link fields
 * on BaseReportData, then checks that OpenLink reaches the navigation's OpenExplorer with the rows
 * and the field name. Each test first installs the properties-extractor factory, found by
 * reflection, before it builds any report data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Base;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Timeline;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests
{
    /// <summary>
    /// The report grid's data as ReportGridView's link cells use it. The view, its selectors and
    /// converters derive from WPF classes, and the grid's view model holds ColumnViewModels (a WPF
    /// ResourceDictionary field), none of which Mono can load; BaseReportData holds no WPF type.
    /// </summary>
    public class ReportGridTests
    {
        /// <summary>
        /// A one-column report object. Nickname is its only ordered property, carries the
        /// link-button attribute and gives the caption. The common top and bottom lists are empty.
        /// </summary>
        public class Player : BLBase, IReportObject
        {
            public Player()
            {
            }

            /// <summary>
            /// Binds the player to a server. Both tests pass the same ServerConnect they also give
            /// the report data.
            /// </summary>
            public Player(IServer server) : base(server)
            {
            }

            [DisplayText("Nickname")]
            [ShowLinkButton]
            public string Nickname { get; set; }

            public string[] GetCommonTopProperties() => new string[0];

            public string[] GetOrderProperties() => new[] { nameof(Nickname) };

            public string[] GetCommonBottomProperties() => new string[0];

            public string GetCaption() => Nickname;
        }

        /// <summary>
        /// Session with no format provider and no money comparer, and with copy and export enabled.
        /// </summary>
        private class Session : ISessionEnvironment
        {
            public IFormatProvider FormatProvider => null;

            public IComparer<ISummableValueKey> MoneyComparer => null;

            public bool EnableCopyAndExportData => true;

            public bool FacesAdminLoggedIn => false;
        }

        /// <summary>
        /// Only OpenExplorer does anything: it records the object list and the property name, so
        /// the link test can see where OpenLink went.
        /// </summary>
        private class Navigation : INavigationService
        {
            public readonly List<(IReadOnlyList<BLBase>, string)> Explorers = new List<(IReadOnlyList<BLBase>, string)>();

            public bool IsRootObject(ILinkValue value) => false;

            public void CallDefaultAction(IReadOnlyList<BLBase> objects)
            {
            }

            public void OpenObjects(IReadOnlyList<BLBase> objects)
            {
            }

            public void OpenExplorer(IReadOnlyList<BLBase> objects, PropertyDescriptor pdc) => Explorers.Add((objects, pdc.Name));

            public void OpenLink(IReadOnlyList<BLBase> objects, string linkKey)
            {
            }
        }

        /// <summary>
        /// Timeline config whose items take their dates from Starts. UpdateTimelineItem indexes the
        /// dictionary directly, so a player with no entry throws KeyNotFoundException.
        /// </summary>
        private class Timeline : ITimelineDataConfig
        {
            public readonly Dictionary<BLBase, DateTime> Starts = new Dictionary<BLBase, DateTime>();

            public string CategoryCaption => "Player";

            public string PrevCaption => "<";

            public string NextCaption => ">";

            public IReadOnlyList<TimelineLabel> Labels => new TimelineLabel[0];

            public string LinkName => null;

            public void UpdateTimelineGroup(TimelineGroup timelineGroup, BLBase obj)
            {
            }

            /// <summary>
            /// Start and End are set to the same instant, so each item is a point at its player's
            /// date.
            /// </summary>
            public void UpdateTimelineItem(TimelineItem timelineItem, BLBase obj) => timelineItem.Start = timelineItem.End = Starts[obj];
        }

        [Fact]
        public void AReloadedTimelineStartsAtItsNewEarliestItem()
        {
            // The factory type is looked up by name in the assembly that holds MainManager. If the
            // name does not match, GetType returns null and CreateInstance throws.
            ReflectionManager.SetObjectsPropertiesExtractorFactory((IObjectsPropertiesExtractorFactory)Activator.CreateInstance(
                typeof(MainManager).Assembly.GetType("Com.Torsatra.ServiceManager.ReportsBase.ObjectsPropertiesExtractorFactory")));
            var server = new ServerConnect { ServerName = "Main", Url = "http://127.0.0.1:9001" };
            var timeline = new Timeline();
            var data = new TimelineReportData(timeline, typeof(Player), new[] { server }, new Navigation(), new Session());
            var january = new Player(server);
            var march = new Player(server);
            // Both dates are set before either AddObjects call, because items are updated from
            // this map.
            timeline.Starts[january] = new DateTime(2024, 1, 1);
            timeline.Starts[march] = new DateTime(2024, 3, 1);

            data.AddObjects(new BLBase[] { january });
            // The report is loaded again (TimelineReportViewModel.AddData) and January is gone.
            data.AddObjects(new BLBase[] { march });

            // Trace: the first load holds January 1 and the second holds only March 1. The
            // expected start is March 1 through TimeZoneManager's local conversion, not January 1
            // kept from the first load.
            Assert.Equal(TimeZoneManager.Instance.GetLocal(new DateTime(2024, 3, 1)), data.StartDate);
        }

        [Fact]
        public void ALinkCellOfTheReportOpensTheSelectedObjectInTheExplorer()
        {
            // As MainManager.CompleteInit sets it.
            ReflectionManager.SetObjectsPropertiesExtractorFactory((IObjectsPropertiesExtractorFactory)Activator.CreateInstance(
                typeof(MainManager).Assembly.GetType("Com.Torsatra.ServiceManager.ReportsBase.ObjectsPropertiesExtractorFactory")));
            var server = new ServerConnect { ServerName = "Main", Url = "http://127.0.0.1:9001" };
            var navigation = new Navigation();
            // As ReportGridContext creates it for the grid's view model.
            var reportData = new BaseReportData(typeof(Player), new[] { server }, navigation, new Session());
            var alice = new Player(server) { Nickname = "alice" };
            // PropertyDescriptors is indexed by property name.
            var nickname = reportData.PropertyDescriptors[nameof(Player.Nickname)];

            // CellTemplateSelector gives the cell its hyperlink only while it has a text to show.
            Assert.True(reportData.IsLinkField(nickname, alice.Nickname));
            // An empty nickname is not a link, so a cell with no text shows no hyperlink.
            Assert.False(reportData.IsLinkField(nickname, ""));

            // The hyperlink's command (HyperLinkClickCommand) opens the field for the selected rows.
            Assert.True(reportData.IsLinkField(nameof(Player.Nickname), alice));
            // OpenLink takes the field name and the selected rows.
            reportData.OpenLink(nameof(Player.Nickname), new BLBase[] { alice });

            // Assert.Single also fails if the explorer was opened more than once.
            var (objects, field) = Assert.Single(navigation.Explorers);
            Assert.Equal(new BLBase[] { alice }, objects);
            Assert.Equal(nameof(Player.Nickname), field);
        }
    }
}
