/*
 * Enum converter keyed by BLBaseGUID that also accepts transport TGuid values, converting them
 * with TLConverterBase and then using the inherited lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.TransportLayer;
using JetBrains.Annotations;

namespace Com.Torsatra.ServiceManager.BizLogic
{
    public abstract class GuidEnumConverter<T> : EnumConverter<T, BLBaseGUID>
        where T : Enum
    {
        protected GuidEnumConverter(IReadOnlyDictionary<T, BLBaseGUID> enumTypes)
            : base(enumTypes)
        {
        }

        public T CreateEnum(TGuid guid)
        {
            BLBaseGUID id = TLConverterBase.GetBaseGUID(guid);
            return base.CreateEnum(id);
        }

        public IReadOnlyList<T> CreateEnumList(TGuid[] guids)
        {
            // If GetGUIDsList returns null, an empty list is used, so the result is an empty list
            // instead of an exception.
            List<BLBaseGUID> ids = TLConverterBase.GetGUIDsList(guids) ?? new List<BLBaseGUID>();
            return base.CreateEnumList(ids);
        }
    }
}
