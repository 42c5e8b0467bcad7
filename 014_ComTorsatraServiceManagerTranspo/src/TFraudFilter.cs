/*
 * Fraud criteria: a three-state banned flag and id arrays for captcha results and third-party
 * software. It derives from TBaseTransportObject rather than TBaseFilter, so it has no paging
 * fields.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TFraudFilter : TBaseTransportObject
    {
        //Статус бана
        public bool? banned;
        public TGuid[] captchaResults;
        public TGuid[] thirdPartySoft;
    }
}
