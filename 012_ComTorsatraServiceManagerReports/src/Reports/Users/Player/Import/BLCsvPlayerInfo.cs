/*
 * Holds the login, email and balance of one player row from a CSV import result, read once from a
 * TPlayerSummaryInfo.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Import
{
    internal class BLCsvPlayerInfo
    {
        private readonly string login;
        private readonly string email;
        private readonly Money balance;

        public BLCsvPlayerInfo(TPlayerSummaryInfo transport)
        {
            // Login is read through a cast to TUser, so a player of any other type throws
            // InvalidCastException here.
            login = ((TUser)transport.player).login;
            email = transport.player.email;
            balance = TLConverter.GetMoney(transport.balance, false);
        }

        public string Login => login;

        public string Email => email;

        public Money Balance => balance;
    }
}
