using System;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Verification
{
    /// <summary>
    /// A visited player of the verification form, linked to the players reached from it so that
    /// stepping back and forth reuses them.
    /// </summary>
    internal class Player
    {
        public Player(BLBaseGUID id, DateTime? minDocDate = null)
        {
            Id = id;
            MinDocDate = minDocDate;
        }

        public BLBaseGUID Id { get; }

        public DateTime? MinDocDate { get; set; }

        public Player Prev { get; set; }

        public Player Next { get; set; }
    }
}
