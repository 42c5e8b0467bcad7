/*
 * Holds one language's sender, recipient, subject and body for a template, each as a plain string.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TEmailTemplateText
        : TIdentifiableTransportObject
    {
        public String fromEmail;

        public String fromName;

        public TLangCode language;

        public String subject;
        public String text;
        public String toEmail;
        public String toName;
    }
}
