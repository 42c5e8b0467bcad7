/*
 * Adds a server-tree menu action, guarded by the "Create simulator strategy" permission, that
 * opens the simulator strategy form in create mode. Execute builds an editor with server defaults,
 * so the form starts empty.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Utils;
using System;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.SummaryInfo.UniPokerSimulator
{
    class CreateSimulatorStrategyAction : ServerTreeAction
    {
        public override string GetCaption()
        {
            return "Create simulator strategy";
        }
        protected override String Permission
        {
            get { return "Create simulator strategy"; }
        }
        protected override void Execute(IServer server)
        {
            // The caption is passed on as the window title of the form.
            new EditSimulatorStrategyActionLogic(server, GetCaption()).Call();
        }
    }
}
