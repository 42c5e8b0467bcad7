/*
 * WPF value conversion for session statistics. A SessionStatisticsList becomes a list of row view
 * models, one per item in order, with a "Game style" row inserted first when ShowGameStyle is set.
 * Any other value, null included, is returned unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf.Formatters;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.SessionStatistics
{
    public class SessionStatisticsConverter : FormattedObjectValueConverter
    {
        protected override object Convert(object value)
        {
            if (!(value is SessionStatisticsList statistics))
            {
                return value;
            }

            List<SessionStatisticsItemViewModel> viewModels =
                statistics.Items.Select(item => new SessionStatisticsItemViewModel(item)).ToList();

            if (statistics.ShowGameStyle)
            {
                viewModels.Insert(0, SessionStatisticsItemViewModel.GameStyle(statistics.GameStyle));
            }

            return viewModels;
        }
    }
}
