/*
 * View contract for payout settings: it exposes a range editor of PayoutSettingsRow items and an
 * enabled flag, takes its presenter, and receives wallet names keyed by id with a default wallet
 * id and a single-wallet flag.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Tournament.RangeEditor;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Tournament.PayoutSettings
{
    internal interface IPayoutSettingsView
    {
        IRangeEditorView<PayoutSettingsRow> RangeEditorView { get; }

        bool PayoutSettingsEnabled { get; set; }

        void SetPresenter(PayoutSettingsPresenter presenter);

        void SetWallets(IDictionary<BLBaseGUID, string> walletNames, BLBaseGUID defaultWalletId, bool singleWallet);
    }
}
