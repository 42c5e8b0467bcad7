/*
 * WPF template selector that picks the schedule period editor by view model type, using templates
 * assigned from XAML. Any other item, including null, gets a null template.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View.Schedule.Periods;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View.Schedule
{
    internal class PeriodTemplateSelector : DataTemplateSelector
    {
        public DataTemplate OnlyOnceTemplate { get; set; }
        public DataTemplate DailyTemplate { get; set; }
        public DataTemplate PeriodicalTemplate { get; set; }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods",
            Justification = SuppressMessageJustifications.SuppressForInternalLogic)]
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            return item switch
            {
                OnlyOnceViewModel => this.OnlyOnceTemplate,
                DailyViewModel => this.DailyTemplate,
                PeriodicalViewModel => this.PeriodicalTemplate,
                _ => null
            };
        }
    }
}
