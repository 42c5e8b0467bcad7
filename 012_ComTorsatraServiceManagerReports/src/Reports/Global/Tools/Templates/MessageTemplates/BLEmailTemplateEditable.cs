/*
 * Holds an email template while it is being created or edited, and converts it back to a transport
 * for saving or validation. One constructor starts a blank template for a server, and the other
 * copies a transport template. Both finish by adding a blank text for each session language that
 * has none, so the texts dictionary has an entry for every language the session knows. During
 * conversion, the template type looked up in the session decides whether the per-face list or the
 * single enabled flag is sent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates;

internal class BLEmailTemplateEditable : BLBaseLogicTransportable< TEmailTemplate >
{
	private readonly bool nameChangeable;
	private readonly bool useFaces;
	private readonly IDictionary< LanguageCode, BLEmailTemplateText > emailTemplateTexts;
	private readonly ICollection< string > parameters;
	private readonly BLSessionData sessionData;
	private string name;
	private bool?           enabled;
	private BLBaseGUID      type;
	private IReadOnlyList< string > enabledOnFaces;

	/// <summary>
	/// A new template is named New template, can be renamed and is enabled; its type, parameters
	/// and useFaces stay unset. It starts enabled on each face where the email notification feature
	/// is on for this server.
	/// </summary>
	public BLEmailTemplateEditable ( IServer server )
	{
		sessionData                     = SessionDataCache.Instance[server];
		var        featureManager       = FeatureManager.Instance;
		var        emailNotificationFeature = new Feature ( FeatureKeys.EMAIL_NOTIFICATION );
		name = "New template";
		nameChangeable = true;
		enabled        = true;

		enabledOnFaces = sessionData.FacesDictionary.Keys
		                            .Where ( face => featureManager.HasFeature ( emailNotificationFeature,
			                            server,
			                            face ) )
		                            .ToList ();

		emailTemplateTexts = new Dictionary< LanguageCode, BLEmailTemplateText > ();
		AddDefaultTexts ();
	}

	protected BLEmailTemplateEditable ( TEmailTemplate template,
					    IServer        server )
		: base ( template )
	{
		sessionData     = SessionDataCache.Instance[server];
		name            = template.name;
		type            = TLConverterBase.GetBaseGUID ( template.type );
		nameChangeable  = template.nameChangeable;
		enabled         = template.enabled;
		useFaces        = template.useFaces;
		// enabledOnFaces stays null when the transport lists no faces.
		if ( !CollectionUtils.IsEmpty ( template.enabledOnFaces ) )
		{
			enabledOnFaces = template.enabledOnFaces.ToList ();
		}

		parameters = new List< string > ();

		// Stays empty if the transport has no parameters array.
		if ( template.parameters != null )
		{
			foreach ( string parameter in template.parameters )
			{
				parameters.Add ( parameter );
			}
		}

		emailTemplateTexts = new Dictionary< LanguageCode, BLEmailTemplateText > ();

		// Two transport texts with the same language would make Dictionary.Add throw
		// ArgumentException.
		foreach ( TEmailTemplateText text in template.texts )
		{
			var blText = new BLEmailTemplateText ( text );
			emailTemplateTexts.Add ( blText.LanguageCode, blText );
		}

		// This runs after the transport texts are added, so received texts are kept. For example,
		// with session languages en and de and only an en text received, de gets a blank entry.
		AddDefaultTexts ();
	}

	private void AddDefaultTexts ()
	{
		foreach ( var language in sessionData.Languages )
		{
			var langCode = language.Code;
			if ( !emailTemplateTexts.ContainsKey ( langCode ) )
			{
				emailTemplateTexts.Add ( langCode, new BLEmailTemplateText ( langCode ) );
			}
		}
	}

	public string Name {
		get => name;
		set => name = value;
	}
	public BLBaseGUID Type
	{
		get => type;
		set => type = value;
	}

	public bool NameChangeable => nameChangeable;

	public bool? Enabled
	{
		get => enabled;
		set => enabled = value;
	}

	public IReadOnlyList< string > EnabledOnFaces {
		get => enabledOnFaces;
		set => enabledOnFaces = value;
	}

	public IDictionary< LanguageCode, BLEmailTemplateText > EmailTemplateTexts => emailTemplateTexts;
	public ICollection< string > Parameters => parameters;

	public bool UseFaces => useFaces;

	protected override TEmailTemplate ConverToTransport ()
	{
		var emailTemplate = new TEmailTemplate { name  = name, type = TLConverter.PrepareGuid ( type ) };

		// This choice follows the type definition looked up in the session's EmailTemplateTypes,
		// not the useFaces value read from the transport.
		if ( sessionData.EmailTemplateTypes[type].UseFaces )
		{
			emailTemplate.enabledOnFaces = enabledOnFaces?.ToArray ();
		}
		else
		{
			emailTemplate.enabled = enabled;
		}

		// Parameters and nameChangeable are not written to the transport.
		if ( !CollectionUtils.IsEmpty ( emailTemplateTexts ) )
		{
			emailTemplate.texts = TLConverter.PrepareBizObjectListToTransportArray< TEmailTemplateText,
				BLEmailTemplateText > ( emailTemplateTexts.Values );
		}

		return emailTemplate;
	}

	public override string ToString () => name;
}
