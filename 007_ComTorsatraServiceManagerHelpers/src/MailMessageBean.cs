/*
 * Plain holder for a mail's recipient, subject and body.
 */
namespace Com.Torsatra.ServiceManager.Helpers
{
    public class MailMessageBean
    {
        public string to;
        public string subject;
        public string body;
    }
}
