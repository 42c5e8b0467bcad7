/*
 * Lets the user pick a comp points level for one or more players, add a comment and optionally
 * send a notification. Loading and saving are done by the bean: it fills the level combo through
 * UpdateGUIAfterLoading and reports the save result through UpdateGUIAfterSaving, and both
 * callbacks use Invoke to run on the form's UI thread. Choosing a level enables Assign and may
 * show a warning icon. Assign stays disabled from the click until the bean reports a failed save.
 */
using DevExpress.XtraEditors;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels
{
    internal partial class AssignCompPointsLevelForm : BaseForm
    {
        /// <summary>
        /// Holds the players, current levels, priorities and callbacks, and receives the reason and
        /// the notification flag before Save is invoked.
        /// </summary>
        private readonly AssignCompPointsLevelBean bean;

        private AssignCompPointsLevelForm()
        {
            InitializeComponent();
            DevExpressControlHelper.IncludeBarManager(this);
            // The comment length is capped at the length of the Chars256 mask string.
            reasonMemo.Properties.MaxLength = LocalValidityMasks.Chars256.Length;
            // Assign starts disabled and is enabled only once a level is selected in the combo.
            EnableSaving(false);
        }

        public AssignCompPointsLevelForm( AssignCompPointsLevelBean bean ) : this()
        {
            this.bean = bean;
            bean.UpdateGUIAfterLoading += UpdateGUIAfterLoading;
            bean.UpdateGUIAfterSaving += UpdateGUIAfterSaving;
            // The notification checkbox and the template button are hidden together when the bean
            // does not allow notifications.
            sendNotificationCheck.Visible=bean.EnableSendNotification;
            viewEmailTemplateButton.Visible=bean.EnableSendNotification;
        }

        private bool SendNotification => sendNotificationCheck.Checked;

        private void EnableSaving( bool enable )
        {
            saveButton.Enabled = enable;
        }

        private void UpdateGUIAfterLoading( bool isLoaded )
        {
            // If loading failed, the combo stays empty, so Assign can never be enabled.
            if (!isLoaded)
            {
                return;
            }

            Invoke(
                    new MethodInvoker(() =>
                    {
                        ComboHelper.AddComboDictionaryItems(bean.CompPointsLevels, levelsComboBoxEdit);
                    })
            );
        }

        private void UpdateGUIAfterSaving( bool saveDone )
        {
            Invoke(
                    new MethodInvoker(() =>
                    {
                        if(saveDone)
                        {
                            Close();
                        }
                        else
                        {
                            // Re-enables the button that saveButton_Click disabled, so the user
                            // can retry after a failed save.
                            EnableSaving(true);
                        }
                    })
            );
        }

        private void ShowWarning( bool show )
        {
            Invoke(
                    new MethodInvoker(() =>
                    {
                        DevExpressControlHelper.ShowLayoutItem(warningPictureEditLayoutControlItem, show);
                    })
            );
        }

        private void PlayerVIPLevelAssignForm_Load( object sender, EventArgs e )
        {
            var numberOfSelectedPlayers = bean.Players.Count;
            var levelInfo = bean.LevelsInfo.Info;
            if(numberOfSelectedPlayers == 1)
            {
                playersLabelControl.Text = CollectionUtils.GetFirstElement(bean.Players);
                currentLevelLabelControl.Text = levelInfo;
            }
            else
            {
                playersLabelControl.Text = numberOfSelectedPlayers.ToString();
                // For several players the label text can wrap, because it auto-sizes vertically.
                // The form grows by the change in the label's height; for example, 20 to 46 adds
                // 26.
                var heightOfLabel = currentLevelLabelControl.Height;
                currentLevelLabelControl.Text = levelInfo;
                Height += (currentLevelLabelControl.Height - heightOfLabel);
            }

            reasonMemo.Anchor |= System.Windows.Forms.AnchorStyles.Bottom;
            // The final size after any growth becomes the minimum, so the form cannot be shrunk
            // below its content.
            var minSize = new System.Drawing.Size(Width, Height);
            MinimumSize = minSize;
        }

        private void levelsComboBoxEdit_SelectedValueChanged( object sender, EventArgs e )
        {
            // SelectedItem is null when nothing is selected; the null check and EnableSaving both
            // rely on that.
            var selectedLevel = (ComboDictionaryItem<BLBaseGUID>) levelsComboBoxEdit.SelectedItem;
            ShowWarning(selectedLevel != null && IsLevelLessThenCurrent(selectedLevel.Key));
            EnableSaving(levelsComboBoxEdit.SelectedItem != null);
        }

        private bool IsLevelLessThenCurrent( BLBaseGUID selectedCompPointsLevelId )
        {
            // The warning applies only when neither the current nor the new level is manual. For
            // one player, current priority 3 and selected priority 1 give true.
            var editedLevel = bean.Priority[selectedCompPointsLevelId];
            if(bean.Players.Count == 1)
            {
                var currentLevel = bean.Priority[bean.LevelsGuid[0]];
                return currentLevel.Priority > editedLevel.Priority && !currentLevel.Manual && !editedLevel.Manual;
            }

            // For several players, each current level GUID is matched to its priority entry. First
            // throws if a GUID has no entry.
            var currentLevels = bean.LevelsGuid.Select(guid => bean.Priority.Where(item => Equals(item.Key, guid)).Select(item => item.Value).First())
                                    .ToList();
            // Warns if any player's current priority is above the selected one, as long as no
            // level involved is manual.
            return IsAnyPriorityLessThenCurrent(currentLevels, editedLevel) && !editedLevel.Manual &&
                   currentLevels.All(item => !item.Manual);
        }

        private static bool IsAnyPriorityLessThenCurrent( IEnumerable<BLPlayerLevelName> currentLevels, BLPlayerLevelName variablingLevel )
        {
            return currentLevels.Any(item => item.Priority > variablingLevel.Priority);
        }

        private void saveButton_Click( object sender, EventArgs e )
        {
            ComboHelper.SelectComboDictionaryItem(bean.CompPointsLevels, levelsComboBoxEdit);
            bean.Reason = reasonMemo.Text;
            bean.SendNotification = SendNotification;
            // Disabled before saving so repeat clicks cannot start a second save. If Save is null,
            // the button stays disabled.
            EnableSaving(false);
            bean.Save?.Invoke();
        }

        private void cancelButton_Click( object sender, EventArgs e )
        {
            Close();
        }

        private void helpHyperlinkLabelControl_Click( object sender, EventArgs e )
        {
            // The help link and the warning icon open the same documentation page.
            WebDocPages.DOCS_URL_THE_CASES_OF_CP_LEVEL_CHANGE.Open(bean.WebDocPageUrl);
        }

        private void viewEmailTemplateButton_Click( object sender, EventArgs e )
        {
            bean.View?.Invoke();
        }

        private void warningPictureEdit_Click( object sender, EventArgs e )
        {
            WebDocPages.DOCS_URL_THE_CASES_OF_CP_LEVEL_CHANGE.Open(bean.WebDocPageUrl);
        }
    }
}
