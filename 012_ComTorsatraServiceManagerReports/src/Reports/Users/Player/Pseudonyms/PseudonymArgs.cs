/*
 * Holds one pseudonym's image bytes and name and turns them into a TPseudonym transport for the
 * server's set call.
 */
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Pseudonyms
{
    internal class PseudonymArgs : ITransportable<TPseudonym>
    {
        public PseudonymArgs(byte[] image, string pseudonym)
        {
            ImageValue = image;
            Pseudonym = pseudonym;
        }

        public byte[] ImageValue { get; }
        public string Pseudonym { get; }

        public TPseudonym CreateTransport()
        {
            // The date is read from TimeZoneManager's UTC clock when the transport is built, not
            // when the args object was created.
            TPseudonym transport = new TPseudonym
            {
                date = TimeZoneManager.Instance.GetUtcNow(),
                pseudonym = Pseudonym,
                imageValue = ImageValue
            };

            return transport;
        }
    }
}
