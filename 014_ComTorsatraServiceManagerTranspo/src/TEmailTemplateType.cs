using System;
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    /// A template type, giving the parameters and rules shared by its templates.
    /// </summary>
    public class TEmailTemplateType
        : TIdentifiableTransportObject
    {
        public bool creatable;
        public String name;
        public String[] parameters;

        /// <summary>
        /// Question: Should templates be separated by faces
        /// </summary>
        public bool useFaces;
    }
}
