/*
 * Closes a remote game session that is not yet finished, from a single selected row. The action
 * checks the session's status and, on execute, wraps the session in an editable object and passes
 * it to the logic class. The logic class fills a bean with the session's amounts and its game and
 * wallet data, computes a payout, and shows a close form built on that bean. The bean carries
 * payout-recompute and save callbacks bound to the logic instance. Saving writes the edited
 * amounts back, verifies them, and starts the close call only if verification reports no problems.
 */
using System;
using System.Windows;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteGameSession
{
    class CloseRemoteGameSessionAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Close remote game session";
        }

        protected override string Permission => "Close remote game session (Server Explorer)";

        protected override bool CheckState(BLBase selectedObject)
        {
            var remoteGameSession = (BLRemoteGameSession)selectedObject;

            // The action is enabled unless the status equals the Finished constant cached for the
            // session's own server.
            return !remoteGameSession.Status.Selected.Equals(SessionDataCache.Instance[remoteGameSession.Server].Constants.RemoteGameSessionStatus.Finished);
        }

        protected override void Execute(BLBase selectedObject)
        {
            var remoteGameSession = (BLRemoteGameSession)selectedObject;
            // Each execution creates its own logic instance, so every form opened gets a separate
            // bean.
            new CloseRemoteGameSessionActionLogic(new BLRemoteGameSessionEditable(remoteGameSession), remoteGameSession.Server).Call();
        }
    }

    class CloseRemoteGameSessionActionLogic
    {
        private readonly BLRemoteGameSessionEditable remoteGameSession;
        private readonly IServer server;
        private readonly RemoteGameSessionBean bean;

        public CloseRemoteGameSessionActionLogic(BLRemoteGameSessionEditable remoteGameSession, IServer server)
        {
            this.remoteGameSession = remoteGameSession;
            this.server = server;

            // PayoutChanged and Save are stored as delegates on the bean, so any holder of the
            // bean can recompute the payout or trigger saving on this instance.
            bean = new RemoteGameSessionBean
            {
                SeamlessWalletFeatureEnabled = FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.SEAMLESS_WALLET), server),
                PayoutChanged = PayoutChanged,
                Save = Save
            };
        }

        public void Call()
        {
            bean.PlayerNickname = remoteGameSession.PlayerInfo;
            bean.StartDate = remoteGameSession.StartDate;
            bean.BuyIn = remoteGameSession.BuyIn;
            bean.BonusBuyIn = remoteGameSession.BonusBuyIn;
            bean.GameBonusBuyIn = remoteGameSession.GameBonusBuyIn;
            // Bet, win and revenue amounts are unwrapped with Value into plain numbers, while
            // BuyIn keeps its money type.
            bean.Bet = remoteGameSession.Bet.Value;
            bean.BonusBet = remoteGameSession.BonusBet.Value;
            bean.GameBonusBet = remoteGameSession.GameBonusBet.Value;
            bean.Win = remoteGameSession.Win.Value;
            bean.HouseRevenue = remoteGameSession.HouseRevenue.Value;
            bean.Comment = remoteGameSession.Comment;
            bean.RemoteSystem = remoteGameSession.RemoteSystemName;
            bean.Game = remoteGameSession.GameName;

            var sessionDataCache = SessionDataCache.Instance[server];
            // The remote game's configuration, looked up by the session's game GUID, supplies the
            // casino flag and the wallet id that decides wallet type and currency.
            var game = sessionDataCache.GamesConfig.RemoteGamesDictionary[remoteGameSession.GameGuid];
            bean.IsCasinoGame = game.Casino;
            var walletId = game.Wallet;
            bean.SelectedWalletType = sessionDataCache.GetWalletType(walletId);
            bean.CurrencyCode = sessionDataCache.GetWalletCurrencyCode(walletId);
            bean.FormatProvider = SessionDataCache.Instance.GetServerFormatProvider(server);

            // This must run after SelectedWalletType is set, because SetPayout reads its Guid.
            SetPayout();

            var form = new CloseRemoteGameSessionForm(bean) {Text = Resources.CLOSE_REMOTE_GAME_SESSION};
            form.Show();
        }

        private void SetPayout()
        {
            var walletType = bean.SelectedWalletType.Guid;
            // Bonus bets are not part of the payout; for example, buy-in 100, win 30 and bet 50
            // give 100 + 30 - 50 = 80.
            bean.Payout = bean.BuyIn + new Money(bean.Win, walletType) - new Money(bean.Bet, walletType);
        }

        private void PayoutChanged()
        {
            SetPayout();
        }

        private bool Save()
        {
            // Every edited amount is wrapped in the same wallet type before it is written back.
            var walletType = bean.SelectedWalletType.Guid;
            remoteGameSession.Bet = new Money(bean.Bet, walletType);
            remoteGameSession.BonusBet = new Money(bean.BonusBet, walletType);
            remoteGameSession.GameBonusBet = new Money(bean.GameBonusBet, walletType);
            remoteGameSession.Win = new Money(bean.Win, walletType);
            remoteGameSession.HouseRevenue = new Money(bean.HouseRevenue, walletType);
            remoteGameSession.Comment = bean.Comment;

            // An empty verification list means the edited session is valid.
            var list = remoteGameSession.Verify();

            if (CollectionUtils.IsEmpty(list))
            {
                var method = new CasinoServiceMethodCall(MethodIdCM.CLOSE_REMOTE_GAME_SESSION, new object[] { remoteGameSession }, server);
                // The close call is only started here, so Save returns true without waiting for
                // its result.
                method.StartAsync();
            }
            else
            {
                MessageHelper.ShowErrorMessage(Com.Torsatra.ServiceManager.BizLogic.BLHelper.GetStringFromList(list));
                // Returning false reports the verification failure, but the amounts already
                // written to the editable session stay as edited.
                return false;
            }

            return true;
        }
    }
}
