/*
 * Groups validation errors for one language's template text, with one
 * TEmailTemplateValidationError array for each checked field: from and to email, from and to name,
 * subject and text.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    /// Locates one error in the checked text by position and length. These fields are declared as
    /// Int32 and int, which are the same type.
    /// </summary>
    public class TEmailTemplateValidationError : TBaseTransportObject
    {
        public String description;
        public int length;
        public Int32 position;
    }

    public class TEmailTemplateValidationErrors : TBaseTransportObject
    {
        public TEmailTemplateValidationError[] fromEmailErrors;
        public TEmailTemplateValidationError[] fromNameErrors;
        public TLangCode language;
        public TEmailTemplateValidationError[] subjectErrors;
        public TEmailTemplateValidationError[] textErrors;
        public TEmailTemplateValidationError[] toEmailErrors;
        public TEmailTemplateValidationError[] toNameErrors;
    }
}
