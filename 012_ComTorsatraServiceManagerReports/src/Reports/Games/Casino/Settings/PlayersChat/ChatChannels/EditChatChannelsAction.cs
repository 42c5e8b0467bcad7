/*
 * Edit action for one selected chat channel: it casts the selection to BLChatChannel and hands the
 * channel's id and server to ChatChannelsActionLogic, which does the actual work.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.PlayersChat.ChatChannels
{
	class EditChatChannelsAction : SingleSelectionAction
	{
		public override string GetCaption()
		{
			return "Edit chat channel";
		}
		
		protected override string Permission => "Edit chat channel";
		
		protected override void Execute(BLBase selectedObject)
		{
			BLChatChannel model = (BLChatChannel)selectedObject;
			new ChatChannelsActionLogic((BLBaseGUID)model.Guid, model.Server).Call();
		}
	}
}
