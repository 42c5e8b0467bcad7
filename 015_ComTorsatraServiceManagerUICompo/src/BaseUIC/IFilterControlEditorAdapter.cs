using System;
using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC
{
    /// <summary>
    /// Tells the grid's filter editor which column types need an editor with a mask, the mask, and
    /// how an entered value is turned into the column's type.
    /// </summary>
    public interface IFilterControlEditorAdapter
    {
        bool IsEditorRequiredForType(Type columnType);

        ValidityData GetValidityData(Type columnType);

        object ParseValue(object value, Type columnType);
    }
}
