/*
 * Holds a list of template ids and a list of face names, and CreateTransport copies them into a
 * TSetMailTemplateFacesArgs. The faces become an array, or null when the list is null, and the ids
 * are converted with TLConverter.PrepareGuidArray.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates;

internal class BLSetMailTemplateFacesArgs : ITransportable<TSetMailTemplateFacesArgs>
{
	private readonly IReadOnlyList<BLBaseGUID> templateIds;

	private readonly IReadOnlyList<string> faces;

	public BLSetMailTemplateFacesArgs(IReadOnlyList<BLBaseGUID> templateIds, IReadOnlyList<string> faces)
	{
		this.templateIds = templateIds;
		this.faces = faces;
	}

	public TSetMailTemplateFacesArgs CreateTransport()
	{
		return new TSetMailTemplateFacesArgs
		{
			faces = faces?.ToArray(),
			templateGuids = TLConverter.PrepareGuidArray(templateIds)
		};
	}
}
