/*
 * Loads bonus settings reference data from the server and, when loading succeeds, initializes an
 * inner action logic with the given settings. The constructor places a fresh BonusSettingsData on
 * the bean right away, and CallAsync replaces it with the loaded data. AfterLoadData is told
 * whether loading succeeded.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common
{
  internal class SingleBonusSettingsActionLogic
  {
    private readonly BonusSettingsBean bean;
    private readonly BonusSettingsActionLogic bonusSettingsActionLogic;
    private readonly BonusSettingDataService bonusSettingDataService;

    public Action<bool> AfterLoadData;

    public SingleBonusSettingsActionLogic(BonusSettingsBean bean, IServer server)
    {
      this.bean = bean;

      bean.BonusSettingsData = new BonusSettingsData(server);

      bonusSettingsActionLogic = new BonusSettingsActionLogic(bean, server);
      bonusSettingDataService = new BonusSettingDataService(server);
    }

    /// <summary>
    /// Requested bonus types are filtered by the server's enabled features before they are
    /// registered.
    /// </summary>
    public SingleBonusSettingsActionLogic(BonusSettingsBean bean, IReadOnlyList<BLBaseGUID> bonusTypes, IServer server)
      : this(bean, server)
    {
      IReadOnlyList<BLBaseGUID> availablePromoBonusTypes =
        new AvailablePromoBonusTypesBuilder(server).FilterPromoBonusTypesByFeatures(bonusTypes);

      SetAvailablePromoBonusTypes(availablePromoBonusTypes);
    }

    public void SetAvailablePromoBonusTypes(IReadOnlyList<BLBaseGUID> availablePromoBonusTypes)
    {
      bonusSettingsActionLogic.SetAvailablePromoBonusTypes(availablePromoBonusTypes);
    }

    /// <summary>
    /// Clears the inner logic first. If loading fails, Init is skipped, the bean keeps its earlier
    /// data, and AfterLoadData still fires with false.
    /// </summary>
    public async Task CallAsync(IReadOnlyList<BLBaseBonusSetting> bonusSettings)
    {
      bonusSettingsActionLogic.Clear();

      CallResult<BonusSettingsData> result = await bonusSettingDataService.LoadBonusSettingsData();

      if (result.IsLoaded)
      {
        bean.BonusSettingsData = result.Value;
        bonusSettingsActionLogic.Init(bonusSettings);
      }

      AfterLoadData?.Invoke(result.IsLoaded);
    }

    /// <summary>
    /// Wrapper for callers that cannot await. Exceptions from CallAsync, including those thrown by
    /// AfterLoadData handlers, are passed to MessageHelper.ProcessError instead of escaping the
    /// async void method.
    /// </summary>
    public async void Call(IReadOnlyList<BLBaseBonusSetting> bonusSettings)
    {
      try
      {
        await CallAsync(bonusSettings);
      }
      catch (Exception e)
      {
        MessageHelper.ProcessError(e);
      }
    }
  }
}
