/*
 * Shared state between EmailTemplateActionLogic and the edit form. The logic fills it with
 * languages, faces, types and the template, and the form reads them. Save and Validate are set by
 * the logic for the form to call. The On callbacks go the other way, as progress handlers for
 * server calls.
 */
using System;
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates
{
    class EmailTemplateBean
    {
        public Action Save;
        public Action Validate;
      
        /// <summary>
        /// Read when each server call is built, so they must be set before Call, Validate or Save
        /// runs.
        /// </summary>
        public Action<bool> OnValidate;
        public Action<bool> OnSave;
        public Action<bool> OnLoad;

        public BLEmailTemplateEditable EmailTemplateEditable { get; set; }
        
        /// <summary>
        /// Keyed by language. Null when the last validation reported no errors.
        /// </summary>
        public IDictionary<LanguageCode, BLEmailTemplateValidationErrors> EmailTemplateValidationErrors { get; set; }

        public OperationType OperationType { get; set; }

        public IDictionary<BLBaseGUID, string> TemplateTypes { get; set; }
        
        public IDictionary<BLBaseGUID, BLEmailTemplateType> EmailTemplateTypesConfig { get; set; }

        public IDictionary<LanguageCode, Language> Languages { get; set; }

        public IReadOnlyDictionary<string, IReadOnlyList<string>> FacesByDomains { get; set; }

        public LanguageCode DefaultLanguageCode { get; set; }

        public bool TypeChangeable { get; set; }

        public bool IsFaceAdmin { get; set; }
    }
}
