/*
 * Drives two deposit bonus editors, one for the first deposit and one for later deposits, from a
 * single bean. The constructor filters the promo bonus types by features and gives both child
 * beans one shared BonusSettingsData. It then builds one child logic per bean. Load first hands
 * each child its First or Next part of the edit, initial and default rows together with the
 * selected row's currency. It then loads bonus settings data from the server, pushes that data
 * into both children and reports completion. Clear and Save are forwarded to the first-deposit
 * logic and then to the next-deposit logic.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusRates;

internal class GroupOfDepositBonusSettingsActionLogic
{
    private readonly DepositBonusSettingsActionLogic firstDepositLogic;
    private readonly DepositBonusSettingsActionLogic nextDepositLogic;
    private readonly AllDepositBonusSettingsBean bean;
    private readonly BonusSettingDataService bonusSettingDataService;

    public GroupOfDepositBonusSettingsActionLogic(AllDepositBonusSettingsBean bean, IReadOnlyList<BLBaseGUID> promoBonusTypes, IServer server)
    {
        this.bean = bean;
        var availablePromoBonusTypesBuilder = new AvailablePromoBonusTypesBuilder(server);
        var availablePromoBonusTypes = availablePromoBonusTypesBuilder.FilterPromoBonusTypesByFeatures(promoBonusTypes);
        // Both child beans get this same instance, so it is state shared by the two editors until
        // LoadBonusSettingData hands them loaded data.
        var sharedBindingData =  new BonusSettingsData(server)
        {
            DepositMaxBonusAmountEnabled = true
        };

        bean.FirstBean.BonusSettingsData = sharedBindingData;
        bean.NextBean.BonusSettingsData = sharedBindingData;
        firstDepositLogic = new DepositBonusSettingsActionLogic(bean.FirstBean, availablePromoBonusTypes, server);
        nextDepositLogic = new DepositBonusSettingsActionLogic(bean.NextBean, availablePromoBonusTypes, server);
        bonusSettingDataService = new BonusSettingDataService(server);
    }

    /// <summary>
    /// depositBonusSettingsForEdit is dereferenced and must not be null. A null initial or default
    /// row passes null First and Next parts to the children. Both children are set up before the
    /// await, so they keep their rows even if the data load fails.
    /// </summary>
    public async void Load(BLDepositBonusSettingsRow depositBonusSettingsForEdit,
        BLDepositBonusSettingsRow initialBonusSettings = null,
        BLDepositBonusSettingsRow defaultBonusSettings = null)
    {
        var currencyCode = bean.SelectedSettingRow.CurrencyCode;
        firstDepositLogic.Call(depositBonusSettingsForEdit.First, initialBonusSettings?.First,
            defaultBonusSettings?.First, currencyCode);
        nextDepositLogic.Call(depositBonusSettingsForEdit.Next, initialBonusSettings?.Next, defaultBonusSettings?.Next,
            currencyCode);
        await LoadBonusSettingData();
    }

    /// <summary>
    /// On a failed load the children keep the data set in the constructor, but OnLoad still runs
    /// with false so the children and the GUI learn the outcome.
    /// </summary>
    private async Task LoadBonusSettingData()
    {
        CallResult<BonusSettingsData> result = await bonusSettingDataService.LoadBonusSettingsData();
        if (result.IsLoaded)
        {
            var bonusSettingsData = result.Value;
            // note that we want any deposit currencies are supported here because
            // if there is no such then it means that no deposit settings at all
            // and we want to define initial decimal places based on selected deposit settings currency
            bonusSettingsData.DepositMaxBonusAmountEnabled = true;
            // The maximum bonus currency follows the selected settings row, which is read again
            // here after the server call.
            bonusSettingsData.DepositMaxBonusCurrencyCode = bean.SelectedSettingRow.CurrencyCode;
            firstDepositLogic.UpdateBonusSettingsData(bonusSettingsData);
            nextDepositLogic.UpdateBonusSettingsData(bonusSettingsData);
        }

        OnLoad(result.IsLoaded);
    }

    public void Clear()
    {
        firstDepositLogic.Clear();
        nextDepositLogic.Clear();
    }

    /// <summary>
    /// The children are notified before the bean's GUI callback, and that callback is optional.
    /// </summary>
    private void OnLoad(bool isLoaded)
    {
        firstDepositLogic.LoadingCompleted(isLoaded);
        nextDepositLogic.LoadingCompleted(isLoaded);
        bean.UpdateGuiAfterDepositSettingLoading?.Invoke(isLoaded);
    }

    public void Save()
    {
        firstDepositLogic.Save();
        nextDepositLogic.Save();
    }
}
