/*
 * Drives the give-an-award dialog for one or more players. Call opens the form over a shared
 * AwardPlayerBean and then asks the server for the medal list. The answer fills bean.Medals and is
 * reported through bean.OnMedalsLoaded. When the form triggers bean.Save, one award request goes
 * out for all stored player ids with the chosen medal and comment, and the outcome is passed to
 * bean.OnSaveCompleted.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards
{
    internal class AwardPlayerActionLogic
    {
        private readonly IServer server;
        private readonly ICollection<BLBaseGUID> playerGuids;
        private readonly AwardPlayerBean bean = new AwardPlayerBean();

        public AwardPlayerActionLogic(string account, BLBaseGUID playerGuid, IServer server)
        {
            this.server = server;
            bean.Save = Save;
            bean.PlayerName = account;
            playerGuids = new BLBaseGUID[] { playerGuid };
        }

        /// <summary>
        /// Used for several players at once. Unlike the single-player constructor, it leaves
        /// bean.PlayerName unset.
        /// </summary>
        public AwardPlayerActionLogic(ICollection<BLBaseGUID> playerGuids, IServer server)
        {
            this.server = server;
            this.playerGuids = playerGuids;
            bean.Save = Save;
        }

        public void Call()
        {
            AwardPlayerForm awardPlayerForm = new AwardPlayerForm(bean);
            // The form is shown before the medal request starts, so bean.Medals is still unset
            // until OnMedalsLoaded runs.
            awardPlayerForm.Show();

            BLMedalFilter filter = new BLMedalFilter(server);
            filter.Status.Selected = true;
            SimplifiedServiceCall.AsyncCall(
                MethodIdCM.LIST_MEDALS,
                server,
                new object[]
                {
                    filter.GetTransport()
                },
                typeof(BLMedalListItem),
                OnMedalsLoaded);
        }

        private void Save()
        {
            BLCreatePlayerAward request = new BLCreatePlayerAward(server);
            request.PlayerIds = new BLGUIDList(playerGuids);
            request.MedalId = bean.SelectedMedalId;
            request.Comment = bean.Comment;

            SimplifiedServiceCall.AsyncCall(
                MethodIdCM.CREATE_PLAYER_AWARD,
                server,
                new object[]
                {
                    request.CreateTransport()
                },
                OnSaveCompleted);
        }

        private void OnMedalsLoaded(object sender, AsyncCallEventArgs eventArgs)
        {
            // If loading fails, the bean still receives an empty dictionary, so Medals is not null
            // after a load. A null medal name is stored as "<null>", and a duplicate medal id
            // would make Dictionary.Add throw.
            IDictionary<BLBaseGUID, string> medals = new Dictionary<BLBaseGUID, string>();
            if (eventArgs.IsLoaded)
            {
                foreach (BLMedalListItem medal in eventArgs.Objects)
                {
                    medals.Add(new BLBaseGUID((BLBaseGUID)medal.Guid), medal.Name ?? "<null>");
                }
            }
            bean.Medals = medals;

            if (bean.OnMedalsLoaded != null)
            {
                bean.OnMedalsLoaded.Invoke(eventArgs.IsLoaded);
            }
        }

        private void OnSaveCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            if (bean.OnSaveCompleted != null)
            {
                bean.OnSaveCompleted.Invoke(eventArgs.IsLoaded);
            }
        }
    }
}
