/*
 * Opens an edit form for a contest jackpot and saves its changes to a server. The constructor
 * builds one bean that it shares with the form, fills in currency details from the server's
 * session cache, and wires the bean's Save and EditContestSetting delegates to private methods.
 * Call shows the form. When Save is invoked, the jackpot and comment are sent asynchronously with
 * SET_JACKPOT, and once the call finishes AfterSave receives whether the result loaded.
 * EditContestSettings opens the leaderboard contest editor as a CashDropV2 contest.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo
{
    class EditContestJackpotActionLogic
    {
        private readonly EditContestJackpotBean bean;
        private readonly IServer server;
        private readonly ILinksManager linksManager;

        public EditContestJackpotActionLogic(BLContestJackpot jackpot, IServer server, ILinksManager linksManager)
        {
            this.server = server;
            this.linksManager = linksManager;
            // The session cache is keyed by server. Both wallet lookups use the jackpot's
            // MoneyType, so the currency name and code match the jackpot's own currency.
            var sessionData = SessionDataCache.Instance[server];
            bean = new EditContestJackpotBean
            {
                Jackpot = jackpot,
                CurrencyName = sessionData.GetWalletNames(WalletAttributes.General)[jackpot.MoneyType],
                CurrencyCode = sessionData.GetWalletCurrencyCode(jackpot.MoneyType),
                FormatProvider = sessionData.ServerFormatProvider,
                CurrencyMask = LocalValidityMasks.Currency,
                EditContestSetting = EditContestSettings,
                Save = Save
            };
        }

        public void Call()
        {
            var form = new EditContestJackpotForm(bean);
            form.Show();
        }

        private void Save()
        {
            // Comment is read from the bean at save time, so it must be set before Save runs.
            var transport = new BLSetJackpotArgs(bean.Jackpot.CreateTransport(), bean.Comment);
            SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_JACKPOT, server,
                   new object[] { transport.CreateTransport() }, typeof(BLJackpotInfo),
                   SaveFinished);
        }

        private void EditContestSettings()
        {
            var settings = bean.Jackpot.Settings;
            var logic = new ContestSettingActionLogic(server, linksManager);
            logic.Edit(settings.LeaderboardSettingsId, ContestType.CashDropV2, settings.LeaderboardScheduleType);
        }

        private void SaveFinished(object sender, AsyncCallEventArgs eventArgs)
        {
            // When AfterSave was never assigned, the null-conditional skips the call and the
            // result is dropped.
            bean.AfterSave?.Invoke(eventArgs.IsLoaded);
        }
    }
}
