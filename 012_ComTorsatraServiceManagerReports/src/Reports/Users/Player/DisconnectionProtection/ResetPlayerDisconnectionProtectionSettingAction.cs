/*
 * Action on a selected player that resets the player's poker and Chinese poker
 * disconnection-protection settings. CheckState enables it only for an enabled player with at
 * least one of the two game kinds available, meaning the feature is on and a setting id exists.
 * Execute shows the reset dialog with only those kinds offered. It then collects the setting ids
 * for the boxes left checked and sends them in one server call. The reply is read as player
 * summary objects.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using DevExpress.Mvvm;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.BaseUI;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Com.Torsatra.ServiceManager.Reports.Registrators;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.DisconnectionProtection
{
    class ResetPlayerDisconnectionProtectionSettingAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Reset disconnection settings";
        }

         protected override string Permission => "Reset player disconnection settings (Player Explorer)";

        /// <summary>
        /// The cast assumes the selection is a BLPlayerSummaryInfoForPlayer; any other BLBase
        /// throws InvalidCastException.
        /// </summary>
        protected override bool CheckState(BLBase selectedObject)
        {
            BLPlayerSummaryInfoForPlayer playerInfo = (BLPlayerSummaryInfoForPlayer)selectedObject;
            var server = selectedObject.Server;
            return UserHelper.IsPlayerEnabled(playerInfo) &&
                (IsPokerEnabled(playerInfo, server) || IsChineseEnabled(playerInfo, server));
        }

        protected override void Execute(BLBase selectedObject)
        {
            var playerInfo = (BLPlayerSummaryInfoForPlayer)selectedObject;
            var server = selectedObject.Server;
            // The same two checks as CheckState decide which check boxes the dialog shows.
            var form = new ResetPlayerDisconnectionProtectionSettingForm(playerInfo.Account.ToString(),
                                                                         IsPokerEnabled(playerInfo, server), IsChineseEnabled(playerInfo, server));
            // Cancel or closing the dialog ends here, and no server call is made.
            if (form.ShowDialog() != DialogResult.OK)
                return;

            // With both boxes checked the list holds two ids, poker first; with only Chinese
            // checked it holds one.
            var playerDisconnectionProtectionSettingIds = new List<BLBaseGUID>();
            if (form.ResetPoker)
                playerDisconnectionProtectionSettingIds.Add(playerInfo.PokerDpSettingId);

            if (form.ResetChinese)
                playerDisconnectionProtectionSettingIds.Add(playerInfo.ChineseDpSettingId);

            // The call's return value is not used here; the summary result types let the reply be
            // read as refreshed player objects.
            SimplifiedServiceCall.AsyncCall(
                MethodIdCM.RESET_PLAYER_DISCONNECTION_PROTECTION_SETTING, server,
                new object[]
                {
                    TLConverter.PrepareGUIDArray(playerDisconnectionProtectionSettingIds),
                },
                new[] { typeof(BLPlayerSummaryInfo), typeof(BLPlayerSummaryInfoForPlayer) });
        }

        /// <summary>
        /// Requires both the server feature and a setting id; the id check keeps nulls out of the
        /// list built in Execute.
        /// </summary>
        private static bool IsChineseEnabled(BLPlayerSummaryInfoForPlayer playerInfo, BizLogic.IServer server)
        {
            return FeatureManager.Instance.HasFeature(new BaseUI.Feature(FeatureKeys.CHINESE_POKER_RING_GAMES), server) &&
                   playerInfo.ChineseDpSettingId != null;
        }

        private static bool IsPokerEnabled(BLPlayerSummaryInfoForPlayer playerInfo, BizLogic.IServer server)
        {
            return FeatureManager.Instance.HasFeature(new BaseUI.Feature(FeatureKeys.POKER_RING_GAMES), server) &&
                   playerInfo.PokerDpSettingId != null;
        }
    }
}
