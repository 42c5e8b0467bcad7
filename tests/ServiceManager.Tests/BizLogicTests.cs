/*
 * Exercises business-logic value types and report objects: date, decimal and integer ranges, GUID
 * parsing, filter serialization round trips, GUID-to-enum conversion, and several report classes
 * that are not public. Those classes are found by full name in the assembly that holds
 * BizObjectFactoryInitializer. They are built through the Reports helper and driven by reflection
 * on property and method names. Tests that touch dictionaries first cache session data for their
 * own ServerConnect, and some point BaseDictionarySelector at AllDictionaries.Instance. Entries
 * they then add under that server are the ones the object under test reads back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DateRange;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Registrators.Initializers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests
{
    /// <summary>
    /// No instance fields are shared between facts; the only shared state is reached through static
    /// members such as AllDictionaries.Instance and ServedSessionData.Cache.
    /// </summary>
    public class BizLogicTests
    {
        [Fact]
        public void RangesKeepTheirBoundsRules()
        {
            // A date range holds whole days, and a whole month steps to the whole next month.
            var dates = new BLDateRange();
            // Both bounds carry a time of day and neither is midnight, yet the range is detected
            // as a calendar month, so SetRange treats the bounds as whole days before classifying
            // them.
            dates.SetRange(new DateTime(2021, 2, 1, 14, 30, 0), new DateTime(2021, 2, 28, 9, 0, 0));
            Assert.Equal(PeriodType.Calendar, dates.Period);
            Assert.Equal(CalendarPeriodType.Months, dates.CalendarPeriod);
            // NextPeriod steps by the detected calendar period, so the month after the original
            // one is selected, starting at its midnight.
            dates.NextPeriod();
            Assert.Equal(new DateTime(2021, 3, 1), dates.From);
            // The upper bound is inclusive to the millisecond: one millisecond before the first
            // instant of the following month, not that month's midnight.
            Assert.Equal(new DateTime(2021, 4, 1).AddMilliseconds(-1), dates.To);
            // A start later than the end is rejected with ArgumentException rather than being
            // swapped.
            Assert.Throws<ArgumentException>(() => dates.SetRange(new DateTime(2021, 3, 2), new DateTime(2021, 3, 1)));
            // Today's whole day is the rolling Today range.
            DateTime today = TimeZoneManager.Instance.GetLocalToday();
            // The same day for both bounds, when it matches the local today from TimeZoneManager,
            // is classified as the rolling Today type rather than a calendar one.
            dates.SetRange(today, today);
            Assert.Equal(RollingPeriodType.Today, dates.RollingPeriod);

            // Money bounds keep two decimals: the range truncates, the pair rounds away from zero.
            Assert.Equal(1.23m, new BLDecimalRange { From = 1.239m }.From);
            // Here 2.345 becomes 2.35 because the third decimal, 5, pushes the second up, while
            // the range above turns 1.239 into 1.23 by dropping the 9.
            Assert.Equal(2.35m, new BLDecimalPair { From = 2.345m }.From);

            // An en dash separator parses to the same range as a hyphen, so both spellings compare
            // equal.
            Assert.Equal(BLIntRange.Parse("3–5"), BLIntRange.Parse("3-5"));
            // Three parts do not form a range, and Parse answers with null instead of throwing.
            Assert.Null(BLIntRange.Parse("1-2-3"));

            // A GUID's short form parses back, also with a low part under 0x100.
            Assert.True(BLBaseGUID.TryParse("3-5", out BLBaseGUID guid));
            // The number before the dash and the one after it map to the constructor's first and
            // second arguments, in that order.
            Assert.Equal(new BLBaseGUID(3, 5), guid);
        }

        [Fact]
        public void SavedFilterComesBackWithItsPaging()
        {
            // FirstRecord is stored as 21; the transport below carries 20, a shift of one made on
            // the way out.
            var filter = new PagedFilter { Name = "big wins", FirstRecord = 21, MaxCountRecord = 50 };

            // The stream is read back directly, and null is passed for the server because this
            // filter is built without one.
            MemoryStream saved = BLBaseFilter.SerializeFilter(filter);
            var loaded = (PagedFilter)BLBaseFilter.DeserializeFilter(saved, null);

            Assert.Equal("big wins", loaded.Name);
            // IsInvalidVersion staying false shows that the version SerializeFilter writes is
            // accepted by DeserializeFilter.
            Assert.False(loaded.IsInvalidVersion);
            // GetTransport fills a fresh TBaseFilter through InitFilter, shown in PagedFilter
            // below.
            var transport = (TBaseFilter)loaded.GetTransport();
            // 21 goes out as 20, one less than the stored FirstRecord.
            Assert.Equal(20, transport.firstRecord);
            // MaxCountRecord passes through unchanged.
            Assert.Equal(50, transport.maxCountRecord);
        }

        [Fact]
        public void ASavedDateFilterOfAPagedListComesBack()
        {
            // The data import batches list keeps this filter in the report tree like the others.
            var type = typeof(BizObjectFactoryInitializer).Assembly
                .GetType("Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.BLDateWithPagingFilter", true);
            // The filter's non-public constructor takes a server; the same server is handed to
            // DeserializeFilter so the loaded copy is rebuilt against it.
            var server = new ServerConnect { ServerName = "Main", Url = "http://127.0.0.1:9001" };
            // Instance with NonPublic lets Activator reach a constructor that is not public,
            // passing the server as its only argument.
            var filter = (BLBaseFilter)Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { server }, null);
            filter.Name = "June imports";

            var loaded = BLBaseFilter.DeserializeFilter(BLBaseFilter.SerializeFilter(filter), server);

            // IsType checks the exact runtime type, so a loaded object of a base filter class
            // would fail here.
            Assert.IsType(type, loaded);
            Assert.Equal("June imports", loaded.Name);
        }

        [Fact]
        public void ASavedPrepaidCardFilterKeepsItsSeriesNumber()
        {
            var type = typeof(BizObjectFactoryInitializer).Assembly.GetType(
                "Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList.BLPrepaidCardFilter", true);
            var server = new ServerConnect { ServerName = "Cards", Url = "http://127.0.0.1/cards" };
            // Session data without games is cached for this server before the dictionary is filled
            // and before the filter is constructed, in that order.
            ServedSessionData.CacheWithoutGames(server);
            // The prepaid card status dictionary for this server gets one entry before the filter
            // is built.
            AllDictionaries.Instance.GetDictionary("DYID_PREPAID_CARD_STATUS", server).Add(new BLBaseGUID(0, 1), "Active");
            var filter = (BLBaseFilter)Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { server }, null);
            // SeriesNumber is set by reflection because the declaring type is not public.
            type.GetProperty("SeriesNumber").SetValue(filter, "A7");

            var loaded = BLBaseFilter.DeserializeFilter(BLBaseFilter.SerializeFilter(filter), server);

            // PropertyInfo.GetValue throws if the loaded object is not of the filter's type, so
            // this also checks the type survived the round trip.
            Assert.Equal("A7", type.GetProperty("SeriesNumber").GetValue(loaded));
        }

        [Fact]
        public void EnumConverterRoundTripsAndRejectsUnknownIds()
        {
            // PeriodConverter, declared below, maps only Custom and Calendar.
            var converter = new PeriodConverter();

            // Calendar goes to its GUID and back to itself.
            Assert.Equal(PeriodType.Calendar, converter.CreateEnum(converter.CreateId(PeriodType.Calendar)));
            // A GUID absent from the map throws ArgumentOutOfRangeException instead of returning a
            // default enum value.
            Assert.Throws<ArgumentOutOfRangeException>(() => converter.CreateEnum(new BLBaseGUID(9, 9)));
            // A null array yields an empty list, not null and not an exception.
            Assert.Empty(converter.CreateEnumList((TGuid[])null));
        }

        [Fact]
        public void ADepositBonusRuleWithoutBonusesComparesEqualToItsEditorCopy()
        {
            // The deposit bonus editor works on copies of the loaded rules, and Reset compares them.
            var rule = Activator.CreateInstance(typeof(BizObjectFactoryInitializer).Assembly.GetType(
                "Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusRates.BLDepositBonusSettingsEditable", true), true);

            // The rule is created through its non-public parameterless constructor, so it has no
            // bonuses; Assert.Equal relies on the type's Equals to match the Clone result.
            Assert.Equal(rule, rule.GetType().GetMethod("Clone").Invoke(rule, null));
        }

        [Fact]
        public void ADepositMailWithNamedTemplatesButNoDefaultOneLoads()
        {
            var type = typeof(BizObjectFactoryInitializer).Assembly.GetType(
                "Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PaymentSystemSettings.BLPaymentSystemTemplatesInfo", true);
            // The GUID value only identifies the single named template.
            var named = new[] { new TNamedEmailTemplate { guid = new TGuid { value = "0000000000000000000000000000002a" }, name = "Welcome" } };

            // Constructor arguments are positional: null first and third, the named templates
            // second, a string last; no default template is supplied.
            var info = Activator.CreateInstance(type, null, named, null, "Player deposit approved");

            // AllTemplates holds exactly the one named template even though no default template
            // was given.
            Assert.Single((IDictionary<BLBaseGUID, string>)type.GetProperty("AllTemplates").GetValue(info));
        }

        [Fact]
        public void APromotionScheduleReadWithoutPeriodsSavesThePeriodsAddedToIt()
        {
            // The transport has no activity periods set, yet ActivityPeriods must still return a
            // collection that Add can be called on.
            var schedule = Reports("Global.Promotions.Promotions.Schedule.BLPromotionSchedule", new TPromotionSchedule());
            var periods = schedule.GetType().GetProperty("ActivityPeriods").GetValue(schedule);
            // Add is looked up on whatever collection type ActivityPeriods returns, and a
            // default-constructed period is added to it.
            periods.GetType().GetMethod("Add").Invoke(periods, new[] { Reports("Global.Promotions.Promotions.Schedule.BLPromotionActivityPeriod") });

            // CreateTransport must write out the period added after loading, so the collection
            // filled here is the one that gets saved.
            var saved = (TPromotionSchedule)schedule.GetType().GetMethod("CreateTransport").Invoke(schedule, null);

            Assert.Single(saved.activityPeriods);
        }

        [Fact]
        public void LockingABonusCountsAsAChangeOfItsSettings()
        {
            var unlocked = Reports("Global.Promotions.Common.BLPromoBonusLockSettings");
            var locked = Reports("Global.Promotions.Common.BLPromoBonusLockSettings");
            // The two objects are built the same way, so Locked is the only property that differs
            // between them.
            locked.GetType().GetProperty("Locked").SetValue(locked, true);

            // Equals takes Locked into account, so flipping it alone makes the settings unequal.
            Assert.NotEqual(unlocked, locked);
        }

        [Fact]
        public void AMessageLinkKeepsTheNameTheServerGaveIt()
        {
            // Link type ids 1 to 5 build the type set; only WebLink is used below.
            var types = new BLMessageInternalLinkTypes(new TMessageInternalLinkTypes
            {
                WEB_LINK = 1, GAME_LINK = 2, TABLE_SETTINGS_LINK = 3, TOURNAMENT_LINK = 4, TOURNAMENT_SETTINGS_LINK = 5
            });
            var converter = typeof(BizObjectFactoryInitializer).Assembly
                .GetType("Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks.Transport.InternalLinkTransportConverter", true);
            // Read builds a web link from a transport carrying the given name, choosing the Create
            // overload by its two parameter types.
            object Read(string name) => converter.GetMethod("Create", new[] { typeof(TInternalLink), typeof(BLMessageInternalLinkTypes) })
                .Invoke(null, new object[] { new TInternalLink { internalLinkType = types.WebLink.GetGuid(), url = "https://example.org/spring", name = name }, types });
            // Save turns the link back into a transport through ConvertToTransport.
            TInternalLink Save(object link) => (TInternalLink)converter.GetMethod("ConvertToTransport").Invoke(null, new[] { link, types });

            // A name supplied in the transport survives the round trip unchanged.
            Assert.Equal("Spring offer", Save(Read("Spring offer")).name);
            // With no name in the transport, saving falls back to the string internalLink.
            Assert.Equal("internalLink", Save(Read(null)).name);
        }

        [Fact]
        public void PromoCodeLimitsLoadedWithAnOldPlayersFilterSaveIt()
        {
            // The GUID value only serves as the single allowed entry to look for after saving.
            var sexType = new TGuid { value = "0000000000000000000000000000002a" };
            // The third constructor argument is null; only the old-players filter is filled in the
            // transport.
            var limits = Reports("Global.Cashier.Settings.PromotionalCodes.BLPromoCodeLimits",
                new TPromoCodeLimits { oldPlayersFilter = new TPromoCodeLimitsOldPlayersFilter { allowedSexTypes = new[] { sexType } } }, null);

            var saved = (TPromoCodeLimits)limits.GetType().GetMethod("CreateTransport").Invoke(limits, null);

            // Both sides are compared through GetBaseGUID, so the check does not depend on how
            // TGuid compares itself.
            Assert.Equal(sexType.GetBaseGUID(), saved.oldPlayersFilter.allowedSexTypes[0].GetBaseGUID());
        }

        [Fact]
        public void AGameRoomIsSavedWithTheSettingsItUses()
        {
            var server = new ServerConnect { ServerName = "Rooms", Url = "http://127.0.0.1/rooms" };
            // Session data is loaded and edited before caching; the casino meta type id 3 and the
            // GUID built from (0, 3) are used together for the meta type, game and game type.
            var served = ServedSessionData.Load();
            var casino = new BLBaseGUID(0, 3).GetGuid();
            served.constants.gameMetaTypes = new TGameMetaTypes { poker = 1, chinesePoker = 2, casino = 3, rummy = 4, remote = 5 };
            // Bots are given user type 5.
            served.constants.userTypes = new TUserTypes { bot = 5 };
            // A single casino game named roulette lets the room's gameName be matched against the
            // game configuration.
            served.gameConfig = new TGamesConfig
            {
                gameMetaTypes = new[] { new TGameMetaType { guid = casino, name = "Casino" } },
                games = new TAbstractGame[] { new TCasinoGame { guid = new BLBaseGUID(0, 7).GetGuid(), gameMetaType = casino, gameType = casino, name = "roulette", caption = "Roulette" } },
                gameTypes = new[] { new TGameType { guid = casino, caption = "Roulette" } }, remoteSystemGames = new TRemoteSystemGames[0]
            };
            // The edited session data is cached before the room is built from its transport.
            ServedSessionData.Cache(server, served);
            // Selectors read dictionaries through this accessor, so it is pointed at the shared
            // instance the test fills.
            BaseDictionarySelector.SetDictionaryAccessor(AllDictionaries.Instance);
            // Entry (0, 2) is the game reference type that the room's transport carries.
            AllDictionaries.Instance.GetDictionary("DYID_USED_GAME_PARAMETERS", server).Add(new BLBaseGUID(0, 2), "Room's own");
            var room = (ITransportable<TGameRoom>)Reports("Games.Casino.Settings.Rooms.BLGameRoom",
                new TGameRoom { name = "Red", gameName = "roulette", creator = new TGamer { nickname = "anna" }, gameReferenceType = new BLBaseGUID(0, 2).GetGuid() }, server);

            // The null-conditional turns a missing reference type into a failed comparison instead
            // of a NullReferenceException.
            Assert.Equal(new BLBaseGUID(0, 2).GetGuid().value, room.CreateTransport().gameReferenceType?.value);
        }

        [Fact]
        public void ANewRuleOfAnAreaTheFilterLeavesOutIsNotAddedToTheRulesList()
        {
            var server = new ServerConnect { ServerName = "Rules", Url = "http://127.0.0.1/rules" };
            // The loaded session data is cached without changes.
            ServedSessionData.Cache(server, ServedSessionData.Load());
            BaseDictionarySelector.SetDictionaryAccessor(AllDictionaries.Instance);
            var areas = AllDictionaries.Instance.GetDictionary("DYID_USER_ACCESS_AREA", server);
            areas.Add(new BLBaseGUID(0, 1), "Tables");
            areas.Add(new BLBaseGUID(0, 2), "Tournaments");
            // The filter shows the table rules only.
            var shown = new ListSelector("DYID_USER_ACCESS_AREA", server);
            // Only area (0, 1), Tables, is selected.
            shown.SelectItems(new BLBaseGUID(0, 1));
            var filter = Reports("Users.Player.Settings.Access.BLPlayerAccessRulesFilter");
            filter.GetType().GetProperty("AccessAreas").SetValue(filter, shown);
            // The list's load filter is the one that restricts areas.
            var list = new BLAccessRulesList { FilterLoad = (BLBaseFilter)filter };
            // The list receives the server as its context object before the new rule is checked.
            list.SetContextIdObject(server);
            // The new rule belongs to area (0, 2), which the filter leaves out.
            var rule = Reports("Users.Common.Rules.BLAccessRules", new TUserAccessRule
            {
                guid = new BLBaseGUID(0, 7).GetGuid(), name = "Night tournaments", accessArea = new BLBaseGUID(0, 2).GetGuid()
            }, server);

            // IsSuitableNewObject is non-public and is called with the rule and a null second
            // argument; it must answer false for a rule outside the selected areas.
            Assert.False((bool)typeof(BLAccessRulesList).GetMethod("IsSuitableNewObject", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(list, new[] { rule, null }));
        }

        [Fact]
        public void PlayerRevenuePaymentsAskOnlyForThePlayersOfTheirContext()
        {
            var filter = (BLBaseFilter)Reports("Users.Player.Referring.RevenuePayments.BLPlayerRevenuePaymentFilter");
            // The filter's Ids hold a single player id, (0, 42).
            filter.GetType().GetProperty("Ids").SetValue(filter, new BLGUIDList(new BLBaseGUID(0, 42)));

            var transport = (TPlayerRevenuePaymentFilter)filter.GetTransport();

            // The transport's id list must hold exactly that one id, converted back to BLBaseGUID
            // for the comparison.
            Assert.Equal(new BLBaseGUID(0, 42), new BLBaseGUID(Assert.Single(transport.idList)));
        }

        [Fact]
        public void NewsIsPublishedWithoutArchivingOnceThePastArchiveDateIsUnticked()
        {
            // The dialog view model is built around a news repository that has its own server.
            var dialog = (BaseValidateViewModel)Reports("Global.Tools.News.NewsMessages.PublishNewsQuestionViewModel",
                Reports("Global.Tools.News.NewsRepository", new ServerConnect { ServerName = "News", Url = "http://127.0.0.1/news" }));
            // Init receives the ids of the messages to publish, a null, and a zero time offset.
            dialog.GetType().GetMethod("Init").Invoke(dialog, new object[] { new[] { new BLBaseGUID(0, 1) }, null, TimeSpan.Zero });
            dialog.GetType().GetProperty("IsArchiveChecked").SetValue(dialog, true);
            // While archiving is ticked, an archive date one day in the past would fail
            // validation.
            dialog.GetType().GetProperty("ArchiveDate").SetValue(dialog, DateTime.UtcNow.AddDays(-1));

            // Unticking archiving must make the past date irrelevant to Validate.
            dialog.GetType().GetProperty("IsArchiveChecked").SetValue(dialog, false);

            Assert.True(dialog.Validate());
        }

        /// <summary>
        /// Resolves a type relative to the Reports.Reports namespace and lets Activator pick a
        /// public or non-public constructor from the runtime types of args; GetType with true
        /// throws on a misspelt name instead of returning null.
        /// </summary>
        private static object Reports(string type, params object[] args) =>
            Activator.CreateInstance(typeof(BizObjectFactoryInitializer).Assembly.GetType("Com.Torsatra.ServiceManager.Reports.Reports." + type, true),
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, args, null);

        /// <summary>
        /// Serializable together with the private SerializationInfo constructor lets
        /// deserialization rebuild the filter; Paging marks it as a filter that carries paging
        /// values.
        /// </summary>
        [Serializable]
        [Paging]
        private sealed class PagedFilter : BLBaseFilter
        {
            public PagedFilter()
            {
            }

            private PagedFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
            {
            }

            /// <summary>
            /// InitFilter fills the base transport's fields from this filter, including the paging
            /// values checked in SavedFilterComesBackWithItsPaging.
            /// </summary>
            public override object GetTransport() => InitFilter(new TBaseFilter());
        }

        /// <summary>
        /// A two-entry map; any other PeriodType or GUID falls outside it.
        /// </summary>
        private sealed class PeriodConverter : GuidEnumConverter<PeriodType>
        {
            public PeriodConverter() : base(new Dictionary<PeriodType, BLBaseGUID>
            {
                { PeriodType.Custom, new BLBaseGUID(0, 1) },
                { PeriodType.Calendar, new BLBaseGUID(0, 2) }
            })
            {
            }
        }
    }
}
