/*
 * Turns a promotion details table into rows for display. PromotionDetailsTableViewModel switches
 * on the table's runtime type and wraps each record in the matching row view model. It records the
 * kind it built in PayoutDetailsTableType, so the view can choose a layout. A random-bonus row may
 * carry its own details table and then builds another PromotionDetailsTableViewModel for it, so
 * tables can nest. Ticket and game-bonus rows just copy a status string and a count.
 */
using System;
using System.Collections.ObjectModel;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.CaptionData;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.CaptionData;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Details.View
{
    internal class PromotionDetailsTableViewModel : BaseViewModel
    {
        public PromotionDetailsTableViewModel(IPromotionDetailsTable promotionDetailsTable, IFormatProvider formatProvider)
        {
            // Details is created before any check, so it is never null: a null table leaves it
            // empty and leaves PayoutDetailsTableType at its default value.
            Details = new ObservableCollection<BaseViewModel>();
            if (promotionDetailsTable != null)
            {
                // A table of any other type makes the constructor throw
                // ArgumentOutOfRangeException.
                switch (promotionDetailsTable)
                {
                    case RandomBonusesDetailsTable randomBonusesDetailsTable:
                    {
                        foreach (RandomBonusDetailsRecord randomBonusDetailsRecord in randomBonusesDetailsTable.Records)
                            Details.Add(new RandomBonusesDetailsTableViewModel(randomBonusDetailsRecord, formatProvider));
                        // Every row added by one branch is of a single kind, and this value names
                        // that kind.
                        PayoutDetailsTableType = PayoutDetailsTableType.Random;
                        break;
                    }
                    case TicketBonusesDetailsTable ticketBonusesDetailsTable:
                    {
                        foreach (TicketBonusDetailsRecord ticketBonusDetailsRecord in ticketBonusesDetailsTable.Records)
                            Details.Add(new TicketBonusDetailsViewModel(ticketBonusDetailsRecord));
                        PayoutDetailsTableType = PayoutDetailsTableType.Ticket;
                        break;
                    }
                    case GameBonusesDetailsTable gameBonusesDetailsTable:
                    {
                        foreach (GameBonusesDetailsRecord gameBonusesDetailsRecord in gameBonusesDetailsTable.GameBonusesDetailsRecords)
                            Details.Add(new GameBonusesDetailsTableViewModel(gameBonusesDetailsRecord));
                        PayoutDetailsTableType = PayoutDetailsTableType.GameBonus;
                        break;
                    }
                    default:
                        throw new ArgumentOutOfRangeException(nameof(promotionDetailsTable));
                }
            }
        }
        
        public PayoutDetailsTableType PayoutDetailsTableType { get; }
        /// <summary>
        /// Typed as BaseViewModel so that one property can hold whichever row kind the switch
        /// produced.
        /// </summary>
        public ObservableCollection<BaseViewModel> Details { get; }
    }
    
    internal class RandomBonusesDetailsTableViewModel : BaseViewModel
    {
        public RandomBonusesDetailsTableViewModel(RandomBonusDetailsRecord randomBonusDetailsRecord, IFormatProvider formatProvider)
        {
            FormatProvider = formatProvider;
            // A record with a prize shows the formatted reward, and one without shows its Status
            // text instead.
            Prize = randomBonusDetailsRecord.Prize != null
                ? Com.Torsatra.ServiceManager.Reports.Reports.Common.BonusReward.BonusRewardFormatter.Format(randomBonusDetailsRecord.Prize, true)
                : randomBonusDetailsRecord.Status;
            Usages = randomBonusDetailsRecord.Usages;
            Probability = randomBonusDetailsRecord.Probability;
            ActualProbability = randomBonusDetailsRecord.ActualProbability;
            Diff = randomBonusDetailsRecord.Diff;
            Sum = randomBonusDetailsRecord.Sum;
            
            if (randomBonusDetailsRecord.Details != null)
                PromotionDetailsTableViewModel = new PromotionDetailsTableViewModel(randomBonusDetailsRecord.Details, formatProvider);
        }

        /// <summary>
        /// The same provider the parent table received, which is also passed on to any nested
        /// table.
        /// </summary>
        public IFormatProvider FormatProvider { get; }

        public string Prize { get; }
        
        public int Usages { get; }
        
        public Com.Torsatra.ServiceManager.Reports.Common.Money Sum { get; }
        
        /// <summary>
        /// Nullable, so a record may supply no value for any of these three.
        /// </summary>
        public decimal? Probability { get; }
        public decimal? ActualProbability { get; }
        public decimal? Diff { get; }
        
        public PromotionDetailsTableViewModel PromotionDetailsTableViewModel { get; }
    }
    
    public class TicketBonusDetailsViewModel : BaseViewModel
    {
        public TicketBonusDetailsViewModel(TicketBonusDetailsRecord ticketBonusDetailsRecord)
        {
            TicketStatus = ticketBonusDetailsRecord.TicketStatus;
            Count = ticketBonusDetailsRecord.Count;
        }
        
        public int Count { get; }
        public string TicketStatus { get; }
    }

    internal class GameBonusesDetailsTableViewModel : BaseViewModel
    {
        public GameBonusesDetailsTableViewModel(GameBonusesDetailsRecord ticketBonusDetailsRecord)
        {
            GameBonusStatus = ticketBonusDetailsRecord.GameBonusStatus;
            Count = ticketBonusDetailsRecord.Count;
        }
        
        public int Count { get; }
        public string GameBonusStatus { get; }
    }
}
