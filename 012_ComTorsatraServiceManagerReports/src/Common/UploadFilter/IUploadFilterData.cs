/*
 * Filter data tied to a server connection: a filter kind, an id, a loaded flag, a value with its
 * inner type and an optional preference id; it can be cleared, cloned and disposed.
 */
namespace Com.Torsatra.ServiceManager.Reports.Common.UploadFilter
{
    using System;
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.CommManagers;

    public interface IUploadFilterData : ICloneable, IDisposable
    {
        QueryFilterTypeKey FilterType { get; }

        ServerConnect Server { get;}

        BLBaseGUID FilterId { get; set; }

        bool FilterLoaded { get; }

        object Value { get; set; }

        Type InnerType { get; }
        
        Guid? PreferenceId { get; set; }

        void Clear();
    }
}
