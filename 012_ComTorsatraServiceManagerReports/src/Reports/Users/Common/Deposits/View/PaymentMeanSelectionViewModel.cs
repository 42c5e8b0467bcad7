/*
 * Combo view model for picking a payment mean, with an optional empty choice. It forwards create,
 * edit and view to the navigation service for the current payment mean type, and merges created or
 * edited items back into its list.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Deposits.View;

internal class PaymentMeanSelectionViewModel : GuidSingleSelectionViewModel<GuidItemViewModel>
{
    public PaymentMeanSelectionViewModel(PaymentMeansNavigationService service)
    {
        this.service = service;
        AllowNullItem = true;
        CreateEnabled = service.CreateEnabled;
        EditEnabled = service.EditEnabled;
        ViewEnabled = service.ViewEnabled;
    }

    /// <summary>
    /// Set by ManualDepositViewModel after a payment system's currencies load; every service call
    /// passes it.
    /// </summary>
    public BLBaseGUID PaymentMeanTypeId { get; set; }

    protected override void OnAdd()
    {
        service.Create(PaymentMeanTypeId, Added);
    }

    protected override void OnEdit(GuidItemViewModel paymentMean)
    {
        service.Edit(PaymentMeanTypeId, paymentMean.Key, Edited);
    }

    protected override void OnView(GuidItemViewModel paymentMean)
    {
        service.View(PaymentMeanTypeId, paymentMean.Key);
    }

    private void Added(BLBaseGUID id, string name)
    {
        AddNewItem(new GuidItemViewModel(id, name, true, true), true);
    }

    private void Edited(BLBaseGUID id, string name)
    {
        UpdateItem(id, name);
    }

    private readonly PaymentMeansNavigationService service;
}
