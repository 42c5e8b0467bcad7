/*
 * Copies one validation problem reported by the server: its description plus a position and a
 * length, both taken unchanged from the transport.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates;

internal class BLEmailTemplateValidationError
{
	private readonly string description;
	private readonly int    length;
	private readonly int    position;

	public BLEmailTemplateValidationError ( TEmailTemplateValidationError emailTemplateValidationError )
	{
		description = emailTemplateValidationError.description;
		length      = emailTemplateValidationError.length;
		position    = emailTemplateValidationError.position;
	}

	public string Description => description;

	public int Length => length;

	public int Position => position;
}
