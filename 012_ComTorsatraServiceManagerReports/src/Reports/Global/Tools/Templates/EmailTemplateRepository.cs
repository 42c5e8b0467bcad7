/*
 * Describes the email template server calls. Most methods return a MethodCallInfo that pairs a
 * method id with its argument array and the type the result is read as, and they leave running the
 * call to the caller. The two item lookups instead go through DictionarySimplifiedServiceCall and
 * return a task. Both lookups share one method id and differ only in their arguments: one passes a
 * template type and no ids, the other passes ids and no type.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DictionaryService;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates.State;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates;

internal class EmailTemplateRepository : BaseRepository
{
	public EmailTemplateRepository ( IServer server ) : base ( server )
	{ }

	public MethodCallInfo SetEnabledMailTemplates ( BLSetEnabledEmailTemplatesArgs args )
	{
		// The args object is turned into its transport form before it goes into the argument
		// array, and the result is read as BLTemplate.
		return new MethodCallInfo ( MethodIdCM.SET_ENABLED_MAIL_TEMPLATES,
			[args.CreateTransport ()],
			typeof ( BLTemplate ) );
	}

	public MethodCallInfo SetMailTemplateFaces ( BLSetMailTemplateFacesArgs args )
	{
		return new MethodCallInfo ( MethodIdCM.SET_MAIL_TEMPLATE_FACES,
			[args.CreateTransport ()],
			typeof ( BLTemplate ) );
	}

	public MethodCallInfo GetMailTemplateForEdit ( BLBaseGUID emailTemplateId )
	{
		// The GUID goes into the argument array unconverted, unlike DeleteMailTemplates, which
		// first turns its ids into a GUID array.
		return new MethodCallInfo ( MethodIdCM.GET_MAIL_TEMPLATE_FOR_EDIT,
			[emailTemplateId],
			typeof ( BLEmailTemplateEditable ) );
	}

	public MethodCallInfo ValidateMailTemplateTexts ( BLEmailTemplateEditable emailTemplate )
	{
		// Takes the same editable object that SetMailTemplate saves, but reads the result as
		// per-language validation errors.
		return new MethodCallInfo ( MethodIdCM.VALIDATE_MAIL_TEMPLATE_TEXTS,
			[emailTemplate],
			typeof ( BLEmailTemplateValidationErrors ) );
	}

	public MethodCallInfo SetMailTemplate ( BLEmailTemplateEditable emailTemplate )
	{
		return new MethodCallInfo ( MethodIdCM.SET_MAIL_TEMPLATE,
			[emailTemplate],
			typeof ( BLTemplate ) );
	}


	public MethodCallInfo DeleteMailTemplates ( ICollection< BLBaseGUID > templateIds )
	{
		return new MethodCallInfo ( MethodIdCM.DEL_MAIL_TEMPLATES,
			[TLConverter.PrepareGUIDArray ( templateIds )],
			typeof ( BLTemplate ) );
	}

	/// <summary>
	/// Only the template type is set here, and the ids are null.
	/// </summary>
	public Task< DictionaryServiceResult< BLEntityItem > > GetMailTemplateItems ( BLBaseGUID emailTemplateType ) =>
		DictionarySimplifiedServiceCall.AsyncCallTask<BLEntityItem> ( DictionaryServiceMethodIdCM.GET_MAIL_TEMPLATE_ITEMS,
			server,
			new BLEmailTemplateItemArgs ( emailTemplateType, null ) );

	/// <summary>
	/// Only the ids are set here, and the type is null; this uses the same method id as
	/// GetMailTemplateItems.
	/// </summary>
	public
		Task< DictionaryServiceResult< BLEntityItem > > GetMailTemplateItemsByIds ( ICollection< BLBaseGUID > templateIds ) =>
		DictionarySimplifiedServiceCall.AsyncCallTask<BLEntityItem> ( DictionaryServiceMethodIdCM.GET_MAIL_TEMPLATE_ITEMS,
			server,
			new BLEmailTemplateItemArgs ( null, templateIds ) );
}
