/*
 * Connects the untyped IOrderedCategoryTextPropertyFormatter to a typed Format over servers. The
 * explicit interface method casts its object context to IReadOnlyList<IServer>, so a context of
 * another type throws InvalidCastException.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI.Formatters;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Base.Property.Formatters;

internal abstract class OrderedCategoryTextPropertyFormatter : IOrderedCategoryTextPropertyFormatter
{
    protected abstract string Format(IReadOnlyList<IServer> servers);

    string IOrderedCategoryTextPropertyFormatter.Format(object context) => this.Format((IReadOnlyList<IServer>)context);
}
