/*
 * Drives a rummy hand-history window by filling a shared RummyHandHistoryBean through staged
 * asynchronous server calls. A constructor seeds the bean with the table, game session and
 * selected hand, and Show opens the form on that bean. Call then fetches a page of hand names,
 * while ViewFoundHands skips that step and uses the hands it is given. The winners for those hands
 * are merged into the same dictionary before OnHandsLoad is raised. The bean's SelectHand and
 * LoadHands delegates point back at this object, and the details of a selected hand are fetched
 * once per id and then served from a per-instance cache.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using BizLogic;
    using Common;
    using Com.Torsatra.ServiceManager.Reports.Common.SummableValue;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using CommManagers;
    using Helpers;
    using Properties;
    using TablesHistory;
    using Utils;

    /// <summary>
    /// Every constructor chains into the IServer-only constructor, so the bean and its delegates
    /// always exist before the other fields are set.
    /// </summary>
    internal class DetailedHandHistoryForRummyActionLogic
    {
        protected readonly RummyHandHistoryBean bean;
        protected readonly IServer server;
        /// <summary>
        /// Not readonly because ViewFoundHands replaces it with the table of the found hands.
        /// </summary>
        protected BLBaseGUID tableId;
        protected readonly BLBaseGUID gameSessionId;
        /// <summary>
        /// Stays unset until LoadHandsCompleted or ViewFoundHands fills it, and LoadWinners reads
        /// its keys, so winners can only be requested after one of those.
        /// </summary>
        protected IDictionary<BLBaseGUID, BLHandName> hands;
        /// <summary>
        /// Used both to compute the first record of a page and to derive the page count from the
        /// server's total.
        /// </summary>
        protected const Int32 RECORDS_COUNT_PER_PAGE = 100;

        /// <summary>
        /// Keyed by the hand id that was requested, and it is not cleared during the instance's
        /// life.
        /// </summary>
        private readonly IDictionary<BLBaseGUID, BLRummyHandDetails> handDetailsesStorage =
            new Dictionary<BLBaseGUID, BLRummyHandDetails>();

        /// <summary>
        /// The game session id is left at its default here, so the hands filter is limited by table
        /// only.
        /// </summary>
        public DetailedHandHistoryForRummyActionLogic(BLRummyHand hand, IServer server) : this(server)
        {
            tableId = new BLBaseGUID(hand.TableId);
            bean.SelectedHandId = new BLBaseGUID(hand.Guid);
            bean.TableName = hand.Name;
        }

        public DetailedHandHistoryForRummyActionLogic(BLPlayerRummyTable rummyTable)
            : this(rummyTable.Server)
        {
            tableId = new BLBaseGUID(rummyTable.TableId);
            gameSessionId = new BLBaseGUID(rummyTable.Guid);
            bean.TableName = rummyTable.Name;
        }

        protected DetailedHandHistoryForRummyActionLogic(BLBaseGUID tableId, String tableName, IServer server) : this(server)
        {
            this.tableId = tableId;
            bean.TableName = tableName;
        }

        public DetailedHandHistoryForRummyActionLogic(IServer server)
        {
            this.server = server;
            // The bean's SelectHand and LoadHands delegates call back into this instance, which is
            // how the form triggers selection and paging.
            bean = new RummyHandHistoryBean
                       {
                           SelectHand = SelectHand,
                           LoadHands = LoadHands,
                           Pager = new Pager(RECORDS_COUNT_PER_PAGE)
                       };
        }

        public DetailedHandHistoryForRummyActionLogic(BLPlayerRummyHand selectedHand, IReadOnlyList<BLPlayerRummyHand> hands)
            : this(selectedHand.GameSessionId, selectedHand, hands, selectedHand.Server)
        {   
        }

        private DetailedHandHistoryForRummyActionLogic(BLBaseGUID gameSessionId,
            BLPlayerRummyHand selectedHand, IReadOnlyList<BLPlayerRummyHand> hands, IServer server)
            : this(selectedHand, hands, server)
        {
            this.gameSessionId = gameSessionId;
        }

        /// <summary>
        /// Each hand is copied into bean.Hands keyed by its Guid, and a repeated Guid makes Add
        /// throw. If no hand matches the selected id, SelectedHand is left unset.
        /// </summary>
        private DetailedHandHistoryForRummyActionLogic(BLPlayerRummyHand selectedHand,
            IReadOnlyList<BLPlayerRummyHand> hands, IServer server)
            : this(selectedHand.TableId, selectedHand.Name, server)
        {
            bean.Hands = new Dictionary<BLBaseGUID, BLPlayerRummyHand>();
            var selectedHandId = new BLBaseGUID(selectedHand.Guid);

            foreach (BLPlayerRummyHand handLooper in hands)
            {
                var newHand = new BLPlayerRummyHand(handLooper);
                bean.Hands.Add(newHand.Guid, newHand);
                if(handLooper.Guid.Equals(selectedHandId))
                {
                    bean.SelectedHand = newHand;
                }
            }

            bean.HandsLoadedFromReport = true;
        }

        public void ViewFoundHands(ICollection<BLHandName> hands, Int64 handNumber)
        {
            // First throws on an empty collection, so at least one hand is required.
            tableId = hands.First().TableId;
            // ToDictionary throws if two hands share an id.
            this.hands = hands.ToDictionary(hand => hand.Id);
            bean.TableName = hands.First().TableName;
            // If no hand has the requested number, the selection stays null.
            bean.SelectedHandId = hands.FirstOrDefault(hand => hand.Number == handNumber)?.Id;
            Show();
            // Winners are requested directly for the given hands, and LoadHands is not called.
            LoadWinners();
        }

        public void Call()
        {
            Show();
            LoadHands();
        }

        private void Show()
        {
            BLSessionData sessionData = SessionDataCache.Instance[server];
            bean.FormatProvider = sessionData.ServerFormatProvider;
            bean.SummableValueFormatProvider = new SummableValueFormatProvider(sessionData.ServerFormatProvider);
            bean.CaptchaResults = sessionData.Constants.CaptchaResults;
            bean.MoneyComparer = new MoneyComparer(sessionData);
            // Each Show restarts paging at page 1.
            bean.PageNumber = 1;

            var detailedHistoryForm = new DetailedHandHistoryForRummyForm(bean);
            detailedHistoryForm.Show();
        }

        protected virtual void LoadHands()
        {
            Int32 pageNumber = bean.PageNumber;

            // FirstRecord is 1-based. For example, page 3 gives 100 * (3 - 1) + 1 = 201, which
            // requests records 201 to 300.
            var getFilter = new BLRummyHandFilter(server)
                            {
                                GameSessionId = gameSessionId,
                                TableId = tableId,
                                FirstRecord = (RECORDS_COUNT_PER_PAGE * (pageNumber - 1)) + 1,
                                MaxCountRecord = RECORDS_COUNT_PER_PAGE
                            };

            SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_RUMMY_HANDS_HISTORY,
                                            server, new Object[] { getFilter }, typeof(BLHandName), LoadHandsCompleted);
        }

        protected void LoadHandsCompleted(Object sender, AsyncCallEventArgs eventArgs)
        {
            if (eventArgs.IsLoaded && eventArgs.Objects != null && eventArgs.Objects.Count > 0)
            {
                // The cast to Double avoids integer division. For example, 250 total records gives
                // Ceiling(2.5) = 3 pages.
                bean.PagesCount = (Int32)Math.Ceiling(eventArgs.TotalRecords / (Double)RECORDS_COUNT_PER_PAGE);

                // Replaces the previous page's hands, so winners and OnHandsLoad only see the
                // current page.
                hands = new Dictionary<BLBaseGUID, BLHandName>();

                foreach (BLHandName hand in eventArgs.Objects)
                {
                    hands.Add(hand.Id, hand);
                }

                // An existing selection is kept, and otherwise the first entry returned by
                // GetFirstElement is selected.
                if (bean.SelectedHandId == null)
                {
                    bean.SelectedHandId = hands.GetFirstElement().Key;
                }

                LoadWinners();
            }
            else
            {
                // On failure or an empty page, no winners are requested and OnHandsLoad receives
                // null instead of hands.
                if (bean.OnHandsLoad != null)
                {
                    bean.OnHandsLoad(eventArgs.IsLoaded, null);
                }
            }
        }

        protected virtual void LoadWinners()
        {
            // The request covers every hand id on the current page for the current table.
            var arguments = new BLRummyHandWinnersArgs(tableId, hands.Keys);

            SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_RUMMY_HANDS_HISTORY_AND_WINNERS,
                server, new Object[] { arguments.CreateTransport() }, typeof(BLHandName), LoadHandsHistoryAndWinnersCompleted);
        }

        protected void LoadHandsHistoryAndWinnersCompleted(Object sender, AsyncCallEventArgs eventArgs)
        {
            if (eventArgs.IsLoaded && eventArgs.Objects != null && eventArgs.Objects.Count > 0)
            {
                foreach (BLHandName handLooper in eventArgs.Objects)
                {
                    BLBaseGUID handId = handLooper.Id;
                    // Winners returned for ids outside the current page are ignored.
                    if (hands.ContainsKey(handId))
                    {
                        hands[handId].Winners = handLooper.Winners;
                    }
                }
            }

            // This is raised even when the winners call fails, and in that case the hands are
            // passed on without the new winners.
            if (bean.OnHandsLoad != null)
            {
                bean.OnHandsLoad(eventArgs.IsLoaded, hands.Values);
            }
        }
        private void SelectHand()
        {
            BLBaseGUID selectedHandId = bean.SelectedHandId;
            // A cached hand is returned without a server call. A null id is not looked up and goes
            // straight to LoadHandDetailes.
            if (selectedHandId != null && handDetailsesStorage.ContainsKey(selectedHandId))
            {
                if (bean.OnLoadDetailedHandsHistory != null)
                {
                    bean.OnLoadDetailedHandsHistory(true, handDetailsesStorage[selectedHandId]);
                }
            }
            else
            {
                LoadHandDetailes(selectedHandId);
            }
        }

        private void LoadHandDetailes(BLBaseGUID handId)
        {
            SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_RUMMY_HANDS_HISTORY_DETAILS, server,
                                            new Object[] { tableId, handId }, typeof(BLRummyHandDetails),
                                            (sender, eventArgs) => LoadHandDetailsCompelted(sender, eventArgs, handId));
        }

        private void LoadHandDetailsCompelted(Object sender, AsyncCallEventArgs eventArgs, BLBaseGUID handId)
        {
            BLRummyHandDetails hand = null;

            if (eventArgs.IsLoaded)
            {
                if (eventArgs.Objects == null || eventArgs.Objects.Count == 0)
                {
                    // A successful call with no data shows an error, and the callback below still
                    // runs with a null hand.
                    MessageHelper.ShowErrorMessage(Resources.ERR_LOAD_DETAILED_HAND_HISTORY);
                }
                else
                {
                    hand = eventArgs.Objects.GetFirstElement<BLRummyHandDetails>();
                    // The completed details are stored under the id they were requested for. An id
                    // that is already stored keeps its first value.
                    if (!handDetailsesStorage.ContainsKey(handId))
                    {
                        handDetailsesStorage.Add(handId, hand);
                    }
                }
            }

            // This is raised on success and on failure, and the hand is null whenever nothing was
            // loaded.
            if (bean.OnLoadDetailedHandsHistory != null)
            {
                bean.OnLoadDetailedHandsHistory(eventArgs.IsLoaded, hand);
            }
        }
    }
}
