using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Common.UploadFilter
{
    /// <summary>
    /// A filter field that holds either a typed value or a list uploaded to the server under
    /// FilterId. The field's QueryFilterSelectorAttribute says what the list is matched against.
    /// </summary>
    public class UploadFilterData<T> : IUploadFilterData
    {
        public UploadFilterData(SelectorParameters parameters)
        {
            if (parameters.Attribute is not QueryFilterSelectorAttribute selectorParams)
            {
                throw new TorsatraException("Wrong selector attribute. Use QueryFilterSelectorAttribute");
            }

            FilterType = selectorParams.FilterType;
            Server = (ServerConnect)parameters.Server;
        }

        private UploadFilterData(UploadFilterData<T> other)
        {
            FilterType = other.FilterType;
            Server = other.Server;
            FilterId = (BLBaseGUID)other.FilterId?.Clone();
            Value = other.Value;
            PreferenceId = other.PreferenceId;
        }

        public QueryFilterTypeKey FilterType { get; }

        public ServerConnect Server { get; }

        public BLBaseGUID FilterId { get; set; }

        /// <summary>
        /// A list counts as loaded once the server has given it an id.
        /// </summary>
        public bool FilterLoaded => FilterId != null;

        public T Value { get; set; }

        object IUploadFilterData.Value
        {
            get => Value;
            set => Value = value == null ? default : (T)value;
        }

        public Type InnerType => typeof(T);

        public Guid? PreferenceId { get; set; }

        public void Clear()
        {
            FilterId = null;
        }

        public object Clone()
        {
            return new UploadFilterData<T>(this);
        }

        public void Dispose()
        {
            Clear();
        }
    }
}
