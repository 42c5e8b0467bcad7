/*
 * Adapts a function over a server list into an ordered-category text formatter. Format passes the
 * list it receives to the stored delegate and returns that delegate's string unchanged.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Base.Property.Formatters;

internal class DelegateOrderedCategoryPropertyFormatter : OrderedCategoryTextPropertyFormatter
{
    private readonly Func<IReadOnlyList<IServer>, string> _formatter;

    public DelegateOrderedCategoryPropertyFormatter(Func<IReadOnlyList<IServer>, string> formatter)
    {
        this._formatter = formatter;
    }
        
    protected override string Format(IReadOnlyList<IServer> servers) => this._formatter.Invoke(servers);
}
