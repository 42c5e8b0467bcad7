/*
 * Contest kinds with explicit values 0 to 13; Unknown is last at 13, while default(ContestType) is
 * CashDrop, value 0.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings
{
    internal enum ContestType
    {
        CashDrop = 0,
        CashDropV2 = 1,
        Hhb = 2,
        Lottery = 3,
        Hhalbp = 4,
        Tlt = 5,
        Scl = 6,
        Psb = 7,
        Csb = 8,
        MissionBased = 9,
        Tb = 10,
        Tournament = 11,
        SatelliteTournament = 12,
        Unknown = 13
    }
}
