/*
 * Contract for an owner that exposes a read-only first start date.
 */
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule
{
    internal interface IFirstStartDateContainer
    {
        DateTime FirstStartDate { get; }
    }
}
