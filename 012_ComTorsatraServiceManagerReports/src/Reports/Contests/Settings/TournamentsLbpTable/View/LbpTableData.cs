/*
 * Wraps one points table for a condition row, exposing the table, a command that edits it in a
 * modal window, and a text tooltip summarizing its rows.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.TournamentsLbpTable.LbpTable;
using DevExpress.Mvvm;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.TournamentsLbpTable.View
{
  internal class LbpTableData : UIComponents.WPF.BaseViewModel
  {
    /// <summary>
    /// The table is owned by this window view model, so edits made in the window show up through
    /// Table.
    /// </summary>
    private readonly LbpTableWindowViewModel viewModel;

    public LbpTableData(TltPointsTable table)
    {
      this.viewModel = new LbpTableWindowViewModel(table);

      this.EditLbpTableCommand = new DelegateCommand(this.EditLbpTable);
    }

    public TltPointsTable Table
    {
      get
      {
        return this.viewModel.Table;
      }
    }

    public ICommand EditLbpTableCommand { get; }

    public string Tooltip
    {
      get
      {
        return this.BuildTooltip();
      }
    }

    /// <summary>
    /// Builds two aligned columns, a place label and the points, one line per row plus a final
    /// losers line. For example, rows with Places 1, Places 3 and Percents 10 give the labels "1",
    /// "2 – 4" and "10%".
    /// </summary>
    private string BuildTooltip()
    {
      ICollection<Tuple<string, string>> lines = new List<Tuple<string, string>>();

      // Running count of the next place number, advanced only by rows that give Places; percent
      // rows do not move it.
      int totalPlaces = 1;

      foreach (TltPointsTableRow row in this.Table.Rows)
      {
        // A row with neither Places nor Percents gets an empty label.
        string place = string.Empty;
        if (row.Places != null)
        {
          place = string.Format(row.Places > 1 ? "{0} – {1}" : "{0}", totalPlaces, totalPlaces + row.Places.Value - 1);
          totalPlaces += row.Places.Value;
        }
        else if (row.Percents != null)
        {
          place = row.Percents + "%";
        }

        string points = row.Points.ToString("N0");

        Tuple<string, string> pair = new Tuple<string, string>(place, points);
        lines.Add(pair);
      }

      Tuple<string, string> othersPair = new Tuple<string, string>("losers", this.Table.LosersPoints.ToString("N0"));
      lines.Add(othersPair);

      // The extra character leaves at least one space between the label column and the points
      // column.
      int firstLength = lines.Max(line => line.Item1.Length) + 1;
      int secondLength = lines.Max(line => line.Item2.Length);

      // Labels are padded on the right and points on the left, so the points line up on their
      // right edge.
      return string.Join(Environment.NewLine, lines.Select(line => line.Item1.PadRight(firstLength) + line.Item2.PadLeft(secondLength)));
    }

    private void EditLbpTable()
    {
      new LbpTableWindow(this.viewModel).ShowDialog();
    }
  }
}
