/*
 * Adds a confirm-then-delete report action for selected message templates that skips any template
 * flagged as a system notification. CheckState enables the action only while at least one
 * deletable template is selected. Execute asks for confirmation, collects the remaining Guids and
 * sends one delete call to the server through EmailTemplateRepository.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates
{
    class DeleteEmailTemplateAction : MultiSelectionReportAction
    {
        public override string GetCaption()
        {
            return "Delete template";
        }

        protected override string Permission => "Delete email template";

        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            return GetCreatableTemplates(selectedObjects).Any();
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            if (MessageHelper.ShowQuestionMessage(Resources.QUESTION_DELETE_RECORDS) != DialogResult.Yes)
            {
                return;
            }
            // In a mixed selection, system notifications are silently left out, so only the other
            // templates are deleted.
            ICollection <BLBaseGUID> templates =
                GetCreatableTemplates(selectedObjects).Select(template => template.Guid).Cast<BLBaseGUID>().ToList();
            var repository = new EmailTemplateRepository(server);
            MethodCallInfo call = repository.DeleteMailTemplates(templates);
            new MethodsSerialCall(server,null, call).Call();
        }

        /// <summary>
        /// Every selected object must be a BLTemplate, because Cast throws InvalidCastException on
        /// any other row type.
        /// </summary>
        private static ICollection<BLTemplate> GetCreatableTemplates(ICollection<BLBase> selectedObjects)
        {
            return selectedObjects.Cast<BLTemplate>().Where(template=>!template.SystemNotification).ToList();
        }
    }
}
