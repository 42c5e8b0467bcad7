/*
 * Opens the access rule editor for adding, viewing or editing, and each call builds a new
 * AccessRuleActionLogic. The three permission flags are checked once in the constructor against
 * the given server, so an existing instance never sees later permission changes. Add and Edit
 * attach the caller's callback to AfterSave before Call, so the callback receives the save outcome
 * and the saved rule. View passes no callback.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules
{
    internal abstract class AccessRuleNavigationService
    {
        private readonly IServer server;
        private readonly BLBaseGUID[] creatableAccessAreasTypes;
        private readonly BLBaseGUID selectedAccessAreaId;

        public AccessRuleNavigationService(IServer server,
            string createPermission,
            string editPermission,
            string viewPermission,
            BLBaseGUID[] creatableAccessAreasTypes,
            BLBaseGUID selectedAccessAreaId)
        {
            this.server = server;
            this.creatableAccessAreasTypes = creatableAccessAreasTypes;
            this.selectedAccessAreaId = selectedAccessAreaId;
            CreateEnabled = PermissionsUtils.Check(createPermission, server);
            EditEnabled = PermissionsUtils.Check(editPermission, server);
            ViewEnabled = PermissionsUtils.Check(viewPermission, server);
        }

        /// <summary>
        /// The constructor leaves this unset, so subclasses set it before Add runs; Add passes it
        /// to the new editor logic together with the creatable area types and the preselected area.
        /// </summary>
        protected BLBaseGUID UserType { get; set; }

        public bool ViewEnabled { get; }

        public bool CreateEnabled { get; }

        public bool EditEnabled { get; }

        public void Add(Action<bool, BLAccessRules> action)
        {
            var actionLogic = new AccessRuleActionLogic(server, UserType, 
                creatableAccessAreasTypes, selectedAccessAreaId);
            actionLogic.AfterSave += action;
            actionLogic.Call();
        }

        public virtual void View(BLBaseGUID accessRuleId)
        {
            var actionLogic = new AccessRuleActionLogic(server, accessRuleId, OperationType.View);
            actionLogic.Call();
        }

        public void Edit(BLBaseGUID levelStructureId, Action<bool, BLAccessRules> action)
        {
            var actionLogic = new AccessRuleActionLogic(server, levelStructureId, OperationType.Edit);
            actionLogic.AfterSave += action;
            actionLogic.Call();
        }
    }
}
