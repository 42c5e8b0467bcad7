/*
 * Searches mail templates by faces, languages, name, text and template types. Two bools choose
 * whether enabled and disabled templates are returned, and both default to false.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TMailTemplatesFilter
        : TBaseFilter
    {
        public string[] enabledOnFaces;

        //filter parameters
        public TLangCode[] languages;

        public string name;
        public bool returnDisabled;
        public bool returnEnabled;
        public TGuid[] templateTypes;
        public string text;
    }
}
