/*
 * Carries an enabled flag and a collection of template ids for a set-enabled request.
 * CreateTransport copies the flag as is and converts the ids with TLConverter.PrepareGUIDArray;
 * EnableDisableEmailTemplateAction builds it for templates that do not use faces.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates.State;

internal class BLSetEnabledEmailTemplatesArgs : ITransportable<TSetEnabledEmailTemplatesArgs>
{
	private readonly bool enabled;

	private readonly ICollection<BLBaseGUID> templateGuids;

	public BLSetEnabledEmailTemplatesArgs(bool enabled, ICollection<BLBaseGUID> templateGuids)
	{
		this.enabled = enabled;
		this.templateGuids = templateGuids;
	}

	public TSetEnabledEmailTemplatesArgs CreateTransport()
	{
		return new TSetEnabledEmailTemplatesArgs
		{
			enabled = enabled,
			templateGuids = TLConverter.PrepareGUIDArray(templateGuids)
		};
	}
}
