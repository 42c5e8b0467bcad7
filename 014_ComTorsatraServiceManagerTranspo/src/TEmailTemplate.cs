/*
 * Describes one email template: its type, name, languages and faces, one TEmailTemplateText per
 * text, and flags for creation, renaming, system notification and validity.
 */
using System;
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TEmailTemplate
        : TIdentifiableTransportObject
    {
        public bool creatable;

        /// <summary>
        /// enabled is a nullable bool, so an unset value can be told apart from false.
        /// </summary>
        public bool? enabled;

        public String[] enabledOnFaces;

        public TLangCode[] languages;

        public String name;

        public bool nameChangeable;

        public String[] parameters;

        public bool systemNotification;

        public TEmailTemplateText[] texts;
        public TGuid    type;

        /// <summary>
        /// Is templates for all faces or not
        /// </summary>
        public bool useFaces;

        public bool valid;
    }
}
