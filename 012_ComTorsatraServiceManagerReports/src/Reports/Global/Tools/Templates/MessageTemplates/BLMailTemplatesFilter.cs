/*
 * Holds the search criteria for the mail template report and turns them into the server's filter
 * transport. Type, state and language are selectors, while name and message text are free strings.
 * The state selector also supplies the face list and the enabled and disabled flags sent to the
 * server.
 */
#region

using System;
using System.Linq;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

#endregion

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates;

[ Serializable ]
[ ClassVersion ( "1.2" ) ]
internal class BLMailTemplatesFilter : BLReportBaseFilter
{
	private TemplateTypesSelector templateTypes;
	private TemplateStatesSelector templateStates;

	[ DictionarySelector ( "SYNTH_LANGUAGES", false ) ]
	private ListSelector languages;

	private string templateName;
	private string messageText;

	#region Serialization support

	/// <summary>
	/// The serialization constructor hands SerializationInfo and the context to the base to restore
	/// the filter's state.
	/// </summary>
	protected BLMailTemplatesFilter ( SerializationInfo si,
					  StreamingContext ctx ) : base ( si, ctx ) { }

	protected BLMailTemplatesFilter () { }

	#endregion

	public BLMailTemplatesFilter ( IServer server ) : base ( server ) { }

	[ FilterCategory ]
	[ DisplayText ( "Type" ) ]
	public TemplateTypesSelector TemplateTypes
	{
		get => templateTypes;
		set => templateTypes = value;
	}

	[ FilterCategory ]
	[ DisplayText ( "State" ) ]
	public TemplateStatesSelector TemplateStates
	{
		get => templateStates;
		set => templateStates = value;
	}

	[ FilterCategory ]
	[ DisplayText ( "Language" ) ]
	public ListSelector Languages
	{
		get => languages;
		set => languages = value;
	}

	[ FilterCategory ]
	[ DisplayText ( "Name" ) ]
	[ EditMaskString ( EditMaskKeys.ALPHANUMERIC ) ]
	public string TemplateName
	{
		get => templateName;
		set => templateName = value;
	}

	[ FilterCategory ]
	[ DisplayText ( "Message text" ) ]
	[ EditMaskString ( EditMaskKeys.ALPHANUMERIC ) ]
	public string MessageText
	{
		get => messageText;
		set => messageText = value;
	}

	public override object GetTransport ()
	{
		// The states selection is read once and supplies three transport fields: returnEnabled,
		// returnDisabled and enabledOnFaces.
		TemplateStatesSelection statesFilter = TemplateStates.GetTemplateStatesSelection ();
		var faces       = statesFilter.Faces;
		// An empty face selection is sent as null rather than an empty array. For example, no
		// faces picked gives a null enabledOnFaces, and two faces give a two-item array.
		var facesArray = faces.Any ()
			                 ? faces.ToArray ()
			                 : null;
		// Strings, type ids and languages each pass through TLConverter before they are placed on
		// the transport.
		var transport = new TMailTemplatesFilter { name  = TLConverter.PrepareString ( TemplateName ),
			text = TLConverter.PrepareString ( MessageText ),
			templateTypes = TLConverter.PrepareGUIDArray ( TemplateTypes.GetSelectedIds () ),
			languages     = TLConverter.PrepareArray< LanguageCode > ( Languages ).ConvertToTransport (),
			returnEnabled = statesFilter.Enabled,
			returnDisabled = statesFilter.Disabled,
			enabledOnFaces = facesArray };

		return transport;
	}

	public override string[] GetOrderProperties ()
	{
		// Property names are listed as strings in order, so each entry must stay equal to the name
		// of a property declared above.
		return new[] { "TemplateName", "TemplateTypes", "TemplateStates", "Languages", "MessageText" };
	}
}
