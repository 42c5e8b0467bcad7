/*
 * Contest settings holding a list of points tables and a list of points multipliers. The
 * constructor and both setters clear the class's own lists and copy the given items into them.
 * Tables exposes the list itself for direct changes, while PointsMultipliers gives only a
 * read-only view. Multipliers start empty.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Multipliers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.TournamentsLbpTable;

internal class TournamentLbpTableContestSettingParameters : ContestSettingParameters
{
    private readonly List<TltPointsTable> tables;
    private readonly List<PointsMultipliers> pointsMultipliers;

    public TournamentLbpTableContestSettingParameters(IReadOnlyList<TltPointsTable> tables)
    {
        this.tables = new List<TltPointsTable>();
        SetTables(tables);
        pointsMultipliers = new List<PointsMultipliers>();
    }

    public IList<TltPointsTable> Tables => tables;

    public void SetTables(IReadOnlyList<TltPointsTable> tables)
    {
        this.tables.Clear();
        this.tables.AddRange(tables);
    }

    public IReadOnlyList<PointsMultipliers> PointsMultipliers => pointsMultipliers.AsReadOnly();

    public void SetPointsMultipliers(IReadOnlyList<PointsMultipliers> pointsMultipliers)
    {
        this.pointsMultipliers.Clear();
        this.pointsMultipliers.AddRange(pointsMultipliers);
    }
}
