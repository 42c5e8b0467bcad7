/*
 * A dialog for picking a medal and entering a comment, driven by an AwardPlayerBean it shares with
 * its caller. The form stays disabled until the bean raises OnMedalsLoaded: on success the medal
 * combo is filled and the form is enabled, and on failure the form closes. OK copies the chosen
 * medal and the comment into the bean, disables OK and calls Save. OnSaveCompleted then closes the
 * form on success or enables OK again on failure. Both bean handlers are detached when the form
 * closes.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors.Repository;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards
{
    internal sealed partial class AwardPlayerForm : BaseForm
    {
        private readonly AwardPlayerBean bean;

        public AwardPlayerForm(AwardPlayerBean bean)
        {
            InitializeComponent();
            // When PlayerName is null, the title set in the designer is kept.
            if (bean.PlayerName != null)
            {
                Text = string.Format(Properties.Resources.AWARD_PLAYER_DIALOG, bean.PlayerName);
            }
            // The form stays disabled until the medals arrive, so nothing can be clicked before
            // the combo is filled.
            Enabled = false;

            this.bean = bean;
            bean.OnMedalsLoaded += OnMedalsLoaded;
            bean.OnSaveCompleted += OnSaveCompleted;
            // Detaching on close means the bean no longer holds the form or calls Invoke on it
            // after it is disposed, which would throw ObjectDisposedException.
            FormClosed += (sender, e) =>
                {
                    bean.OnMedalsLoaded -= OnMedalsLoaded;
                    bean.OnSaveCompleted -= OnSaveCompleted;
                };
        }

        private void Activate()
        {
            if (bean.Medals != null)
            {
                if (bean.SelectedMedalId != null)
                {
                    // The bean's earlier medal choice is passed along with the medal list.
                    ComboHelper.AddComboDictionaryItems(bean.Medals, bean.SelectedMedalId, medalComboBox);
                }
                else
                {
                    ComboHelper.AddComboDictionaryItems(bean.Medals, medalComboBox);
                }
            }

            medalComboBox.Properties.PopupSizeable = true;
            ((IDictionary)typeof(RepositoryItem).GetProperty("PropertyStore", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(medalComboBox.Properties, null))["ComboPopupSize"] =
                new Size(medalComboBox.Width, medalComboBox.Properties.DropDownItemHeight * medalComboBox.Properties.Items.Count);

            // With no medals to choose from, OK stays disabled while the rest of the form is
            // enabled.
            okButton.Enabled = medalComboBox.Properties.Items.Count > 0;
            Enabled = true;
        }

        private void EnableSaving(bool enable)
        {
            okButton.Enabled = enable;
        }

        private void OnMedalsLoaded(bool isLoaded)
        {
            // Invoke runs the reaction on the form's own UI thread, whichever thread raised the
            // event.
            Invoke(new MethodInvoker(() =>
                    {
                        if (isLoaded)
                        {
                            Activate();
                        }
                        else
                        {
                            Close();
                        }
                    }));
        }

        private void OnSaveCompleted(bool success)
        {
            Invoke(new MethodInvoker(
                       () =>
                           {
                               if (success)
                               {
                                   Close();
                               }
                               else
                               {
                                   // OK is enabled again so the user can retry after a failed
                                   // save.
                                   EnableSaving(enable: true);
                               }
                           }));
        }

        private BLBaseGUID SelectedMedalId
        {
            // The cast expects each combo item to be a ComboDictionaryItem<BLBaseGUID>. It is read
            // only after okButton_Click has checked for a null selection.
            get { return ((ComboDictionaryItem<BLBaseGUID>)medalComboBox.SelectedItem).Key; }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (medalComboBox.SelectedItem == null)
            {
                return;
            }
            bean.SelectedMedalId = SelectedMedalId;
            bean.Comment = commentEdit.Text;
            // OK is disabled before Save so a second click cannot start another save while the
            // first is pending.
            EnableSaving(enable: false);
            bean.Save();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
