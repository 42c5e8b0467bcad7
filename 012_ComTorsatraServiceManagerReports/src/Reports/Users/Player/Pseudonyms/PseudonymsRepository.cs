/*
 * Wraps three pseudonym server calls: setting one pseudonym, setting the config horizon and
 * deleting by GUID. Each call builds a one-element argument array and goes through
 * SimplifiedServiceCall.AsyncCallTask. It returns the task, so callers await the
 * AsyncCallEventArgs and check IsLoaded themselves.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Pseudonyms
{
    internal class PseudonymsRepository : BaseRepository
    {
        public PseudonymsRepository(IServer server) : base(server)
        {
        }

        public Task<AsyncCallEventArgs> SetPseudonym(byte[] image, string pseudonym)
        {
            PseudonymArgs args = new PseudonymArgs(image, pseudonym);
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.SET_PSEUDONYM, server, new object[] { args.CreateTransport() }, (System.Type)null);
        }

        public Task<AsyncCallEventArgs> SetPseudonymsConfig(System.DateTime horizon)
        {
            // The horizon is wrapped in a BLPseudonymConfig so that it travels as that type's
            // transport.
            BLPseudonymConfig args = new BLPseudonymConfig(horizon);
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.SET_PSEUDONYMS_CONFIG, server, new object[] { args.CreateTransport() }, (System.Type)null);
        }

        public Task<AsyncCallEventArgs> DeletePseudonyms(IReadOnlyList<BLBaseGUID> ids)
        {
            // TLConverter turns the GUID list into a transport array; this call, unlike the two
            // set calls, names BLPseudonym as its type.
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.DELETE_PSEUDONYMS, server, new object[] { TLConverter.PrepareGuidArray(ids) }, typeof(BLPseudonym));
        }
    }
}
