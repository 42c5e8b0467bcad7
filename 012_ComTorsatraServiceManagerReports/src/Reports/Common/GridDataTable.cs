/*
 * Holds fixed column headers and rows that must each have exactly one value per column.
 */
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common;

public class GridDataTable
{
    private readonly string[] columns;
    private readonly List<object[]> rows;

    public GridDataTable(string[] columns)
    {
        this.columns = columns;
        // The column count is only the starting capacity; more rows than columns can still be
        // added.
        rows = new List<object[]>(columns.Length);
    }

    public string[] Columns
    {
        get
        {
            return columns;
        }
    }

    public void AddRow(object[] row)
    {
        if (row.Length != columns.Length)
        {
            throw new General.TorsatraException("rows array length must be equals columns array length");
        }

        rows.Add(row);
    }

    public ICollection<object[]> Rows => rows.AsReadOnly();

}
