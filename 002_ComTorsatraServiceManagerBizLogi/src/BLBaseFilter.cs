/*
 * Abstract base for query filters. It holds a display name, an apply-on-select flag, an optional
 * paging window and the server query id from the last request. Paging is written to the
 * serialization stream and to the transport filter only when the runtime type carries
 * PagingAttribute. SetChanged(true) drops the stored query id, and SetQuery stores a new one and
 * clears the changed flag. The server link is not serialized: DeserializeFilter passes the server
 * in the StreamingContext, and the serialization constructor reattaches it from there.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using TransportLayer = Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.BizLogic
{
    [Serializable]
    public abstract class BLBaseFilter : ISerializable, IDistributeQuerySupport, ITransportable, IEditable, IValidity
    {
        /// <summary>
        /// The version of the running class. It is compared with loadingversion, which holds the
        /// version read from a stream, to detect filters saved by another class version.
        /// </summary>
        private string version = "1.0.0.0";
        private string loadingversion = "1.0.0.0";
        private string queryId;
        private bool changed;

        /// <summary>
        /// Not serialized. It is restored only when the StreamingContext passed to deserialization
        /// carries an IServer.
        /// </summary>
        [NonSerialized]
        private IServer targetServer;

        private string name = "";
        /// <summary>
        /// Zero-based internally. The FirstRecord property shifts it to a one-based value for
        /// editing.
        /// </summary>
        protected int firstRecord;
        protected int maxCountRecord = 100;
        private bool applyOnSelect;
        private const string PAGING_CATEGORY = "Paging";
        private bool isDistributeQuerySupport = true;

        protected BLBaseFilter()
        {
            SetInstanceVersion();
        }

        protected BLBaseFilter(IServer server) : this()
        {
            targetServer = server;
        }

        protected BLBaseFilter(SerializationInfo si, StreamingContext ctx)
        {
            SetInstanceVersion();
            // Overwrites the value just set by SetInstanceVersion with the stored one, so
            // IsInvalidVersion reports a mismatch after loading an older stream.
            loadingversion = si.GetString("Version");
            name = si.GetString("Name");
            applyOnSelect = si.GetBoolean("ApplyOnSelect");
            var server = ctx.Context as IServer;
            if (server != null)
            {
                targetServer = server;
            }
            // The paging keys are written only when HasPaging is true. For other filters the
            // lookup throws SerializationException, and the defaults of 0 and 100 stay.
            try
            {
                firstRecord = si.GetInt32("FirstRecord");
            }
            catch (SerializationException) { }
            try
            {
                maxCountRecord = si.GetInt32("MaxCountRecord");
            }
            catch (SerializationException) { }
        }

        public abstract object GetTransport();

        private void SetInstanceVersion()
        {
            version = VersionController.Instance.GetClassVersionFull(GetType());
            loadingversion = version;
        }

        private static void AddValue(SerializationInfo si, string key, object value)
        {
            si.AddValue(key, value);
        }

        public virtual void GetObjectData(SerializationInfo si, StreamingContext ctx)
        {
            AddValue(si, "Name", name);
            AddValue(si, "ApplyOnSelect", applyOnSelect);
            AddValue(si, "Version", version);
            // Paging values go into the stream only for types marked with PagingAttribute, which
            // is why the deserialization constructor tolerates their absence.
            if (HasPaging)
            {
                AddValue(si, "FirstRecord", firstRecord);
                AddValue(si, "MaxCountRecord", maxCountRecord);
            }
        }

        protected virtual TransportLayer.TBaseFilter InitFilter(TransportLayer.TBaseFilter baseFilter)
        {
            return InitBaseFilter(baseFilter);
        }

        protected TransportLayer.TBaseFilter InitBaseFilter(TransportLayer.TBaseFilter baseFilter)
        {
            // The query id is copied even when it is null, which is the case after
            // SetChanged(true) has dropped it.
            baseFilter.queryId = queryId;
            if (HasPaging)
            {
                baseFilter.firstRecord = firstRecord;
                baseFilter.maxCountRecord = maxCountRecord;
            }
            return baseFilter;
        }

        public bool HasPaging => Attribute.IsDefined(GetType(), typeof(PagingAttribute));

        /// <summary>
        /// Both strings go through the Version constructor, which throws if either is not in a
        /// version format.
        /// </summary>
        public bool IsInvalidVersion => new Version(loadingversion) != new Version(version);

        public virtual bool IsAppliable()
        {
            return true;
        }

        protected IServer TargetServer
        {
            get => targetServer;
            set => targetServer = value;
        }

        public string Name { get => name;
            set => name = value;
        }

        [DescriptionText("Apply on select")]
        [DisplayText("Apply on select")]
        public bool ApplyOnSelect { get => applyOnSelect;
            set => applyOnSelect = value;
        }

        [DescriptionText("First record in result list")]
        [OrderedCategory(PAGING_CATEGORY, 10)]
        [DisplayText("First record")]
        [EditMaskString(EditMaskKeys.MaskNumberOnly)]
        [MinMax(1, 999999999)]
        public int FirstRecord
        { 
            // Maps the zero-based field to a one-based value. A stored 0 shows as 1, and setting 5
            // stores 4.
            get => firstRecord+1;
            set => firstRecord = value-1;
        }

        [DescriptionText("Maximum count record in result list")]
        [OrderedCategory(PAGING_CATEGORY, 10)]
        [DisplayText("Page size")]
        [EditMaskString(EditMaskKeys.MaskNumberOnly)]
        [RecordCount]
        public int MaxCountRecord
        { 
            get => maxCountRecord;
            set => maxCountRecord = value;
        }

        /// <summary>
        /// Copies all state into another filter, including loadingversion and the server link. The
        /// target keeps the version its own constructor set.
        /// </summary>
        protected void CopyTo(BLBaseFilter filter)
        {
            filter.name = name;
            filter.firstRecord = firstRecord;
            filter.maxCountRecord = maxCountRecord;
            filter.queryId = queryId;
            filter.changed = changed;
            filter.applyOnSelect = applyOnSelect;
            filter.loadingversion = loadingversion;
            filter.targetServer = targetServer;
            filter.isDistributeQuerySupport = isDistributeQuerySupport;
        }

        /// <summary>
        /// Returns null unless a subclass overrides it. CopyTo is the helper for filling a new
        /// instance.
        /// </summary>
        public virtual BLBaseFilter Copy()
        {
            return null;
        }

        public override string ToString()
        {
            return Name;
        }

        protected string GetQueryId()
        {
            return queryId;
        }

        /// <summary>
        /// Storing a new query id marks the filter as unchanged.
        /// </summary>
        public void SetQuery(string newQueryId)
        {
            queryId = newQueryId;
            changed = false;
        }

        public bool IsDistributeQuerySupport { get => isDistributeQuerySupport;
            set => isDistributeQuerySupport = value;
        }

        /// <summary>
        /// Marking the filter changed discards the query id, so InitBaseFilter sends none with the
        /// next request.
        /// </summary>
        public void SetChanged(bool stateChanged)
        {
            changed = stateChanged;
            if (changed)
            {
                queryId = null;
            }
        }

        public virtual ValidityData GetValidityData(EditMaskKeys editMaskKeys)
        {
            return null;
        }

        /// <summary>
        /// Признак сериализации с помощью механизма сериализации .net и соответственно нативного представления данного фильтра на сервере
        /// </summary>
        public virtual bool Native
        {
            get { return false; }
        }

        /// <summary>
        /// The stream is returned with its position at the end of the written data.
        /// DeserializeFilter rewinds it before reading.
        /// </summary>
        public static MemoryStream SerializeFilter(BLBaseFilter filter) {
            var binaryFormatter = new BinaryFormatter();
            var stream = new MemoryStream();
            binaryFormatter.Serialize(stream, filter);

            return stream;
        }

        /// <summary>
        /// The server placed in the StreamingContext is what the serialization constructor reads
        /// back into targetServer.
        /// </summary>
        public static BLBaseFilter DeserializeFilter(MemoryStream data, IServer server) {
            var binaryFormatter = new BinaryFormatter(
                new SurrogateSelector(),
                new StreamingContext(StreamingContextStates.File, server));

            data.Position = 0;
            // The "as" cast yields null when the stream holds an object that is not a
            // BLBaseFilter.
            return binaryFormatter.Deserialize(data) as BLBaseFilter;
        }
    }
}
