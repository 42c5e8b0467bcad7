/*
 * Loads one gold jackpot from the casino service, stores it with a pending-settings flag and
 * wallet currency code in a shared bean, and opens an edit form on that bean. The form saves
 * through the bean's Save delegate, which sends the jackpot asynchronously and hands the call's
 * load result to the bean's UpdateGUIAfterSaving callback, if one is set.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo;

using System.Windows.Forms;
using BizLogic;
using Common;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using CommManagers;
using Com.Torsatra.ServiceManager.Utils;

internal class EditGoldJackpotActionLogic
{
	private readonly BLBaseGUID jackpotGuid;
	private readonly IServer server;
	private readonly EditGoldJackpotBean bean;

	public EditGoldJackpotActionLogic(BLBaseGUID jackpotGuid, IServer server)
	{
		this.jackpotGuid = jackpotGuid;
		this.server = server;
		bean = new EditGoldJackpotBean { Save = Save };
	}

	public void Call()
	{
		CasinoServiceMethodCall call = 
			new CasinoServiceMethodCall(MethodIdCM.GET_GOLD_JACKPOT, new object[] { TLConverter.PrepareGuid(jackpotGuid) },
			                            typeof(BLGoldJackpot), server);
		call.Call();
		bean.Jackpot = CollectionUtils.GetFirstElement<BLGoldJackpot>(call.ReturnedObjects);
		// Runs after Jackpot is assigned, because it reads the jackpot's status and wallet.
		Init();
		EditGoldJackpotForm editGoldJackpotForm = new(bean);
		editGoldJackpotForm.Init();
		editGoldJackpotForm.Show();
	}

	private void Init()
	{
		BLSessionData poolUo = SessionDataCache.Instance[server];
		bean.HasPendingSettings =
			bean.Jackpot.Status.Selected.Equals(poolUo.Constants.JackpotStatus.ActiveWithPendingSettings);
		bean.CurrencyCode = poolUo.GetWalletCurrencyCode(bean.Jackpot.CurrentJackpotAmount.Wallet);
	}

	private void Save()
	{
		// Sends the bean's current jackpot, so changes made to it through the form are what gets
		// saved.
		BLSetJackpotArgs args = new(bean.Jackpot.CreateTransport(), string.Empty);
		SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_JACKPOT, server, new object[] { args.CreateTransport() },
		                                typeof(BLJackpotInfo), SetJackpotFinished);
	}

	private void SetJackpotFinished(object sender, AsyncCallEventArgs eventArgs)
	{
		if (bean.UpdateGUIAfterSaving != null)
		{
			bean.UpdateGUIAfterSaving(eventArgs.IsLoaded);
		}
	}
}
