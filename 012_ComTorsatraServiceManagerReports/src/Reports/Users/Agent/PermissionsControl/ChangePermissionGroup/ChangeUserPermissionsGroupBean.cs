/*
 * This is the state shared between the action logic and the dialog. It holds the loaded group
 * names, the chosen group, the sub-agent flag and three delegates. The form sets OnLoad and
 * OnSave, and the logic sets Save. PermissionGroups stays null until a load succeeds.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.PermissionsControl.ChangePermissionGroup
{
    class ChangeUserPermissionsGroupBean
    {
        private IDictionary<BLBaseGUID, string> permissionGroups;

        private BLBaseGUID permissionGroupId;
        private bool forAllSubagents;

        public BoolHandler OnLoad;
        /// <summary>
        /// The form's Ok handler calls this after copying the selection into the bean.
        /// </summary>
        public SimpleHandler Save;
        public BoolHandler OnSave;

        public IDictionary<BLBaseGUID, string> PermissionGroups
        {
            get { return permissionGroups; }
            set { permissionGroups = value; }
        }

        public BLBaseGUID PermissionGroupId
        {
            get { return permissionGroupId; }
            set { permissionGroupId = value; }
        }

        public bool ForAllSubagents
        {
            get { return forAllSubagents; }
            set { forAllSubagents = value; }
        }
    }
}
