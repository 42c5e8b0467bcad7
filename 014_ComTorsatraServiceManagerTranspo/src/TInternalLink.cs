/*
 * Link held by the localized news texts and notification texts: a type id, name and url, plus
 * tournament and tournament settings ids with their caption data.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TInternalLink : TBaseTransportObject
    {
        public TGuid internalLinkType;
        public string name;
        public TTournamentCaptionData tournamentCaption;
        public TGuid tournamentEntityId;
        public TTournamentSettingsCaptionData tournamentSettingsCaption;
        public TGuid tournamentSettingsEntityId;
        public string url;
    }
}
