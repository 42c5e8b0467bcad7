/*
 * Starts one asynchronous LOCK_W_MASTER call that carries the flag, true from the lock actions and
 * false from the unlock actions, along with the GUIDs of the given objects. No status filtering is
 * done here.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.SummaryInfo
{
    class WebmasterStatusActionLogic
    {
        public void Call(IList<BLBase> selectedObjects, IServer server, bool lockWebmaster)
        {
            var methodCall = new CasinoServiceMethodCall(MethodIdCM.LOCK_W_MASTER, new object[]
            {
                lockWebmaster,
                selectedObjects.PrepareGUIDArray()
            }, server);
            methodCall.StartAsync();
        }
    }
}
