/*
 * Row view model for one initiator, adding Id and Type GUIDs to FoundUserItemViewModel. One
 * constructor is built from a search result and looks up the type label in the session
 * dictionaries. The other rebuilds a saved filter from id, type and name only.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User.View;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator.View
{
    internal class InitiatorListItemViewModel : FoundUserItemViewModel
    {
        public InitiatorListItemViewModel(InitiatorListItem initiatorListItem, SessionContext sessionContext)
        {
            // Id stays null when the list item has none, whereas Type is always wrapped.
            if (initiatorListItem.Id != null)
                Id = new BLBaseGUID(initiatorListItem.Id);

            Type = new BLBaseGUID(initiatorListItem.Type);
            // The label is looked up in the "DYID_INITIATOR_TYPE" dictionary, using the Type GUID
            // as the key.
            TypeString = sessionContext.Dictionaries.GetDictionary("DYID_INITIATOR_TYPE")[Type];
            Name = initiatorListItem.Name;
            FullName = initiatorListItem.FullName;
            Face = initiatorListItem.Face;
        }

        public InitiatorListItemViewModel(BLBaseGUID id, BLBaseGUID type, string name)
        {
            Id = id;
            Type = type;
            Name = name;
        }

        public BLBaseGUID Id { get; }

        public BLBaseGUID Type { get; }
    }
}
