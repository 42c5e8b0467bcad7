/*
 * Dependency object that carries a registration period as an int dependency property, so the value
 * can be set and bound in XAML like any other dependency property.
 */
using System.Windows;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.StartTime
{
    public class ValidationParameters : DependencyObject
    {
        public static readonly DependencyProperty RegistrationPeriodProperty =
            DependencyProperty.Register(nameof(RegistrationPeriod),
                typeof(int),
                typeof(ValidationParameters),
                new FrameworkPropertyMetadata(null));

        public int RegistrationPeriod
        {
            get => (int)GetValue(RegistrationPeriodProperty);

            set => SetValue(RegistrationPeriodProperty, value);
        }
    }
}
