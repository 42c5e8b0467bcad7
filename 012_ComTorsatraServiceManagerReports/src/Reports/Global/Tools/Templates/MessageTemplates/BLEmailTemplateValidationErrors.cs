/*
 * Gathers the server's validation results for one language of an email template, with one error
 * list per text field: sender name and address, recipient name and address, subject and body. Each
 * transport array is wrapped item by item through GetErrors.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates;

internal class BLEmailTemplateValidationErrors
{
	private readonly ICollection< BLEmailTemplateValidationError > fromEmailErrors;
	private readonly ICollection< BLEmailTemplateValidationError > fromNameErrors;
	private readonly LanguageCode                                  languageCode;
	private readonly ICollection< BLEmailTemplateValidationError > subjectErrors;
	private readonly ICollection< BLEmailTemplateValidationError > textErrors;
	private readonly ICollection< BLEmailTemplateValidationError > toNameErrors;
	private readonly ICollection< BLEmailTemplateValidationError > toEmailErrors;

	protected BLEmailTemplateValidationErrors ( TEmailTemplateValidationErrors errors,
						    IServer                        server )
	{
		// The language ties these errors to the template text that has the same LanguageCode.
		languageCode  = errors.language.Create ();

		fromEmailErrors = GetErrors ( errors.fromEmailErrors );
		fromNameErrors  = GetErrors ( errors.fromNameErrors );
		subjectErrors   = GetErrors ( errors.subjectErrors );
		textErrors      = GetErrors ( errors.textErrors );
		toNameErrors    = GetErrors ( errors.toNameErrors );
		toEmailErrors   = GetErrors ( errors.toEmailErrors );
	}

	/// <summary>
	/// Returns null rather than an empty list for a null or empty array, so callers must check each
	/// property for null. For example, two transport errors give a list of two, and zero give null.
	/// </summary>
	private static ICollection< BLEmailTemplateValidationError > GetErrors ( TEmailTemplateValidationError[] tErrors )
	{
		if ( CollectionUtils.IsEmpty ( tErrors ) )
		{
			return null;
		}

		// The list is sized to the array length because every item is added.
		ICollection< BLEmailTemplateValidationError > errors =
			new List< BLEmailTemplateValidationError > ( tErrors.Length );

		foreach ( TEmailTemplateValidationError error in tErrors )
		{
			errors.Add ( new BLEmailTemplateValidationError ( error ) );
		}

		return errors;
	}

	public ICollection< BLEmailTemplateValidationError > FromEmailErrors => fromEmailErrors;
	public ICollection< BLEmailTemplateValidationError > FromNameErrors => fromNameErrors;
	public LanguageCode                                  LanguageCode => languageCode;
	public ICollection< BLEmailTemplateValidationError > SubjectErrors => subjectErrors;
	public ICollection< BLEmailTemplateValidationError > TextErrors => textErrors;
	public ICollection< BLEmailTemplateValidationError > ToNameErrors => toNameErrors;
	public ICollection< BLEmailTemplateValidationError > ToEmailErrors => toEmailErrors;
}
