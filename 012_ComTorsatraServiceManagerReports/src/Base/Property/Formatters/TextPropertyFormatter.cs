/*
 * Public base for display and description text formatters. The explicit
 * ITextPropertyFormatter.Format casts its object context to a server list and hands it to the
 * subclass's Format.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI.Formatters;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Base.Property.Formatters;

public abstract class TextPropertyFormatter : ITextPropertyFormatter
{ 
    protected abstract string Format(IReadOnlyList<IServer> servers);

    string ITextPropertyFormatter.Format(object context) => this.Format((IReadOnlyList<IServer>)context);
}
