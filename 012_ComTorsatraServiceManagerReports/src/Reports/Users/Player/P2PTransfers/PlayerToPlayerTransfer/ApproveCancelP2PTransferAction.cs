/*
 * Approves or cancels a pending player-to-player transfer. One abstract action takes a flag that
 * picks the confirmation text and the server method, and each subclass fixes that flag. The action
 * is enabled only for transfers in the Pending status. The Approve subclass also requires the
 * recipient to be enabled.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.ReportsBase;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.P2PTransfers.PlayerToPlayerTransfer
{
   internal abstract class ApproveCancelP2PTransferAction : SingleSelectionAction
   {
      /// <summary>
      /// True picks the approve question and method, and false picks the cancel ones. The flag is
      /// fixed when the action is constructed.
      /// </summary>
      private readonly bool approveTransfer;
      protected ApproveCancelP2PTransferAction(bool approveTransfer)
      {
         this.approveTransfer = approveTransfer;
      }
      protected override bool CheckState(BLBase selectedObject)
      {
         BLPlayerToPlayerTransfer transfer = (BLPlayerToPlayerTransfer)selectedObject;
         BLBaseGUID pending = SessionDataCache.Instance[transfer.Server].
            Constants.TransferStatuses.Pending;

         // Pending is read from the session constants of the transfer's own server, and the
         // selected status must equal it.
         return transfer.Status.Selected.Equals(pending);
      }

      protected override void Execute(BLBase selectedObject)
      {
         DialogResult result = MessageHelper.ShowQuestionMessageYesNo(approveTransfer ? 
            Resources.Q_APPROVE_TRANSFER :
            Resources.Q_CANCEL_TRANSFER);

         // Any answer other than Yes ends here without calling the server.
         if (result != DialogResult.Yes)
         {
            return;
         }

         BLPlayerToPlayerTransfer transfer = (BLPlayerToPlayerTransfer)selectedObject;
         MethodId method = approveTransfer ? 
            MethodIdCM.APPROVE_PLAYER_TO_PLAYER_TRANSFER : 
            MethodIdCM.CANCEL_PLAYER_TO_PLAYER_TRANSFER;
         // A transfer without a Type sends null as the type argument.
         BLBaseGUID transferType = transfer.Type is not null ? (BLBaseGUID)transfer.Type.Selected : null;
         // The server receives the transfer Guid and then the type. The transfer's runtime type is
         // named as the result type.
         SimplifiedServiceCall.AsyncCall(method, transfer.Server, new object[]
         {
            transfer.Guid, transferType
         }, transfer.GetType());
      }
   }

   /// <summary>
   /// The approve variant passes true to the base.
   /// </summary>
   internal class ApproveP2PTransferAction : ApproveCancelP2PTransferAction
   {
      public ApproveP2PTransferAction() : base(true) { }

      public override string GetCaption()
      {
         return "Approve transfer";
      }      

      protected override string Permission => "Approve P2P transfer (Server Explorer)";

      protected override bool CheckState(BLBase selectedObject)
      {
         // The && short-circuits, so the status check is skipped when the recipient is not
         // enabled.
         return UserHelper.IsPlayerEnabled(((BLPlayerToPlayerTransfer) selectedObject).Recipient) &&
            base.CheckState(selectedObject);
      }
   }
}
