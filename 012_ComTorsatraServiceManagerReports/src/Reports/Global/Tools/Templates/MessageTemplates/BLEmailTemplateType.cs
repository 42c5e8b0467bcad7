/*
 * Read-only view of an email template type sent by the server: its name, whether templates of it
 * can be created, its parameter names, and whether enablement is tracked per face.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates;

public class BLEmailTemplateType : BLBaseIdentifiableObject< TEmailTemplateType >
{
	private readonly string                  name;
	private readonly bool                    creatable;
	private readonly ICollection< string > parameters;
	private readonly bool                    useFaces;

	public BLEmailTemplateType ( TEmailTemplateType emailTemplateType ) : base ( emailTemplateType )
	{
		name      = emailTemplateType.name;
		creatable = emailTemplateType.creatable;

		// Parameters stays null when the transport has none; otherwise it is a read-only copy of
		// the transport's list.
		if ( !CollectionUtils.IsEmpty ( emailTemplateType.parameters ) )
		{
			parameters = new List< string > ( emailTemplateType.parameters ).AsReadOnly ();
		}

		useFaces = emailTemplateType.useFaces;
	}

	public string Name => name;

	public bool Creatable => creatable;

	public ICollection< string > Parameters => parameters;

	public bool UseFaces => useFaces;
}
