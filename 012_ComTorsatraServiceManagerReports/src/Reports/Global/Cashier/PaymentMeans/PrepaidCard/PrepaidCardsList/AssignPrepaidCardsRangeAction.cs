/*
 * Exposes prepaid card assignment as a server tree action. It supplies the caption and the
 * permission string, and on execution it passes the server to a new AssignPrepaidCardsActionLogic
 * and calls it.
 */
using Com . Torsatra . ServiceManager . BizLogic;
using Com . Torsatra . ServiceManager . Reports . Base;
using Com . Torsatra . ServiceManager . ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList;

internal class AssignPrepaidCardsRangeAction : ServerTreeAction
{
    public override string GetCaption () => "Assign prepaid cards";

    protected override string Permission => "Assign prepaid cards";

    protected override void Execute (IServer server) => new AssignPrepaidCardsActionLogic (server).Call ();
}
