/*
 * This is the dialog side of the permission-group change, and it talks to the action logic only
 * through a shared ChangeUserPermissionsGroupBean. The public constructor hooks OnLoad and OnSave
 * into the bean, and the logic calls them from async code. Each callback moves its work to the UI
 * thread with Invoke. Ok stays disabled until the group list loads and is disabled again while a
 * save runs. A successful save closes the form, and a failed save re-enables Ok.
 */
using System;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.PermissionsControl.ChangePermissionGroup
{
    internal partial class ChangeGroupForm
    {
        private readonly ChangeUserPermissionsGroupBean bean;

        private ChangeGroupForm()
        {
            InitializeComponent();
            // Save starts disabled so nothing can be submitted before the combo is filled.
            EnableSave(false);
        }

        public ChangeGroupForm(ChangeUserPermissionsGroupBean bean) : this()
        {
            this.bean = bean;
            bean.OnLoad = OnLoad;
            bean.OnSave = OnSave;
        }

        private BLBaseGUID CurrentPermission
        {
            get
            {
                return ComboHelper.GetSelectedKey<BLBaseGUID>(permissionsCombo);
            }
        }

        private bool ForAllSubagentsChecked
        {
            get
            {
                return forAllSubagentsCheckEdit.Checked;
            }
        }

        private void EnableSave(bool enabled)
        {
            saveButton.Enabled = enabled;
        }

        private void OnLoad(bool isLoaded)
        {
            // If loading fails, the combo stays empty and Ok stays disabled, so Cancel is the only
            // way out.
            Invoke(new MethodInvoker(delegate
            {
                if (isLoaded)
                {
                    ComboHelper.AddComboDictionaryItems(bean.PermissionGroups, permissionsCombo);
                    EnableSave(true);
                }
            }));
        }

        private void OnSave(bool isLoaded)
        {
            Invoke(new MethodInvoker(delegate
            {
                // The flag carries the save result. False keeps the dialog open so the user can
                // try again.
                if (isLoaded)
                {
                    Close();
                }
                else
                {
                    EnableSave(true);
                }
            }));
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            bean.PermissionGroupId = CurrentPermission;
            bean.ForAllSubagents = ForAllSubagentsChecked;
            // Ok is disabled before calling Save so a second click can't start another request
            // while one is pending. OnSave turns it back on only when the save fails.
            EnableSave(false);

            if (bean.Save != null)
            {
                bean.Save();
            }
        }

        private void canelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ChangeGroupForm_Load(object sender, EventArgs e)
        {
            Text = Resources.CHANGE_PERMISSION_GROUP;

            // The height stays fixed at the opening size, and the width can grow up to three times
            // its starting value.
            MinimumSize = new System.Drawing.Size(Width, Height);
            MaximumSize = new System.Drawing.Size(3 * Width, Height);
        }
    }
}
