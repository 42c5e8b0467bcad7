/*
 * Collects the email templates selectable for one notification: the default template, labelled
 * with a suffix, plus any named templates from the transport data, all merged into AllTemplates.
 * The constructor converts the ids and builds a map of the named templates. It then hands that map
 * to SetTemplates, which relies on DefaultEmailTemplateId and TemplateId already being set.
 * CreateTransport sends the selection back and uses null to mean the default.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;
using static Com.Torsatra.ServiceManager.BizLogic.TLConverterBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PaymentSystemSettings 
{ 

    internal class BLPaymentSystemTemplatesInfo : ITransportable<TGuid>
    {
        private readonly string defaultEmailTemplate;

        public BLPaymentSystemTemplatesInfo(
            TGuid templateId, TNamedEmailTemplate[] templateNames, 
            TGuid defaultEmailTemplateId, string defaultEmailTemplate)
        {
            DefaultEmailTemplateId = TLConverterBase.GetBaseGUID(defaultEmailTemplateId);
            // A default name of "Standard" is shown as "Standard (default)".
            this.defaultEmailTemplate = defaultEmailTemplate + " (default)";
            // A null incoming id means the default template is selected.
            TemplateId = templateId == null ? DefaultEmailTemplateId : TLConverterBase.GetBaseGUID(templateId);

            IDictionary<BLBaseGUID, string> templates = null;
            if (!CollectionUtils.IsEmpty(templateNames))
            {
                templates = new Dictionary<BLBaseGUID, string>(templateNames.Length);
                foreach (var templateName in templateNames)
                {
                    // Dictionary.Add throws if two named templates share an id.
                    templates.Add(TLConverterBase.GetBaseGUID(templateName.guid), templateName.name);
                }
            }
            SetTemplates(templates);
        }

        private void SetTemplates(IDictionary<BLBaseGUID, string> templates)
        {
            AllTemplates = new Dictionary<BLBaseGUID, string>();
            if (DefaultEmailTemplateId != null)
            {
                AllTemplates.Add(DefaultEmailTemplateId, defaultEmailTemplate);
            }
            if (CollectionUtils.IsEmpty(templates))
            {
                return;
            }
            foreach (var template in templates)
            {
                // Add throws if a named template reuses the default template's id, which was added
                // first.
                AllTemplates.Add(template.Key, template.Value);
            }
            // Reached only when named templates exist, because of the early return above. A
            // selection that matches none of the entries falls back to the default id.
            if (TemplateId != null && !AllTemplates.ContainsKey(TemplateId))
            {
                TemplateId = DefaultEmailTemplateId;
            }
        }
        public BLBaseGUID TemplateId { get; set; }
        public IDictionary<BLBaseGUID, string> AllTemplates { get; private set; }
        public BLBaseGUID DefaultEmailTemplateId { get; }

        public TGuid CreateTransport()
        { 
            // Returns null when nothing is selected or the default is selected, so the server
            // receives a concrete id only for a non-default choice.
            return TemplateId == null || TemplateId.Equals(DefaultEmailTemplateId) ? null : TLConverter.PrepareGuid(TemplateId);
        }
    }
}
