/*
 * Builds the dictionary-service arguments for email template item lookups, adding the template
 * type GUID to the id collection that the base keeps.
 */
#region

using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DictionaryService;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

#endregion

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates;

internal class BLEmailTemplateItemArgs : BLBaseEntityItemArgs< TEmailTemplateItemArgs >
{
	private readonly BLBaseGUID templateType;

	public BLEmailTemplateItemArgs ( BLBaseGUID                                       templateType,
					 ICollection< BLBaseGUID > ids )
		: base ( ids )
	{
		this.templateType = templateType;
	}

	protected override TEmailTemplateItemArgs CreateConcreteTransport ()
	{
		// A null templateType is passed to PrepareGuid unchanged; the repository relies on this
		// when it looks items up by ids alone.
		return new TEmailTemplateItemArgs { templateType  = TLConverter.PrepareGuid ( templateType ) };
	}
}
