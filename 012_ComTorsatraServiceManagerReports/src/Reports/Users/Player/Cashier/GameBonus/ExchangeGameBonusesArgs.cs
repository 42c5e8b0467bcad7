/*
 * Carries the comment and the bonus ids for an exchange request. CreateTransport turns them into a
 * TExchangeGameBonusesArgs, and the repository sends that transport to the server.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.GameBonus
{
    class ExchangeGameBonusesArgs : ITransportable<TExchangeGameBonusesArgs>
    {
        private readonly string comment;
        private readonly List<BLBaseGUID> gameBonusIds;

        public ExchangeGameBonusesArgs(string comment, List<BLBaseGUID> gameBonusIds)
        {
            this.comment = comment;
            this.gameBonusIds = gameBonusIds;
        }

        /// <summary>
        /// The GUID list is converted only here, so it holds whatever the list contains when the
        /// transport is built.
        /// </summary>
        public TExchangeGameBonusesArgs CreateTransport()
        {
            return new TExchangeGameBonusesArgs
            {
                comment = comment,
                gameBonusIds = TLConverter.PrepareGUIDArray(gameBonusIds)
            };
        }
    }
}
