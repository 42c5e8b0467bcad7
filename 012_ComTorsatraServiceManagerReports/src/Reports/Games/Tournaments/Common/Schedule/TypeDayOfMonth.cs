/*
 * Ordinal choices: First to Fourth are 0 to 3, Last is 4.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule
{
    internal enum TypeDayOfMonth
    {
        First = 0,
        Second = 1,
        Third = 2,
        Fourth = 3,
        Last = 4
    }
}
