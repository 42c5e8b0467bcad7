/*
 * Wraps the create, edit and view actions for bad beat jackpots on one server connection. The
 * constructor checks once whether the user holds the create and edit permissions. Each action
 * method passes its arguments, together with the stored server, straight to
 * BadBeatJackpotActionLogic.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.BBJ
{
    internal class BadBeatJackpotNavigationService
    {
        private readonly IServer server;

        public BadBeatJackpotNavigationService(IServer server)
        {
            this.server = server;

            CreateEnabled = PermissionsUtils.Check("Create bad beat jackpot", server);
            EditEnabled = PermissionsUtils.Check("Edit jackpot", server);
        }

        public bool CreateEnabled { get; }

        public bool EditEnabled { get; }

        /// <summary>
        /// The callback receives a success flag and the jackpot info. The game type and wallet ids
        /// can be null when they have not been set, or when the wallet was cleared.
        /// </summary>
        public void Add(Action<bool, BLJackpotInfo> action, BLBaseGUID gameTypeId, BLBaseGUID walletId)
        {
            BadBeatJackpotActionLogic.CreateJackpot(action, gameTypeId, walletId, server);
        }

        public void Edit(BLBaseGUID jackpotInfoId, Action<bool, BLJackpotInfo> action)
        {
            BadBeatJackpotActionLogic.EditJackpot(jackpotInfoId, server, action);
        }

        public void View(BLBaseGUID jackpotInfoId)
        {
            BadBeatJackpotActionLogic.ViewJackpot(jackpotInfoId, server);
        }
    }
}
