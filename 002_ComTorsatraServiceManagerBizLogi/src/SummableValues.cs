/*
 * Keeps a list of objects together with their summable values, taken in the same order.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.BizLogic {
    public class SummableValues<T> : ISummableValuesContainer where T: ISummableValueObject {
        public SummableValues(IReadOnlyList<T> objects) {
            Objects = objects;
            // Values is computed once, at construction, so it reflects each object's SummableValue
            // at that moment and shares indexes with Objects.
            Values = objects.Select(summableValueObject => summableValueObject.SummableValue).ToList();
        }

        public IReadOnlyList<T> Objects { get; }
        public IReadOnlyList<ISummableValue> Values { get; }
    }
}
