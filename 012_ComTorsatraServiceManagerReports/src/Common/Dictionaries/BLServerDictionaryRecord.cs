/*
 * Immutable business-level copy of one server dictionary record, built from its transport form.
 * Each field is copied once at construction and exposed through a read-only property, and the
 * transport GUID is converted to BLBaseGUID.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.Dictionaries
{
    public class BLServerDictionaryRecord
    {
        private readonly string dictionary;
        private readonly string stringID;
        private readonly string value;
        private readonly BLBaseGUID id;
        private readonly bool hiddenByFeatures;

        /// <summary>
        /// The argument is dereferenced without a null check, so a null record throws.
        /// </summary>
        public BLServerDictionaryRecord(TServerDictionaryRecord serverDictionaryRecord)
        {
            dictionary = serverDictionaryRecord.dictionary;
            stringID = serverDictionaryRecord.stringID;
            value = serverDictionaryRecord.value;
            id = serverDictionaryRecord.guid.GetBaseGUID();
            hiddenByFeatures = serverDictionaryRecord.hiddenByFeatures;
        }

        public string Dictionary => dictionary;

        public string StringID => stringID;

        public string Value => value;

        public BLBaseGUID Id => id;

        public bool HiddenByFeatures => hiddenByFeatures;
    }
}
