/*
 * Carries data between the mail dialog and its caller. The caller fills in UserType, the templates
 * and Save. The dialog's constructor sets OnLoad and OnSave, which the caller then invokes with a
 * success flag.
 */
using System;

using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.TemplatesList;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList {
    internal class SendMailToUsersBean {
        public String UserType {get; set;}
        public MessageTemplatesViewModel MessageTemplatesViewModel {get; set;}

        public Action Save;
        public BoolHandler OnLoad;
        public BoolHandler OnSave;
    }
}
