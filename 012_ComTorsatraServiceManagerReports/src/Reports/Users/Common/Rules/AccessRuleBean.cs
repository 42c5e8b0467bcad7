/*
 * Holds the state and callbacks for an access rule editor in one mutable object. It carries the
 * rule settings being edited, GUID-keyed lookups of user types and access areas, the available
 * languages, the operation type and the selected access area. It also carries conditions data and
 * a help page link.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules.BizObj;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules
{
    internal class AccessRuleBean
    {
        public BLAccessRuleSettings AccessRuleSettings { get; set; }

        public ValidityData LoginLike { get; set; }

        public IDictionary<BLBaseGUID, string> UserTypes { get; set; }

        public IReadOnlyList<Language> Languages { get; set; }

        public BLUserAccessRuleEditorConfig Config { get; set; }

        public IDictionary<BLBaseGUID, string> AccessAreas { get; set; }

        public OperationType OperationType { get; set; }

        public LanguageCode DefaultLanguageCode { get; set; }

        public BLUserAccessAreas UserAccessAreas { get; set; }

        public bool AccessAreaNotChangeable { get; set; }

        /// <summary>
        /// The four callbacks and AccessAreaChanged are public delegate fields, not events, so
        /// assigning one replaces any handler set before, and calling one that was never assigned
        /// throws unless it is checked for null first.
        /// </summary>
        public Action Save;

        public Action<bool> OnLoad;

        public Action<bool> OnSave;

        public Action OnCancel;

        public BLBaseGUID UserTypeId { get; set; }

        public ICollection<BLBaseGUID> AvailableAccessAreaIds { get; set; }

        public BLBaseGUID SelectedAccessAreaId { get; set; }

        public Action<BLBaseGUID> AccessAreaChanged;

        public ConditionsData ConditionsData { get; set; }

        public WebDocPageUrl WebDocPageUrl { get; set; }
    }
}
