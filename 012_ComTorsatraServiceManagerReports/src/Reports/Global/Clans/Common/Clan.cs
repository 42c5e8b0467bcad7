using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Common
{
    /// <summary>
    /// Class represents business key for clan.
    /// </summary>
    class Clan: Entity
    {
        /// <summary>
        /// Overload for callers that also know the balance; the other constructor leaves Balance
        /// unset.
        /// </summary>
        public Clan(BizLogic.BLBaseGUID id, string name, string face, Money balance) : this(id,name,face)
        {
            Balance = balance;
        }

        public Clan(BizLogic.BLBaseGUID id, string name, string face) : base(id)
        {
            // A name or face that is null, empty or only whitespace is rejected, so every Clan has
            // both.
            if (string.IsNullOrWhiteSpace(name))
            {
                // ArgumentNullException is thrown for blank text as well as for null.
                throw new ArgumentNullException(nameof(name));
            }

            Name = name;

            if (string.IsNullOrWhiteSpace(face))
            {
                throw new ArgumentNullException(nameof(face));
            }

            Face = face;
        }

        public string Name { get; }

        public string Face { get; }

        /// <summary>
        /// Flag shows if clan games are enabled.
        /// </summary>
        public bool IsGamesEnabled { get; set; }

        /// <summary>
        /// Logo of clan.
        /// </summary>
        public byte[] Logo { get; set; }

        /// <summary>
        /// Description of clan.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Director of clan.
        /// </summary>
        public BLUser Director { get; set; }
        /// <summary>
        /// Read-only, and set only through the four-argument constructor.
        /// </summary>
        public Money Balance { get; }
    }
}
