/*
 * Holds one language's version of an email template: sender, recipient, subject and body. It is
 * either created blank for a language or copied from a transport text, and it converts back to a
 * transport with the same fields.
 */
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates;

internal class BLEmailTemplateText : BLBaseLogicTransportable< TEmailTemplateText >
{
	private readonly LanguageCode languageCode;
	private       string text;
	private       string fromName;
	private       string fromMail;

	private string toName;
	private string toEmail;
	private string subject;

	/// <summary>
	/// Every text field stays null until it is set.
	/// </summary>
	public BLEmailTemplateText ( LanguageCode languageCode ) => this.languageCode = languageCode;

	public BLEmailTemplateText ( TEmailTemplateText text ) : base ( text )
	{
		// The received body's line endings go through StringUtils.ReplaceEndsOfLines; the body is
		// sent back as stored, with no reverse step.
		this.text    = StringUtils.ReplaceEndsOfLines ( text.text );
		languageCode = text.language.Create ();
		subject      = text.subject;
		fromName     = text.fromName;
		fromMail     = text.fromEmail;
		toName       = text.toName;
		toEmail      = text.toEmail;
	}

	public string FromName {
		get => fromName;
		set => fromName = value;
	}
	public string FromMail {
		get => fromMail;
		set => fromMail = value;
	}
	public string Subject {
		get => subject;
		set => subject = value;
	}
	public string ToName {
		get => toName;
		set => toName = value;
	}
	public string ToEmail {
		get => toEmail;
		set => toEmail = value;
	}

	public LanguageCode LanguageCode => languageCode;
	public string       Text {
		get => text;
		set => text = value;
	}

	protected override TEmailTemplateText ConverToTransport ()
	{
		// Field names differ between the two sides only for the sender address: fromMail maps to
		// fromEmail, and the other fields match one to one.
		return new TEmailTemplateText { language = languageCode.ConvertToTransport (),
			text                                 = text,
			subject                              = subject,
			fromEmail                            = fromMail,
			fromName                             = fromName,
			toName                               = toName,
			toEmail                              = toEmail };
	}
}
