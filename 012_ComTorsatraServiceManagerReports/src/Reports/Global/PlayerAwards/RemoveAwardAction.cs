/*
 * Multi-selection report action that asks for confirmation, gathers the GUIDs of all selected
 * awards and sends them to the server in one asynchronous REMOVE_PLAYER_AWARD call.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports;




namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards
{
	internal class RemoveAwardAction:MultiSelectionReportAction
	{
		public override string GetCaption()
		{
			return "Remove";
		}
        protected override string Permission
        {
            get
            {
                return "Remove award";
            }
        }
		protected override void Execute(IList<BLBase> selectedObjects, IServer server)
		{
			// Any answer other than Yes cancels before anything is collected or sent.
			if (MessageHelper.ShowQuestionMessage(Resources.Q_REMOVE_AWARDS) != DialogResult.Yes)
				return;

            var ids = new List<BLBaseGUID>(selectedObjects.Count);
            // The foreach casts each selected item to BLPlayerAward, so a selection holding
            // another BLBase type throws InvalidCastException here.
            foreach (BLPlayerAward o in selectedObjects)
            {
                ids.Add(o.Guid);
            }

			// The whole selection goes as one prepared GUID array, and both award record types are
			// passed along with it to the call helper.
			SimplifiedServiceCall.AsyncCall(MethodIdCM.REMOVE_PLAYER_AWARD,  server, new object[] { TLConverter.PrepareGUIDArray(ids) },
                                            new List<Type> { typeof(BLPlayerAward),typeof (BLPlayerAwardForPlayer) });
		}
	}
}
