/*
 * Maps twelve client type members of a TSessionClientTypes transport object, from ANDROID to
 * WIN32, to BLBaseGUID properties with mixed-case names. Each value is created once in the
 * constructor, passing 0 as the first argument and the transport member as the second.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLSessionClientTypes 
    {
        /// <summary>
        /// Reads the members one after another with no check. If any read throws, the new
        /// expression does not complete and the caller gets no partly built instance.
        /// </summary>
        public BLSessionClientTypes(TSessionClientTypes transport)
        {
            Android = new BLBaseGUID(0, transport.ANDROID);
            Flash = new BLBaseGUID(0, transport.FLASH);
            Html5Casino = new BLBaseGUID(0, transport.HTML5CASINO);
            Html5Desktop = new BLBaseGUID(0, transport.HTML5DESKTOP);
            Html5Mobile = new BLBaseGUID(0, transport.HTML5MOBILE);
            Ios = new BLBaseGUID(0, transport.IOS);
            Mac = new BLBaseGUID(0, transport.MAC);
            // Sm and Websm keep the transport names SM and WEBSM as they stand, changing only the
            // letter case.
            Sm = new BLBaseGUID(0, transport.SM);
            Unknown = new BLBaseGUID(0, transport.UNKNOWN);
            Web = new BLBaseGUID(0, transport.WEB);
            Websm = new BLBaseGUID(0, transport.WEBSM);
            Win32 = new BLBaseGUID(0, transport.WIN32);
        }

        public BLBaseGUID Android { get; }
        public BLBaseGUID Flash { get; }
        public BLBaseGUID Html5Casino { get; set; }
        public BLBaseGUID Html5Desktop { get; }
        public BLBaseGUID Html5Mobile { get; }
        public BLBaseGUID Ios { get; }
        public BLBaseGUID Mac { get; }
        public BLBaseGUID Sm { get; }
        public BLBaseGUID Unknown { get; }
        public BLBaseGUID Web { get; }
        public BLBaseGUID Websm { get; }
        public BLBaseGUID Win32 { get; }
    }
}
