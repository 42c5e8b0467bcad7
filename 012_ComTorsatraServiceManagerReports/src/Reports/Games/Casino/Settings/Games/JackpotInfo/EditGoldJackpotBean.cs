/*
 * Holds the state shared by the edit logic and its form: the loaded jackpot, the pending flag and
 * currency code set from it, and the Save and UpdateGUIAfterSaving delegates that connect the two.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo;

using Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

internal class EditGoldJackpotBean
{
	private BLGoldJackpot jackpot;
	private bool hasPendingSettings;
	private string currencyCode;
	public BoolHandler UpdateGUIAfterSaving;
	public SimpleHandler Save;

	public BLGoldJackpot Jackpot
	{
		get => jackpot;
		set => jackpot = value;
	}

	public bool HasPendingSettings
	{
		get => hasPendingSettings;
		set => hasPendingSettings = value;
	}

	public string CurrencyCode
	{
		get => currencyCode;
		set => currencyCode = value;
	}
}
