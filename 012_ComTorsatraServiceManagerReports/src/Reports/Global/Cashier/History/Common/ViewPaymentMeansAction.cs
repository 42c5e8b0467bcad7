/*
 * A context action that opens the payment means linked to a selected payment operation. It enables
 * itself only when that operation has a payment means ID. Before opening, it collects the server,
 * the default payment means type and an edit-permission check, and passes all of them to the open
 * logic.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Common
{
	internal class ViewPaymentMeansAction : Com.Torsatra.ServiceManager.ReportsBase.SingleSelectionAction
	{
		public override string GetCaption()
		{
			return "View payment means";
		}

		protected override string Permission
		{
			get
			{
				return "View payment means (Server Explorer)";
			}
		}

		/// <summary>
		/// Virtual so that a subclass can check a different edit permission while reusing Execute
		/// unchanged.
		/// </summary>
		protected virtual string EditPaymentMeansPermission => "Edit payment means (Server Explorer)";

		protected override bool CheckState(Com.Torsatra.ServiceManager.BizLogic.BLBase selectedObject)
		{
			// The cast requires the selection to be a BLPaymentOperation. An operation with no
			// payment means ID disables the action.
			return ((BLPaymentOperation)selectedObject).PaymentMeansId != null;
		}

		protected override void Execute(Com.Torsatra.ServiceManager.BizLogic.BLBase selectedObject)
		{
			BLPaymentOperation operation =
				(BLPaymentOperation)selectedObject;
			Com.Torsatra.ServiceManager.BizLogic.IServer server = operation.Server;
			// The default payment means type is looked up in the per-server session cache, keyed
			// by the operation's payment system type ID.
			Com.Torsatra.ServiceManager.BizLogic.BLBaseGUID defaultPaymentMeansType = Com.Torsatra.ServiceManager.Reports.Common.SessionDataCache.Instance[server].PaymentSystems[operation.PaymentSystemTypeId].PaymentMeansType;
			Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PaymentMeansRepository repository = new Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PaymentMeansRepository(server);
			bool canEdit = Com.Torsatra.ServiceManager.ReportsBase.Permissions.PermissionsUtils.Check(EditPaymentMeansPermission, server);
			// The negated edit check is passed in, so a user who fails EditPaymentMeansPermission
			// passes true.
			Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.OpenPaymentMeansActionLogic action = new Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.OpenPaymentMeansActionLogic(repository, defaultPaymentMeansType, operation.PaymentMeansId, !canEdit, server);
			action.Call();
		}
	}
}
