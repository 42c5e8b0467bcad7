/*
 * Dialog that lists the given roles in a combo box and shows the selected role's permissions in a
 * borderless, single-column tree list. Its Copy button closes the dialog with DialogResult.OK,
 * after which the caller reads SelectedRole.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CSharpFunctionalExtensions;
using DevExpress.XtraTreeList.Nodes;
using JetBrains.Annotations;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.Common;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.AccessRoles
{
    internal partial class CopyPermissionsForm : BaseForm
    {
        private CopyPermissionsForm()
        {
            InitializeComponent();
            // Bolds the heading label that names the chosen role.
            roleLabelControl.Font = new Font( roleLabelControl.Font, FontStyle.Bold );
        }

        public CopyPermissionsForm( [NotNull] ICollection<BLAdminAccessRoleConfig> roles ) : this()
        {
            rolesComboBoxEdit.Properties.Items.AddRange( new List<BLAdminAccessRoleConfig>( roles ) );
            // Selects the first role so that the change handler fills the heading and the
            // permission list as soon as the dialog opens.
            rolesComboBoxEdit.SelectedIndex = 0;
        }

        public BLAdminAccessRoleConfig SelectedRole => (BLAdminAccessRoleConfig)rolesComboBoxEdit.SelectedItem;

        private void CopyPermissionsForm_Load( object sender, EventArgs e )
        {
            // The size at load time becomes the minimum size, so the dialog can grow but never
            // shrink below its designed layout.
            MinimumSize = new Size( Width, Height );
        }

        private void rolesComboBoxEdit_SelectedValueChanged( object sender, EventArgs e )
        {
            roleLabelControl.Text = $@"'{SelectedRole}' permissions:";

            // Batches the clear and the appends into a single redraw.
            assignedPermissionsTreeList.BeginUpdate();
            assignedPermissionsTreeList.ClearNodes();
            foreach ( var permission in SelectedRole.Permissions )
            {
                // Passing a null parent adds each permission as a top-level node, with the
                // permission as the value of the only column.
                assignedPermissionsTreeList.AppendNode( new object[] { permission }, (TreeListNode)null );
            }
            assignedPermissionsTreeList.EndUpdate();
        }
    }
}
