/*
 * This class drives the change-permission-group flow for one server. It owns the repository, the
 * target agents and the bean shared with the dialog, and it points the bean's Save at its own
 * Save. Call shows the form and then starts a load that it doesn't await. Load and Save are async
 * void, so each catches every exception and passes it to MessageHelper.ProcessError. Each reports
 * its outcome through the bean's callbacks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.PermissionsControl.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.PermissionsControl.ChangePermissionGroup
{
    class ChangePermissionsGroupActionLogic
    {
        private readonly ICollection<BLBaseGUID> users;
        private readonly ChangeUserPermissionsGroupBean bean;
        private readonly AgentPermissionsGroupRepository permissionsGroupsRepository;

        /// <summary>
        /// A single agent is wrapped in a one-element array.
        /// </summary>
        public ChangePermissionsGroupActionLogic(IServer server, BLBaseGUID user) : this(server, new [] { user })
        {
        }

        public ChangePermissionsGroupActionLogic(IServer server, ICollection<BLBaseGUID> users)
        {
            this.users = users;
            permissionsGroupsRepository = new AgentPermissionsGroupRepository(server);
            bean = new ChangeUserPermissionsGroupBean {Save = Save};
        }

        public void Call()
        {
            Form form = new ChangeGroupForm(bean);
            form.Show();

            // The form has to be created first, because its constructor sets bean.OnLoad. If it
            // weren't, the null-conditional call in Load would skip the callback.
            Load();
        }

        private async void Load()
        {
            try
            {
                var result = await permissionsGroupsRepository.GetAgentPermissionGroups();
                if (result.IsLoaded)
                {
                    // Each group Guid is mapped to its name. Duplicate Guids make ToDictionary
                    // throw, and that exception ends up in the catch below.
                    bean.PermissionGroups = result.Objects.Cast<BLPermissionsGroupName>()
                        .ToDictionary(group => group.Guid, group => group.Name);
                }

                // The callback runs whether or not loading succeeded, so the form decides what to
                // enable.
                bean.OnLoad?.Invoke(result.IsLoaded);
            }
            catch (Exception e)
            {
                MessageHelper.ProcessError(e);
            }
        }

        private async void Save()
        {
            try
            {
                AsyncCallEventArgs result = await permissionsGroupsRepository.ChangeAgentPermissionGroup(users, bean.PermissionGroupId, bean.ForAllSubagents);
                bean.OnSave?.Invoke(result.IsLoaded);
            }
            catch (Exception e)
            {
                MessageHelper.ProcessError(e);
            }
        }
    }
}
