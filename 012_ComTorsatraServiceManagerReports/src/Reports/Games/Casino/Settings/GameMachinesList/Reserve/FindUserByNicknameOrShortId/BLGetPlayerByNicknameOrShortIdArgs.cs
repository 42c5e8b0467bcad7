/*
 * Builds the request transport for a player search from one nickname mask, an optional face name
 * and a set of player statuses. The constructor stores the values, and CreateTransport copies into
 * the transport only the filters that are present.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList.Reserve.FindUserByNicknameOrShortId {
    internal class BLGetPlayerByNicknameOrShortIdArgs : ITransportable<TGePlayerByNicknameOrShortIdArgs> {
        readonly IEnumerable<string> nickname;
        readonly string face;
        readonly IReadOnlyList<BLBaseGUID> playerStatuses;

        public BLGetPlayerByNicknameOrShortIdArgs(string nickname, string face, IReadOnlyList<BLBaseGUID> playerStatuses) {
            this.face = face;
            // Wraps the single mask in a one-element array. The array is never empty, even when
            // nickname is null, so in that case CreateTransport sends an array holding one null.
            this.nickname = new[] { nickname };
            this.playerStatuses = playerStatuses;
        }

        public TGePlayerByNicknameOrShortIdArgs CreateTransport() {
            var transport = new TGePlayerByNicknameOrShortIdArgs();

            if (nickname != null && nickname.Any()) {
                transport.nicknames = nickname.ToArray();
            }

            // A null or empty face leaves faceNames unset, so no face filter is sent.
            if (!string.IsNullOrEmpty(face)) {
                transport.faceNames = new string[]{face };
            }

            // Statuses go through TLConverter on every call, whether or not any were given.
            transport.playerStatuses = TLConverter.PrepareGuidArray(playerStatuses);
            return transport;
        }
    }
}
