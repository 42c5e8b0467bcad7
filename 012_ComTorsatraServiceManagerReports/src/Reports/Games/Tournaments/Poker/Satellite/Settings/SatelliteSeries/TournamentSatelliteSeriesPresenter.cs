/*
 * Drives the form for creating, cloning or editing a poker satellite series: it loads the series
 * into the form, keeps a list of node items (one per tournament link) and turns form events into
 * changes on the series. The constructor links the bean's load, save, add and edit callbacks to
 * this presenter and subscribes to payout table edit messages. When a tournament node is selected,
 * its details, payout table and ticket-up/ticket-down choices are put into the form. Changing a
 * payout table can load a tickets-by-prize-pool table asynchronously, then clears the up or down
 * links that the new table cannot hold. Save copies the form fields back, checks the series and
 * hands it to the bean.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.TimeZone;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.PayoutTable;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.Mvvm;
using NodaTime;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.SatelliteSeries
{
    internal class TournamentSatelliteSeriesPresenter
    {
        /// <summary>
        /// Value written into the "&lt;font size=...&gt;" tag that wraps each node's first line in
        /// GetNodeDisplayValue.
        /// </summary>
        private const int nodeNameFontSize = 2;

        private readonly TournamentSatelliteSeriesForm form;
        private readonly SatelliteSeriesBean bean;
        private readonly BLConstants constants;

        /// <summary>
        /// Set by Load for Create and by OnLoad for the other operations; before that it is null,
        /// and Update and EnableSave guard against this with null-conditional access.
        /// </summary>
        private BLPokerTournamentSeries tournamentSeries;
        /// <summary>
        /// The same list instance is handed to form.SetNodes in OnLoad; each later add or remove
        /// here is followed by form.UpdateNodes so the tree shows it.
        /// </summary>
        private readonly List<TournamentSeriesLinkNodeItem> nodeItems;

        private readonly PocketWalletCategories pocketWalletCategories;

        /// <summary>
        /// Wires the form and the bean to each other before any loading happens: the form gets this
        /// presenter and the payout tables view model, the bean's load and save notifications go to
        /// the form, and new or edited tournament settings come back here.
        /// </summary>
        public TournamentSatelliteSeriesPresenter(
            IMessenger messenger, 
            TournamentSatelliteSeriesForm form,
            PocketWalletCategories pocketWalletCategories,
            SatelliteSeriesBean bean)
        {
            this.form = form;
            this.pocketWalletCategories = pocketWalletCategories;
            this.bean = bean;
            form.SetPresenter(this);
            form.SetPayoutTableViewModel(bean.PayoutTablesViewModel);
            bean.OnLoad = form.OnLoad;
            bean.OnSave = form.OnSave;
            bean.OnAddTournamentSetting = AddTournamentSeriesLink;
            bean.OnEditTournamentSetting = OnEditTournamentSetting;
            constants = bean.Constants;
            
            nodeItems = new List<TournamentSeriesLinkNodeItem>();
            
            // The presenter is registered as recipient, so payout table edits made elsewhere reach
            // OnPayoutTableEdited.
            messenger.Register<PayoutTableEditedMessage>(this, OnPayoutTableEdited);
        }

        /// <summary>
        /// Runs only for tickets-by-prize-pool tables: it reloads the edited table while payout
        /// table selection is disabled, then applies it to the selected link. Errors are sent to
        /// MessageHelper, since an async void handler has no caller to pass them to.
        /// </summary>
        private async void OnPayoutTableEdited(PayoutTableEditedMessage message)
        {
            if (!message.PayoutTableType.Equals(constants.PayoutStructureTypes.TicketsByPrizePool))
            {
                return;
            }

            try
            {
                if (bean.LoadPayoutTable != null)
                {
                    form.EnablePayoutTableSelection(false);
                    await bean.LoadPayoutTable(message.PayoutTableId);
                    form.EnablePayoutTableSelection(true);
                }
                
                if (SelectedTournamentLink != null)
                {
                    PayoutTableChanged();
                }
            }
            catch (Exception e)
            {
                MessageHelper.ProcessError(e);
            }
        }

        /// <summary>
        /// Finds the node whose CurrentTournamentSetting is the given setting by comparing with ==.
        /// If nothing matches it throws TorsatraException, and SingleOrDefault throws if more than
        /// one node matches.
        /// </summary>
        private TournamentSeriesLinkNodeItem FindNodeItem(
            BLBaseTournamentSetting initialTournamentSetting)
        {
            TournamentSeriesLinkNodeItem node = nodeItems.SingleOrDefault(item => item.CurrentTournamentSetting == initialTournamentSetting);
            if (node == null)
            {
                throw new TorsatraException("Cant find tournament: " + initialTournamentSetting.Name);
            }

            return node;
        }

        /// <summary>
        /// Loads a tickets-by-prize-pool table only when the series does not already hold it as a
        /// fixed table. Any other payout type, or a table it already has, returns at once without
        /// awaiting anything.
        /// </summary>
        private async Task LoadTicketsByPrizePoolPayoutTableIfNeeded(BLBaseGUID payoutTableType, BLBaseGUID payoutTableId)
        {
            if (!payoutTableType.Equals(constants.PayoutStructureTypes.TicketsByPrizePool) ||
                tournamentSeries.ContainsFixedPayoutTable(payoutTableId))
            {
                return;
            }

            if (bean.LoadPayoutTable != null)
            {
                form.EnablePayoutTableSelection(false);
                await bean.LoadPayoutTable(payoutTableId);
                form.EnablePayoutTableSelection(true);
            }
        }

        /// <summary>
        /// Called through bean.OnEditTournamentSetting after a setting is edited. The node is
        /// redrawn and the series gets the new setting in place of the old one. A selected node is
        /// fully refreshed through OnSelectedTournamentChanged. Otherwise its up and down links are
        /// trimmed to fit the new setting's payout table.
        /// </summary>
        private void OnEditTournamentSetting(
            BLBaseTournamentSetting initialTournamentSetting, 
            BLBaseTournamentSetting tournamentSetting)
        {
            TournamentSeriesLinkNodeItem node = FindNodeItem(initialTournamentSetting);

            form.UpdateTournamentNodeItem(node);
            tournamentSeries.ReplaceTournamentSetting(initialTournamentSetting, tournamentSetting);
            
            if (node == SelectedNodeItem)
            {
                OnSelectedTournamentChanged();
                return;
            }
            
            BLBaseGUID payoutTableId = tournamentSetting.PayoutTableId;
            BLBaseGUID payoutTableType = tournamentSetting.PayoutTableType;

            UpdateTournamentLink(node, payoutTableType, payoutTableId);
        }
        
        /// <summary>
        /// Async void wrapper so the synchronous edit callback can load the payout table first and
        /// then trim the link; any failure is reported through MessageHelper.
        /// </summary>
        private async void UpdateTournamentLink(TournamentSeriesLinkNodeItem nodeItem, BLBaseGUID payoutTableType,
            BLBaseGUID payoutTableId)
        {
            try
            {
                await LoadTicketsByPrizePoolPayoutTableIfNeeded(payoutTableType,
                    payoutTableId);
                UpdateTournamentLink(nodeItem, payoutTableType);
            }
            catch (Exception e)
            {
                MessageHelper.ProcessError(e);
            }
        }

        /// <summary>
        /// Keeps the form disabled and saving off until OnLoad has filled the nodes and enabled it.
        /// </summary>
        public void Show()
        {
            form.EnableSave(false);
            form.Enable(false);
            form.Show();
        }

        /// <summary>
        /// Sets up the form for the bean's operation type. Only Create takes the series here and
        /// picks its wallet; Clone and Edit hide the tournament info panel until OnLoad and Update
        /// run. Edit also locks the wallet and hides the enable-series switch. Any other operation
        /// type throws.
        /// </summary>
        public void Load()
        {
            bool hasLiveTournamentFeature = bean.AvailableFeatures.Contains(FeatureKeys.POKER_LIVE_TOURNAMENTS);
            form.ShowLiveTournamentSetting(hasLiveTournamentFeature);
            
            form.AddWallets(pocketWalletCategories.Categories);
            OperationType operationType = bean.OperationType;
            switch (operationType)
            {
                case OperationType.Clone:
                    form.Text = Resources.CREATE_POKER_SATELLITE_SERIES;
                    form.HideTournamentSettingInfo();
                    break;
                case OperationType.Create:
                    tournamentSeries = bean.TournamentSeries;
                    form.Text = Resources.CREATE_POKER_SATELLITE_SERIES;
                    form.PocketWallet = pocketWalletCategories.Get(tournamentSeries.GetPocketType(), tournamentSeries.GetWalletId());
                    break;
                case OperationType.Edit:
                    form.Text = Resources.EDIT_POKER_SATELLITE_SERIES;
                    form.SetWalletReadonly(true);
                    form.HideTournamentSettingInfo();
                    form.SetVisibleEnableSeries(false);
                    break;
                default:
                    throw new TorsatraException("Unsupported operation type: " + operationType);
            }
        }

        /// <summary>
        /// The tournament info panel is shown only when a series exists and has at least one link;
        /// with a null series the null-conditional comparison gives false.
        /// </summary>
        private void Update()
        {
            bool tournamentSettingControlsVisible = tournamentSeries?.Links.Count > 0;
            form.ShowTournamentSettingInfo(tournamentSettingControlsVisible);
            EnableSave();
        }

        /// <summary>
        /// Saving needs a series name that is not blank after trimming. Edit needs nothing more,
        /// while Create and Clone also need at least one link. For example, the name "  " disables
        /// save in every mode.
        /// </summary>
        public void EnableSave()
        {
            bool editOperationType = bean.OperationType == OperationType.Edit;
            
            bool saveAvailable = form.SeriesName.Trim().Length > 0
                && (editOperationType || tournamentSeries?.Links.Count > 0);
            
            form.EnableSave(saveAvailable);
        }

        private static TournamentSeriesLinkNodeItem CreateNodeItem(BLTournamentSeriesLink link)
        {
            TournamentSeriesLinkNodeItem item = new TournamentSeriesLinkNodeItem(link);
            return item;
        }

        /// <summary>
        /// Runs when the bean reports that loading has finished. For operations other than Create
        /// it takes the loaded series, name and wallet. It then builds one node per existing link,
        /// passes the nodes to the form, enables the form and refreshes the panel and save state.
        /// </summary>
        public void OnLoad()
        {
            if (bean.OperationType != OperationType.Create && bean.TournamentSeries != null)
            {
                tournamentSeries = bean.TournamentSeries;
                form.SeriesName = tournamentSeries.Name;
                form.PocketWallet = pocketWalletCategories.Get(tournamentSeries.GetPocketType(), tournamentSeries.GetWalletId());
            }

            if (tournamentSeries != null)
            {
                nodeItems.AddRange(tournamentSeries.Links.Select(CreateNodeItem).ToList());
            }

            form.SetNodes(nodeItems);
            form.Enable(true);
            Update();
        }

        /// <summary>
        /// Tells the bean the wallet changed and allows live tournament settings only for the Cash
        /// pocket. Nodes are redrawn because their cost text includes the wallet.
        /// </summary>
        public void SelectedWalletChanged()
        {
            bean.WalletChanged?.Invoke(form.PocketWallet);
            form.EnableLiveTournamentSetting(form.PocketWallet.Pocket == PocketType.Cash);
            form.UpdateNodes();
        }

        /// <summary>
        /// With no links the wallet can change without asking. If the bean reports the wallet as
        /// unavailable the change is refused. Otherwise only a Yes answer to the currency change
        /// question allows it.
        /// </summary>
        public bool CanChangeTournamentSettingsWallet(
            PocketWallet pocketWallet)
        {
            if (tournamentSeries.Links.Count == 0)
            {
                return true;
            }

            if (!bean.IsWalletAvailable(pocketWallet))
            {
                return false;
            }

            DialogResult result = MessageHelper.ShowQuestionMessage(
                string.Format(Resources.Q_CHANGE_SERIES_CURRENCY, pocketWallet));
            return result == DialogResult.Yes;
        }
        
        /// <summary>
        /// Bean callback for a newly created setting: it is wrapped in a link, added to both the
        /// series and the node list, redrawn, selected, and the info panel and save state are
        /// refreshed.
        /// </summary>
        private void AddTournamentSeriesLink(BLBaseTournamentSetting tournamentSetting)
        {
            BLTournamentSeriesLink link = new BLTournamentSeriesLink(tournamentSetting);
            tournamentSeries.AddTournamentLink(link);
            
            TournamentSeriesLinkNodeItem item = CreateNodeItem(link);
            nodeItems.Add(item);
            form.UpdateNodes();

            SelectedNodeItem = item;
            
            Update();
        }

        /// <summary>
        /// The selection is read from and written to the form's tree; the presenter keeps no copy
        /// of its own.
        /// </summary>
        private TournamentSeriesLinkNodeItem SelectedNodeItem
        {
            get => form.SelectedNodeItem;
            set => form.SelectedNodeItem = value;
        }

        /// <summary>
        /// Null when no node is selected; OnSelectedTournamentChanged checks for that, while most
        /// other callers read it without a check.
        /// </summary>
        private BLTournamentSeriesLink SelectedTournamentLink => SelectedNodeItem?.TournamentSeriesLink;

        /// <summary>
        /// Shows the selected link in the form. Live tournaments have no payout table or ticket
        /// panels, so both are hidden and the view model's selection is cleared. For the rest, the
        /// payout table and time limit are selected, the ticket-up and ticket-down choices are
        /// filled and set, the one-self ticket price is shown in the series currency, and the user
        /// warnings are worked out last.
        /// </summary>
        public void OnSelectedTournamentChanged()
        {
            if (SelectedTournamentLink == null)
            {
                return;
            }

            UpdateTournamentInfo();
            
            BLTournamentSeriesLink link = SelectedTournamentLink;
            BLBaseTournamentSetting tournamentSetting = link.CurrentTournamentSetting;

            if (tournamentSetting.TourneyType == TourneyTypes.Live)
            {
                form.SetPayoutTableVisible(false);
                form.ShowTicketPanels(false, false, false);

                bean.PayoutTablesViewModel.SelectedKey = null;
                return;
            }
            
            form.SetPayoutTableVisible(true);
            
            bean.PayoutTablesViewModel.SelectedKey = tournamentSetting.PayoutTableId;
            bean.PayoutTablesViewModel.SetTimeLimited(tournamentSetting.TimeLimited);

            AddTicketUpItems();
            form.UpTournamentSetting = link.UpTournamentSetting;

            Money oneSelfBuyInPrice = new Money(tournamentSetting.TotalCost, tournamentSeries.GetWalletId(), tournamentSeries.GetPocketType());
            form.SetOneSelfTournament(oneSelfBuyInPrice, bean.FormatProvider);

            AddTicketDownItems();
            form.DownTournamentSetting = link.DownTournamentSetting;
            
            UpdateTournamentUserInfo();
        }

        /// <summary>
        /// Wraps each setting in a description built with the bean's format provider, in the same
        /// order as the input.
        /// </summary>
        private List<SatelliteTournamentDescription> GetDescriptions(IReadOnlyList<BLBaseTournamentSetting> tournamentSettings)
        {
            return tournamentSettings.Select(setting => new SatelliteTournamentDescription(setting, bean.FormatProvider)).ToList();
        }

        private void AddTicketUpItems()
        {
            form.AddTicketUpItems(GetDescriptions(form.GetTicketUpTournamentSettings()));
        }

        private void AddTicketDownItems()
        {
            form.AddTicketDownItems(GetDescriptions(form.GetTicketDownTournamentSettings()));
        }

        /// <summary>
        /// Builds the date range line for periodical schedules only; any other schedule gives an
        /// empty string, which callers treat as "no second line". The start is StartDate plus the
        /// earliest start time. A finish date gives "start–finish zone", otherwise MaxStarts gives
        /// "N starts from start zone", otherwise "from start zone".
        /// </summary>
        private string GetScheduleDates(BLBaseSchedule schedule)
        {
            if (!(schedule is BLBasePeriodicalSchedule periodicalSchedule))
            {
                return string.Empty;
            }
            
            string startDateTime = FormatScheduleDate(periodicalSchedule.StartDate + periodicalSchedule.StartTimes.Min());
            string timeZone = periodicalSchedule.TimeZone.GetShortName();

            if (periodicalSchedule.FinishDate != null)
            {
                string finishDateTime = FormatScheduleDate(periodicalSchedule.FinishDate.Value.LocalDateTime);
                return $"{startDateTime}{'–'}{finishDateTime} {timeZone}";
            }
            
            if (periodicalSchedule.MaxStarts != null)
            {
                return $"{periodicalSchedule.MaxStarts} starts from {startDateTime} {timeZone}";
            }

            return $"from {startDateTime} {timeZone}";
        }
        
        /// <summary>
        /// Formats as "dd.MM.yyyy" followed by the "HH:mm" time wrapped in a "&lt;size=-1&gt;"
        /// markup tag.
        /// </summary>
        private static string FormatScheduleDate(LocalDateTime dateTime) 
        {
            string timeFormatted = $"<size={-1}>{$"{dateTime:HH:mm}"}</size>";
            return $"{dateTime:dd.MM.yyyy} {timeFormatted}";
        }

        /// <summary>
        /// Builds the comma-separated tag line used in the info panel and under each node name.
        /// Tags are added in a fixed order: event (for cash payout tables), game name, guarantee,
        /// rebuy, knockout type, shootout, time limited, deal making, anonymous, boost, freeroll.
        /// </summary>
        private string GetTournamentAdditionalInfo(BLBaseTournamentSetting tournamentSetting)
        {
            ICollection<string> additionalInfo = new List<string>();
            
            BLPayoutStructureTypes structureTypes = constants.PayoutStructureTypes;
            BLBaseGUID payoutTableType = tournamentSetting.PayoutTableType;

            if (structureTypes.CashByPlace.Equals(payoutTableType) ||
                structureTypes.CashProportionalToChips.Equals(payoutTableType))
            {
                additionalInfo.Add(Resources.EVENT);
            }

            // Non-live Chinese poker settings get their fantasy type suffix added to the game
            // name.
            string gameName = bean.Games[tournamentSetting.GameName];
            
            if (tournamentSetting is BLChinesePokerTournamentSetting chinesePokerSetting 
                && tournamentSetting.TourneyType != TourneyTypes.Live)
            {
                string fantasyTypeSuffix = bean.FantasyGameSuffixesDictionary[chinesePokerSetting.FantasyType];
                gameName += " " + fantasyTypeSuffix;
            }
            
            additionalInfo.Add(gameName);

            // A guarantee is shown only when it is non-zero, formatted in the series wallet rather
            // than the setting's own wallet.
            if (tournamentSetting.GuaranteedPrize != decimal.Zero)
            {
                additionalInfo.Add(Resources.GTD + new Money(tournamentSetting.GuaranteedPrize, tournamentSeries.GetWalletId(), tournamentSeries.GetPocketType()).ToString(bean.FormatProvider));
            }

            // Rebuy counts only when prize fee, fee and chips are all non-zero. Addon is checked
            // only inside that case, so an addon without a rebuy adds no tag.
            if (tournamentSetting.RebuyPrizeFee != decimal.Zero
                && tournamentSetting.RebuyFee != decimal.Zero
                && tournamentSetting.RebuyChips != decimal.Zero)
            {
                if (tournamentSetting.AddonPrizeFee != decimal.Zero
                    && tournamentSetting.AddonFee != decimal.Zero
                    && tournamentSetting.AddonChips != decimal.Zero)
                {
                    additionalInfo.Add(Resources.REBUY_PLUS_ADDON);
                }
                else
                {
                    additionalInfo.Add(Resources.REBUY);
                }
            }

            if (!constants.KnockoutType.None.Equals(tournamentSetting.KnockoutType))
            {
                additionalInfo.Add(bean.KnockoutTypesDictionary[tournamentSetting.KnockoutType]);
            }
            
            if (tournamentSetting.Shootout)
            {
                additionalInfo.Add(Resources.SHOOTOUT);
            }
            
            if (tournamentSetting.TimeLimited)
            {
                additionalInfo.Add(Resources.TIME_LIMITED);
            }
            
            if (tournamentSetting.DealMakingSettings.Enabled)
            {
                additionalInfo.Add(Resources.DEAL_MAKING);
            }
            
            if (tournamentSetting.Anonymous)
            {
                additionalInfo.Add(Resources.ANONYMOUS);
            }
            
            if (tournamentSetting is BLPokerTournamentSettings pokerTournamentSetting
                && pokerTournamentSetting.BoostPoker)
            {
                additionalInfo.Add(Resources.BOOST);
            }

            if (tournamentSetting.TotalCost == decimal.Zero)
            {
                additionalInfo.Add(Resources.FREEROLL);
            }

            return string.Join(", ", additionalInfo);
        }

        /// <summary>
        /// Returns the buy-in split in brackets: buy-in + fee, plus the knockout bounty only when
        /// it is set and non-zero. A zero total cost gives the bracketed freeroll text instead.
        /// </summary>
        private string GetBuyInDetails(BLBaseTournamentSetting tournamentSetting)
        {
            if (tournamentSetting.TotalCost == decimal.Zero)
            {
                return "(" + Resources.FREEROLL + ")";
            }
            
            StringBuilder buyInDetails = new StringBuilder();
            buyInDetails.Append('(');
            buyInDetails.Append(new Money(tournamentSetting.BuyIn));
            buyInDetails.Append(" + ");
            buyInDetails.Append(new Money(tournamentSetting.Fee));

            if (tournamentSetting.KnockoutBounty != null)
            {
                if (tournamentSetting.KnockoutBounty != decimal.Zero)
                {
                    buyInDetails.Append(" + ");
                    buyInDetails.Append(new Money(tournamentSetting.KnockoutBounty.Value));
                }
            }

            buyInDetails.Append(')');

            return buyInDetails.ToString();
        }

        /// <summary>
        /// Fills the info panel for the selected link. In Edit mode the edit button reads "Edit" or
        /// "View" depending on IsTournamentEditable, and deletion follows IsTournamentDeletable;
        /// the payout table view model becomes read-only when the setting is not editable.
        /// </summary>
        private void UpdateTournamentInfo()
        {
            BLTournamentSeriesLink tournamentSeriesLink = SelectedTournamentLink;
            BLBaseTournamentSetting tournamentSetting = tournamentSeriesLink.CurrentTournamentSetting;
            
            if (bean.OperationType == OperationType.Edit)
            {
                bool editable = IsTournamentEditable(tournamentSetting);
                
                form.SetEditTournamentSettingText(editable ? "Edit" : "View");
                form.SetDeleteTournamentEnabled(IsTournamentDeletable(tournamentSetting));
                
                form.SetEditTournamentSettingReadonly(editable);
                bean.PayoutTablesViewModel.IsReadOnly = !editable;
            }

            string tournamentSettingInfo = string.Format(Resources.X_INFO, bean.TourneyTypesDictionary[tournamentSetting.TourneyType]);
            form.SetTournamentSettingInfoGroupControl(tournamentSettingInfo);
            form.SetTournamentSettingName(tournamentSetting.Name);
            form.SetAdditionalInfo(GetTournamentAdditionalInfo(tournamentSetting));
            
            // Total cost text is the bare amount followed by the currency, formatted with "c" from
            // a Money built from the setting's own wallet and pocket.
            string totalCostText = new Money(tournamentSetting.TotalCost).ToString() + " " + new Money(tournamentSetting.WalletId, tournamentSetting.PocketType).ToString("c", bean.FormatProvider);
            form.SetTotalCost(totalCostText);
            form.SetBuyInDetails(GetBuyInDetails(tournamentSetting));

            // Sit and go settings and settings without a schedule have no schedule section. For
            // the rest, the "m5" schedule text comes first, and the date range follows on a new
            // line when GetScheduleDates returns one.
            bool periodical = tournamentSetting.TourneyType != TourneyTypes.SitAndGo && tournamentSetting.Schedule != null;
            form.ShowSchedule(periodical);
            if (periodical)
            {
                StringBuilder schedule = new StringBuilder();
                schedule.Append(tournamentSetting.Schedule.ToString("m5", null));
                string scheduleDates = GetScheduleDates(tournamentSetting.Schedule);
                if (!string.IsNullOrEmpty(scheduleDates))
                {
                    schedule.AppendLine();
                    schedule.Append(scheduleDates);
                }
                form.SetSchedule(schedule.ToString());
            }
        }
        
        /// <summary>
        /// Sets one warning line for the selected link. It starts with a payout table note for cash
        /// tables, or an empty line otherwise. Later checks may replace it: a regular recurring
        /// schedule whose finish date has passed shows its warning and stops here. Otherwise the
        /// guarantee is checked against the ticket-up price.
        /// </summary>
        private void UpdateTournamentUserInfo()
        {
            BLTournamentSeriesLink link = SelectedTournamentLink;
            BLBaseTournamentSetting tournamentSetting = link.CurrentTournamentSetting;

            bool tiketUpPanelVisible = link.UpTournamentSetting != null;
            
            BLPayoutStructureTypes structureTypes = constants.PayoutStructureTypes;
            // Reads the structure type from the view model's selected item, not from the setting,
            // so it follows what the form currently shows.
            BLBaseGUID structureType = bean.PayoutTablesViewModel.SelectedItem.StructureType;
            if (structureType.Equals(structureTypes.CashByPlace) ||
                structureType.Equals(structureTypes.CashProportionalToChips))
            {
                form.SetTournamentSettingUserInfo(Resources.PAYOUT_TABLE_ONLY_FOR_ROOT_TOURNAMENT);
            }
            else
            {
                form.SetTournamentSettingUserInfo(string.Empty);
            }
            
            TourneyTypes tourneyType = tournamentSetting.TourneyType;
            BLScheduleTypes scheduleTypes = constants.ScheduleTypes;
            Instant currentInstant = SystemClock.Instance.GetCurrentInstant();

            if (tourneyType == TourneyTypes.Regular &&
                !tournamentSetting.Schedule.Type.Equals(scheduleTypes.Once))
            {
                if (tournamentSetting.Schedule is BLBasePeriodicalSchedule recurringSchedule)
                {
                    if (recurringSchedule.FinishDate != null)
                    {
                        if (recurringSchedule.FinishDate.Value.ToInstant() < currentInstant)
                        {
                            form.SetTournamentSettingUserInfo(
                                Resources.SATELLITE_SCHEDULE_END_DATE_HAS_PASSED);
                            return;
                        }
                    }
                }
            }
            
            // Only when a ticket-up link exists and the table is not tickets-for-surviving.
            // Example: up buy-in 10 + fee 1 = 11, buy-in 2 × 3 minimum players = 6. A guarantee of
            // 8 (6 ≤ 8 < 11) gives the "guaranteed prize lower" warning. A guarantee of 0 (0 < 6 <
            // 11) gives the players warning with ceil(11 / 2) = 6. The two conditions cannot both
            // hold.
            if (tiketUpPanelVisible
                && !structureType.Equals(structureTypes.TicketsForSurviving))
            {
                decimal ticketUpBuyInPrice = link.UpTournamentSetting.BuyIn + link.UpTournamentSetting.Fee;
                decimal buyIn = tournamentSetting.BuyIn * tournamentSetting.MinPlayers;
                decimal guaranteedPrize = tournamentSetting.GuaranteedPrize;
                if (buyIn <= guaranteedPrize && guaranteedPrize < ticketUpBuyInPrice)
                {
                    form.SetTournamentSettingUserInfo(string.Format("{0}\n", Resources.GUARANTEED_PRIZE_IS_LOWER_TICKET_UP));
                }
                if (guaranteedPrize < buyIn && buyIn < ticketUpBuyInPrice)
                {
                    int playersCount = (int) Math.Ceiling(ticketUpBuyInPrice / tournamentSetting.BuyIn);
                    form.SetTournamentSettingUserInfo(
                        string.Format(Resources.SATELLITE_TOURNAMENT_WARNING, playersCount));
                }
            }
        }

        /// <summary>
        /// Builds the markup text for a node. Deleted nodes are struck through. The first line is
        /// "name: cost" in the node font size, followed by the schedule in brackets; the schedule
        /// is greyed when the status is set and is not Opened. The second line holds the grey tag
        /// line from GetTournamentAdditionalInfo.
        /// </summary>
        public string GetNodeDisplayValue(TournamentSeriesLinkNodeItem item)
        {
            BLBaseTournamentSetting tournamentSetting = item.CurrentTournamentSetting;

            StringBuilder displayString = new StringBuilder();

            if (item.IsDeleted)
            {
                displayString.Append("<s>");
            }

            displayString.AppendFormat("<font size={0}>", nodeNameFontSize);
            displayString.Append(tournamentSetting.Name);
            displayString.Append(": ");
            
            string totalCost = new Money(tournamentSetting.TotalCost, tournamentSetting.WalletId, tournamentSetting.PocketType).ToString(bean.FormatProvider);
            
            displayString.Append(totalCost);
            if (tournamentSetting.TourneyType != TourneyTypes.SitAndGo 
                && tournamentSetting.Schedule != null)
            {
                bool isOpenedTournament = 
                    tournamentSetting.Status != null &&
                    tournamentSetting.Status != TourneySettingStatus.Opened;
                
                if (isOpenedTournament)
                {
                    displayString.Append("<font color=#AAAAAA>");
                }
                displayString.Append(" (");
                displayString.Append(tournamentSetting.Schedule);
                displayString.Append(")");
                
                if (isOpenedTournament)
                {
                    displayString.Append("</font>");
                }
            }
            
            displayString.Append("</font>");

            displayString.Append("<br>");
            displayString.Append("<font color=#AAAAAA>");
            displayString.Append(GetTournamentAdditionalInfo(tournamentSetting));
            displayString.Append("</font>");

            if (item.IsDeleted)
            {
                displayString.Append("</s>");
            }

            return displayString.ToString();
        }

        /// <summary>
        /// Tooltip of the form "type: 'name' (schedule)". The date range and the current status
        /// each go on their own line when present. Sit and go settings and settings without a
        /// schedule get no schedule part.
        /// </summary>
        public string GetTournamentLinkTooltip(TournamentSeriesLinkNodeItem link)
        {
            BLBaseTournamentSetting tournamentSetting = link.TournamentSeriesLink.CurrentTournamentSetting;
            StringBuilder tooltip = new StringBuilder();
            tooltip.Append(bean.TourneyTypesDictionary[tournamentSetting.TourneyType]).Append(": ");
            tooltip.Append("'").Append(tournamentSetting.Name).Append("'");
            BLBaseSchedule schedule = tournamentSetting.Schedule;
            if (tournamentSetting.TourneyType != TourneyTypes.SitAndGo
                && schedule != null)
            {
                tooltip.Append(" (").Append(schedule.ToString("m", null)).Append(")");
                string scheduleDates = GetScheduleDates(schedule);
                
                if (!string.IsNullOrEmpty(scheduleDates))
                {
                    tooltip.AppendLine();
                    tooltip.Append(scheduleDates);
                }
            }

            if (tournamentSetting.Status != null)
            {
                tooltip.AppendLine();
                tooltip.AppendFormat(Resources.CURRENT_STATUS_IS_X, bean.TournamentSettingStatusesDictionary[tournamentSetting.Status.Value]);
            }

            return tooltip.ToString();
        }
        
        /// <summary>
        /// Does nothing if the form's choice equals the link's current ticket-up setting. Otherwise
        /// it updates the series and redraws the nodes, saving the selected node first and
        /// restoring it afterwards.
        /// </summary>
        public void SetTicketUpTournamentSetting()
        {
            if (SelectedTournamentLink.UpTournamentSetting == form.UpTournamentSetting)
            {
                return;
            }
            
            tournamentSeries.SetTicketUpTournamentSetting(SelectedTournamentLink, form.UpTournamentSetting);
            
            TournamentSeriesLinkNodeItem tempNodeItem = SelectedNodeItem;
            form.UpdateNodes();
            SelectedNodeItem = tempNodeItem;
        }

        /// <summary>
        /// Passes the form's ticket-down choice to the series, with no check for whether it
        /// changed.
        /// </summary>
        public void SetTicketDownTournamentSetting()
        {
            tournamentSeries.SetDownTournamentSetting(SelectedTournamentLink, form.DownTournamentSetting);
        }
        
        /// <summary>
        /// Order matters. The name and enable flag are copied first. If links need it, the up live
        /// tournament prize pool is changed, and a false result cancels. Verify errors are shown
        /// and cancel. Only then is Save disabled, so the save cannot be started twice, and the
        /// bean saves. OnSave later closes the form or enables Save again.
        /// </summary>
        public void Save()
        {
            tournamentSeries.Name = form.SeriesName;
            tournamentSeries.EnableSeries = form.EnableSeries;

            TournamentSettingChange tournamentSettingChange = new TournamentSettingChange(constants, tournamentSeries.Links);
            if (tournamentSettingChange.HasLinksForChange)
            {
                bool result = tournamentSettingChange.ChangePrizePoolForUpLiveTournament(bean.OperationType);
                if (result == false)
                {
                    return;
                }
            }
            
            ICollection<string> errorMessages = tournamentSeries.Verify();
            if (!CollectionUtils.IsEmpty(errorMessages))
            {
                MessageHelper.ShowErrorMessage(BLHelper.GetStringFromList(errorMessages));
                return;
            }

            form.EnableSave(false);
            bean.Save?.Invoke();
        }

        /// <summary>
        /// Only an explicit No cancels. A link whose setting has no Guid is dropped from the node
        /// list entirely, while one that has a Guid stays but is marked deleted so it draws struck
        /// through.
        /// </summary>
        public void DeleteSelectedTournamentLink()
        {
            DialogResult result = MessageHelper.ShowQuestionMessage(
                "Do you want to delete tournament setting?\n" +
                "This action can not be reversed!");

            if (result == DialogResult.No)
            {
                return;
            }

            tournamentSeries.DeleteTournamentLink(SelectedTournamentLink);
            
            if (SelectedTournamentLink.CurrentTournamentSetting.Guid == null)
            {
                nodeItems.Remove(SelectedNodeItem);
            }
            else
            {
                SelectedNodeItem.IsDeleted = true;
            }

            form.UpdateNodes();
            
            Update();
        }

        /// <summary>
        /// True closes the form after a successful save; otherwise the Save button state is worked
        /// out again so the user can retry.
        /// </summary>
        public void OnSave(bool isLoaded)
        {
            if (isLoaded)
            {
                Close();
                return;
            }
            
            EnableSave();
        }

        public void Close()
        {
            form.Close();
        }

        /// <summary>
        /// The bean callbacks here are optional; when one is not set, the action does nothing.
        /// </summary>
        public void EditTournament()
        {
            bean.EditTournamentSetting?.Invoke(SelectedTournamentLink.CurrentTournamentSetting);
        }
        
        public void CreateSitNGo()
        {
            bean.CreateSitNGoSetting?.Invoke();
        }

        public void CreateLiveTournament()
        {
            bean.CreateLiveTournamentSetting?.Invoke();
        }

        public void CreateTournament()
        {
            bean.CreateRegularTournamentSetting?.Invoke();
        }
        
        /// <summary>
        /// Shows the up, one-self and down ticket panels that the selected payout table allows.
        /// Cash tables show none. Tickets-by-prize-pool shows what the fixed table's rows contain.
        /// Tickets-for-surviving shows only up. Other types throw. Nodes are redrawn when an
        /// existing up link loses its panel.
        /// </summary>
        private void UpdateTicketPanelsVisible()
        {
            BLTournamentSeriesLink link = SelectedTournamentLink;
            
            BLPayoutStructureTypes structureTypes = constants.PayoutStructureTypes;
            BLBaseGUID structureType = bean.PayoutTablesViewModel.SelectedItem.StructureType;
            
            if (structureType.Equals(structureTypes.CashByPlace) ||
                structureType.Equals(structureTypes.CashProportionalToChips))
            {
                form.ShowTicketPanels(false, false, false);
                
                if (link.UpTournamentSetting != null)
                {
                    form.UpdateNodes();
                }
            }
            else if (structureType.Equals(structureTypes.TicketsByPrizePool))
            {
                BLFixedPayoutTable fixedPayoutTable = tournamentSeries.GetFixedPayoutTable(link);
                form.ShowTicketPanels(fixedPayoutTable.ContainsTiketUpRow, fixedPayoutTable.ContainsTiketOneSelf, fixedPayoutTable.ContainsTiketDownRow);
                
                if (!fixedPayoutTable.ContainsTiketUpRow
                    && link.UpTournamentSetting != null)
                {
                    form.UpdateNodes();
                }
            }
            else if (structureType.Equals(structureTypes.TicketsForSurviving))
            {
                form.ShowTicketPanels(true, false, false);
            }
            else
            {
                throw new TorsatraException("Unsupported payout table type: " + structureType);
            }
        }

        /// <summary>
        /// Applies the payout table chosen in the view model to the selected setting; live settings
        /// are left as they are. The node and the warnings are refreshed right away, and the link
        /// is trimmed after any async table load.
        /// </summary>
        public void PayoutTableChanged()
        {
            BLBaseTournamentSetting tournamentSetting = SelectedTournamentLink.CurrentTournamentSetting;

            if (TourneyTypes.Live == tournamentSetting.TourneyType)
            {
                return;
            }
            
            PayoutTableItemViewModel viewModel = bean.PayoutTablesViewModel.SelectedItem;
            BLBaseGUID structureType = viewModel.StructureType;
            BLBaseGUID key = viewModel.Key;
            
            tournamentSetting.SetPayoutTable(structureType, key);

            form.RefreshFocusedNode();
            UpdateTournamentUserInfo();

            UpdateSelectedTournamentLink(structureType, key);
        }

        /// <summary>
        /// Loads a tickets-by-prize-pool table if needed, then trims the selected link and sets
        /// panel visibility. Errors are reported, because this is async void.
        /// </summary>
        private async void UpdateSelectedTournamentLink(BLBaseGUID payoutTableType, BLBaseGUID payoutTableId)
        {
            try
            {
                await LoadTicketsByPrizePoolPayoutTableIfNeeded(payoutTableType, payoutTableId);
                UpdateTournamentLink(SelectedNodeItem, payoutTableType);
                UpdateTicketPanelsVisible();
            }
            catch (Exception e)
            {
                MessageHelper.ProcessError(e);
            }
        }

        /// <summary>
        /// Cash-by-place and cash-proportional-to-chips are the two payout types treated here as
        /// float tables.
        /// </summary>
        private bool IsFloatPayoutTable(BLBaseGUID structureType)
        {
            BLPayoutStructureTypes structureTypes = constants.PayoutStructureTypes;
            return structureType.Equals(structureTypes.CashByPlace) ||
                   structureType.Equals(structureTypes.CashProportionalToChips);
        }

        /// <summary>
        /// Clears links the payout type cannot hold. Float tables drop both up and down.
        /// Tickets-by-prize-pool drops each side whose row is missing from the fixed table.
        /// Tickets-for-surviving drops only down. Unknown types throw. Nodes are redrawn
        /// afterwards.
        /// </summary>
        private void UpdateTournamentLink(TournamentSeriesLinkNodeItem link, BLBaseGUID payoutTableType)
        {
            BLPayoutStructureTypes structureTypes = constants.PayoutStructureTypes;
            
            if (IsFloatPayoutTable(payoutTableType))
            {
                if (link.UpTournamentSetting != null)
                {
                    link.UpTournamentSetting = null;
                }

                link.DownTournamentSetting = null;
            }
            else if (payoutTableType.Equals(structureTypes.TicketsByPrizePool))
            {
                BLFixedPayoutTable fixedPayoutTable = tournamentSeries.GetFixedPayoutTable(link.TournamentSeriesLink);
                if (!fixedPayoutTable.ContainsTiketUpRow
                    && link.UpTournamentSetting != null)
                {
                    link.UpTournamentSetting = null;
                }
                
                if (!fixedPayoutTable.ContainsTiketDownRow
                    && link.DownTournamentSetting != null)
                {
                    link.DownTournamentSetting = null;
                }
            }
            else if (payoutTableType.Equals(structureTypes.TicketsForSurviving))
            {
                link.DownTournamentSetting = null;
            }
            else
            {
                throw new TorsatraException("Unsupported payout table type: " + payoutTableType);
            }
            
            form.UpdateNodes();
        }
        
        public void SetUpTournament(TournamentSeriesLinkNodeItem link)
        {
            form.UpTournamentSetting = link.TournamentSeriesLink.UpTournamentSetting;
        }

        /// <summary>
        /// Editable when the status is unset, Virgin or Closed; any other status makes the setting
        /// view-only.
        /// </summary>
        public static bool IsTournamentEditable(BLBaseTournamentSetting tournamentSetting)
        {
            TourneySettingStatus? status = tournamentSetting.Status;
            return !(status != null
                     && status != TourneySettingStatus.Virgin
                     && status != TourneySettingStatus.Closed);
        }

        /// <summary>
        /// A setting without a Guid can always be deleted. One with a Guid can be deleted only
        /// while its status is unset or Virgin.
        /// </summary>
        private static bool IsTournamentDeletable(BLBaseTournamentSetting tournamentSetting)
        {
            TourneySettingStatus? status = tournamentSetting.Status;
            if (tournamentSetting.Guid != null)
            {
                return !(status != null && status != TourneySettingStatus.Virgin);
            }

            return true;
        }
    }
}
