/*
 * Indexes server dictionary records into two nested lookups, both keyed first by dictionary name:
 * one keyed by GUID id and one keyed by string id. The constructor wraps each transport record and
 * files it under its GUID when it has one, otherwise under its string id, and rejects records that
 * have neither. CheckIds and CheckId then filter GUIDs against one GUID-keyed dictionary, treating
 * records hidden by features as absent. ContainsId searches both lookups.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.Dictionaries
{
    public class ServerDictionariesContainer
    {
	    /// <summary>
	    /// A single record with neither id makes the constructor throw, so no container is produced
	    /// for that input.
	    /// </summary>
	    public ServerDictionariesContainer(TServerDictionaryRecord[] serverDictionaryRecords)
	    {
		    GuidServerDictionaryRecords =
			    new Dictionary<string, IDictionary<BLBaseGUID, BLServerDictionaryRecord>>();
		    StringServerDictionaryRecords =
			    new Dictionary<string, IDictionary<string, BLServerDictionaryRecord>>();

		    foreach (var tServerDictionaryRecord in serverDictionaryRecords)
		    {
			    var dictionaryRecord = new BLServerDictionaryRecord(tServerDictionaryRecord);

                    // A GUID takes precedence, so a record carrying both ids is filed only in the
                    // GUID lookup and cannot be found by its string id.
                    if(dictionaryRecord.Id != null)
                    {
				AddDictionaryRecord(GuidServerDictionaryRecords, dictionaryRecord, dictionaryRecord.Id);
			    }
                    else if (!string.IsNullOrEmpty(dictionaryRecord.StringID))
                    {
				AddDictionaryRecord(StringServerDictionaryRecords, dictionaryRecord, dictionaryRecord.StringID);
			    }
                    else throw new TorsatraException("id or stringId must be not null");
		    }
	    }

	    /// <summary>
	    /// The inner dictionary for a dictionary name is created when its first record arrives. For
	    /// a repeated id the first record is kept and later ones are ignored. For example, two
	    /// records in dictionary "X" with the same GUID leave only the first in the lookup.
	    /// </summary>
	    private static void AddDictionaryRecord<T>(
		    IDictionary<string, IDictionary<T, BLServerDictionaryRecord>> dictionaryRecords,
		    BLServerDictionaryRecord dictionaryRecord, T id)
	    {
		    IDictionary<T, BLServerDictionaryRecord> recordsByDictionaries;
		    var dictionaryId = dictionaryRecord.Dictionary;

		    if (dictionaryRecords.ContainsKey(dictionaryId))
		    {
			    recordsByDictionaries = dictionaryRecords[dictionaryId];
		    }
		    else
		    {
			    recordsByDictionaries = new Dictionary<T, BLServerDictionaryRecord>();
			    dictionaryRecords.Add(dictionaryId, recordsByDictionaries);
		    }

		    if (!recordsByDictionaries.ContainsKey(id))
		    {
			    recordsByDictionaries.Add(id, dictionaryRecord);
		    }
	    }

	    /// <summary>
	    /// True if the name appears in either lookup. CheckIds and CheckId consult only the GUID
	    /// lookup, so they still throw for a name known only by string ids.
	    /// </summary>
	    public bool ContainsId(string dictionaryId)
	    {
		    return GuidServerDictionaryRecords.ContainsKey(dictionaryId) || StringServerDictionaryRecords.ContainsKey(dictionaryId);
	    }

	    /// <summary>
	    /// Returns the ids that exist in the dictionary and are not hidden, in input order, keeping
	    /// any duplicates. For example, ids [a, b, a], where b is hidden, give [a, a]. An empty
	    /// input gives an empty list.
	    /// </summary>
	    public ICollection<BLBaseGUID> CheckIds(string dictionaryId, IEnumerable<BLBaseGUID> ids)
	    {
		    if (!GuidServerDictionaryRecords.ContainsKey(dictionaryId))
		    {
			    throw new TorsatraException("Unknown dictionaryId: " + dictionaryId);
		    }

		    var recordsByDictionaries = GuidServerDictionaryRecords[dictionaryId];
		    ICollection<BLBaseGUID> checkedIds = new List<BLBaseGUID>();

		    foreach (var id in ids)
		    {
			    if (recordsByDictionaries.ContainsKey(id) &&
				    !recordsByDictionaries[id].HiddenByFeatures)
			    {
				    checkedIds.Add(id);
			    }
		    }

		    return checkedIds;
		    }

	    /// <summary>
	    /// Applies the same rule as CheckIds to one id: it must be present and not hidden by
	    /// features.
	    /// </summary>
	    public bool CheckId(string dictionaryId, BLBaseGUID id)
	    {
		    if (!GuidServerDictionaryRecords.ContainsKey(dictionaryId))
		    {
			    throw new TorsatraException("Unknown dictionaryId: " + dictionaryId);
		    }

		    var recordsByDictionaries = GuidServerDictionaryRecords[dictionaryId];
		    return recordsByDictionaries.ContainsKey(id) && !recordsByDictionaries[id].HiddenByFeatures;
	    }


	    public IDictionary<string, IDictionary<BLBaseGUID, BLServerDictionaryRecord>> GuidServerDictionaryRecords { get; }

		public IDictionary<string, IDictionary<string, BLServerDictionaryRecord>> StringServerDictionaryRecords { get; }
    }
}
