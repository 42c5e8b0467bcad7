/*
 * Turns a list of overall-expense view models into a WPF FlowDocument for one-way display. Convert
 * checks the bound value, asks Format for each item's inlines and joins them into a single
 * Paragraph, with a LineBreak between items. Format picks a method for each kind by runtime type.
 * Most of these produce one plain Run of text, while the money and ticket kinds start with a bold
 * Run built by FormatMoney.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using System.Windows.Documents;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.CaptionData;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.CaptionData;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Details.OverallExpense.View
{
    public class OverallExpensesFormatConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Anything that is not an IReadOnlyList of these view models, null included, yields
            // null. An ObservableCollection of them passes, because it implements IReadOnlyList.
            if (!(value is IReadOnlyList<OverallExpenseViewModel> collectionViewModel))
                return null;

            // An empty list also yields null rather than an empty document.
            if (!collectionViewModel.Any())
                return null;

            Paragraph paragraph = new Paragraph();

            // index starts at 1, so the check below skips the break after the last item: with 3
            // items, breaks follow items 1 and 2 only.
            int index = 1;
            foreach (OverallExpenseViewModel serviceModel in collectionViewModel)
            {
                // Format builds new Inline objects on every call, which matters because a WPF
                // inline can belong to only one parent collection at a time.
                foreach (Inline inline in Format(serviceModel))
                    paragraph.Inlines.Add(inline);

                if (index < collectionViewModel.Count)
                    paragraph.Inlines.Add(new LineBreak());

                ++index;
            }
            
            return new FlowDocument(paragraph);
        }

        private static IReadOnlyList<Inline> Format(OverallExpenseViewModel overallExpenseViewModel)
        {
            // Cases are tried in order and the first matching type wins. A view model of a kind
            // not listed here throws ArgumentOutOfRangeException, so a new kind needs a case here
            // as well as in OverallExpensesListViewModel.
            switch (overallExpenseViewModel)
            {
                case ExcludeFromGroupOverallExpenseViewModel offlinePrizeOverallExpenseViewModel:
                    return FormatExcludeFromGroupOverallExpense(offlinePrizeOverallExpenseViewModel);
                case IncludeToGroupRowOverallExpenseViewModel includeToGroupRowOverallExpenseViewModel:
                    return FormatIncludeToGroupRowOverallExpense(includeToGroupRowOverallExpenseViewModel);
                case MoneyOverallExpenseViewModel moneyOverallExpense:
                    return FormatMoneyOverallExpense(moneyOverallExpense);
                case OfflinePrizeOverallExpenseViewModel offlinePrizeOverallExpenseViewModel:
                    return FormatOfflinePrizeOverallExpense(offlinePrizeOverallExpenseViewModel);
                case RandomPrizeOverallExpenseViewModel randomPrizeOverallExpenseViewModel:
                    return FormatRandomPrizeOverallExpense(randomPrizeOverallExpenseViewModel);
                case TicketToSpecificTournamentOverallExpenseViewModel ticketToSpecificTournamentOverallExpense:
                    return FormatTicketToSpecificTournamentOverallExpense(ticketToSpecificTournamentOverallExpense);
                case TicketToTournamentSettingsOverallExpenseViewModel ticketToTournamentSettingsOverallExpense:
                    return FormatTicketToTournamentSettingsOverallExpense(ticketToTournamentSettingsOverallExpense);
                case UpgradeCpLevelOverallExpenseViewModel upgradeCpLevelOverallExpense:
                    return FormatUpgradeCpLevelOverallExpense(upgradeCpLevelOverallExpense);
                default:
                    throw new ArgumentOutOfRangeException(nameof(overallExpenseViewModel));
            }
        }

        /// <summary>
        /// With Count 3 and a Group that prints as VIP, this gives the single Run "3 exclude from
        /// 'VIP'". The include, offline, random and CP level methods below follow the same one-Run
        /// pattern.
        /// </summary>
        private static IReadOnlyList<Inline> FormatExcludeFromGroupOverallExpense(ExcludeFromGroupOverallExpenseViewModel offlinePrizeOverallExpenseViewModel)
        {
            return new List<Inline>
            {
                new Run($"{offlinePrizeOverallExpenseViewModel.Count} exclude from '{offlinePrizeOverallExpenseViewModel.Group}'")
            };
        }

        private static IReadOnlyList<Inline> FormatIncludeToGroupRowOverallExpense(IncludeToGroupRowOverallExpenseViewModel offlinePrizeOverallExpenseViewModel)
        {
            return new List<Inline>
            {
                new Run($"{offlinePrizeOverallExpenseViewModel.Count} include to '{offlinePrizeOverallExpenseViewModel.Group}'")
            };
        }

        /// <summary>
        /// Just one bold Run holding the formatted amount, with no other text.
        /// </summary>
        private static IReadOnlyList<Inline> FormatMoneyOverallExpense(MoneyOverallExpenseViewModel moneyOverallExpense)
        {
            return new List<Inline>
            {
                FormatMoney(moneyOverallExpense.Amount, moneyOverallExpense.FormatProvider)
            };
        }

        private static IReadOnlyList<Inline> FormatOfflinePrizeOverallExpense(OfflinePrizeOverallExpenseViewModel offlinePrizeOverallExpenseViewModel)
        {
            return new List<Inline>
            {
                new Run($"{offlinePrizeOverallExpenseViewModel.Count} offline prize '{offlinePrizeOverallExpenseViewModel.Name}'")
            };
        }

        private static IReadOnlyList<Inline> FormatRandomPrizeOverallExpense(RandomPrizeOverallExpenseViewModel randomPrizeOverallExpense)
        {
            return new List<Inline>
            {
                new Run($"{randomPrizeOverallExpense.Count} random prize '{randomPrizeOverallExpense.Name}'")
            };
        }

        /// <summary>
        /// Returns two inlines: the bold amount, then a plain Run reading " tickets", or " tickets
        /// to 'name'" when a caption is present. The leading space keeps this text apart from the
        /// amount, so an amount printing as 50 with a caption formatted as Sunday Cup shows "50
        /// tickets to 'Sunday Cup'".
        /// </summary>
        private static IReadOnlyList<Inline> FormatTicketToSpecificTournamentOverallExpense(TicketToSpecificTournamentOverallExpenseViewModel ticketToSpecificTournamentOverallExpense)
        {
            List<Inline> result = new List<Inline>
            {
                FormatMoney(ticketToSpecificTournamentOverallExpense.Amount, ticketToSpecificTournamentOverallExpense.FormatProvider)
            };
            
            string text = " tickets";
            if (ticketToSpecificTournamentOverallExpense.TournamentName != null)
            {
                // The caption goes through TournamentCaptionDataFormatter with the item's own
                // provider, so it uses the same culture as the amount.
                string tournamentName = TournamentCaptionDataFormatter.Format(ticketToSpecificTournamentOverallExpense.TournamentName, ticketToSpecificTournamentOverallExpense.FormatProvider);
                text += $" to '{tournamentName}'";
            }
            
            result.Add(new Run(text));
            return result;
        }

        /// <summary>
        /// Same layout as the specific-tournament case, but the caption is a
        /// TournamentSettingsCaptionData and is formatted by
        /// TournamentSettingsCaptionDataFormatter.
        /// </summary>
        private static IReadOnlyList<Inline> FormatTicketToTournamentSettingsOverallExpense(TicketToTournamentSettingsOverallExpenseViewModel ticketToTournamentSettingsOverallExpense)
        {
            List<Inline> result = new List<Inline>
            {
                FormatMoney(ticketToTournamentSettingsOverallExpense.Amount, ticketToTournamentSettingsOverallExpense.FormatProvider)
            };
            
            string text = " tickets";
            if (ticketToTournamentSettingsOverallExpense.TournamentName != null)
            {
                string tournamentName = TournamentSettingsCaptionDataFormatter.Format(ticketToTournamentSettingsOverallExpense.TournamentName, ticketToTournamentSettingsOverallExpense.FormatProvider);
                text += $" to '{tournamentName}'";
            }
            
            result.Add(new Run(text));
            return result;
        }

        private static IReadOnlyList<Inline> FormatUpgradeCpLevelOverallExpense(UpgradeCpLevelOverallExpenseViewModel upgradeCpLevelOverallExpense)
        {
            return new List<Inline>
            {
                new Run($"{upgradeCpLevelOverallExpense.Count} CP level '{upgradeCpLevelOverallExpense.LevelName}'")
            };
        }

        /// <summary>
        /// string.Format with a provider applies that provider when turning the Money value into
        /// text. The Run is bold so that amounts stand out from the plain text around them.
        /// </summary>
        private static Inline FormatMoney(Com.Torsatra.ServiceManager.Reports.Common.Money amount, IFormatProvider formatProvider)
        {
            return new Run(string.Format(formatProvider, "{0}", amount))
            {
                FontWeight = System.Windows.FontWeights.Bold
            };
        }
        
        /// <summary>
        /// Only one-way bindings are supported; any attempt to convert back throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
