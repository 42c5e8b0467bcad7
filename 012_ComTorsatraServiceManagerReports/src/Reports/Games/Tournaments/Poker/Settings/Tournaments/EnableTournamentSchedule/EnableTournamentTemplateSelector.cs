/*
 * Picks the XAML template for the dialog's schedule content: the one-off template for a
 * StartDateTimeViewModel, the periodical one otherwise.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.Periods;
using System.Windows;
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Tournaments.EnableTournamentSchedule
{
    public class EnableTournamentTemplateSelector : DataTemplateSelector
    {
        public DataTemplate OnceScheduleTemplate { get; set; }

        public DataTemplate PeriodicalScheduleTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is StartDateTimeViewModel)
            {
                return OnceScheduleTemplate;
            }

            // Every other item, null included, gets the periodical template.
            return PeriodicalScheduleTemplate;
        }
    }
}
