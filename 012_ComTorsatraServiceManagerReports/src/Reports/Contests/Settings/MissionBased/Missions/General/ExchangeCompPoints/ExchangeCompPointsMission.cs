/*
 * Represents a mission to exchange comp points into one or more wallet pockets. The constructor
 * validates through the same paths used later: CompPoints rejects zero, and SetTargetPockets
 * rejects a null or empty list. A constructed mission therefore always has a nonzero amount and at
 * least one target pocket.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common.Wallet;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.ExchangeCompPoints
{
    internal class ExchangeCompPointsMission : Mission
    {
        private int compPoints;
        private readonly List<WalletPocket> targetPockets;

        public ExchangeCompPointsMission(IReadOnlyList<MissionName> names, int compPoints,
            IReadOnlyList<WalletPocket> targetPockets) : base(names)
        {
            CompPoints = compPoints;
            // The list must exist before SetTargetPockets runs, because that method clears and
            // fills this field.
            this.targetPockets = new List<WalletPocket>();
            SetTargetPockets(targetPockets);
        }

        public override MissionType MissionType => MissionType.ExchangeCompPoints;

        public int CompPoints
        {
            get => compPoints;

            set
            {
                // Only 0 is rejected; for example 0 throws TorsatraException and 10 is stored.
                if (value == decimal.Zero)
                {
                    throw new TorsatraException($"{nameof(CompPoints)} cant be zero");
                }

                compPoints = value;
            }
        }

        public bool InSingleEvent { get; set; }

        public IReadOnlyList<WalletPocket> TargetPockets => targetPockets;

        public void SetTargetPockets(IReadOnlyList<WalletPocket> targetPockets)
        {
            if (targetPockets == null)
            {
                throw new ArgumentNullException(nameof(targetPockets));
            }

            // Emptiness is checked before Clear, so a rejected list leaves the previous pockets in
            // place.
            if (!targetPockets.Any())
            {
                throw new TorsatraException($"{nameof(targetPockets)} cant be empty");
            }

            this.targetPockets.Clear();
            this.targetPockets.AddRange(targetPockets);
        }
    }
}
