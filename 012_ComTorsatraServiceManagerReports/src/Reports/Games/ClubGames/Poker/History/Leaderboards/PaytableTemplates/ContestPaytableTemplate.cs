/*
 * A named list of paytable records, built from a TContestPaytableTemplate transport and converted
 * back for sending. Clone makes a deep copy that keeps the same Guid. Prizes returns the live
 * list, so callers add, remove or edit records in place. ToString returns the name, so anything
 * that formats the template as text shows its name.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.PaytableTemplates
{
    internal class ContestPaytableTemplate :
        BLBaseLogicTransportable<TContestPaytableTemplate>, ICloneable<ContestPaytableTemplate>
    {
        private string name;
        /// <summary>
        /// Readonly: the list instance never changes after construction, and only its contents are
        /// edited through Prizes.
        /// </summary>
        private readonly System.Collections.Generic.List<BLPaytableRecord> prizes;

        public ContestPaytableTemplate()
        {
            prizes = new System.Collections.Generic.List<BLPaytableRecord>();
        }

        protected ContestPaytableTemplate(TContestPaytableTemplate leaderboardPaytableTemplate, BizLogic.IServer server)
            : base(leaderboardPaytableTemplate)
        {
            name = leaderboardPaytableTemplate.name;

            // The capacity is taken from the transport length, and each record is converted with
            // the same server.
            prizes = new System.Collections.Generic.List<BLPaytableRecord>(leaderboardPaytableTemplate.prizes.Length);
            foreach (var prizeTransport in leaderboardPaytableTemplate.prizes)
            {
                prizes.Add(new BLPaytableRecord(prizeTransport, server));
            }
        }

        private ContestPaytableTemplate(ContestPaytableTemplate other)
            : base(other.Guid)
        {
            name = other.name;
            // Every record is cloned, so changing a prize in the copy leaves the original's
            // records untouched, while the base call gives both the same Guid.
            prizes = new System.Collections.Generic.List<BLPaytableRecord>(other.prizes.ConvertAll(prize => prize.Clone()));
        }

        public string Name
        {
            get => name;
            set => name = value;
        }

        public System.Collections.Generic.List<BLPaytableRecord> Prizes => prizes;

        protected override TContestPaytableTemplate ConverToTransport()
        {
            return new TContestPaytableTemplate
            {
                name = name.PrepareString(),
                prizes = prizes.PrepareBizObjectListToTransportArray<TPaytableRecord, BLPaytableRecord>()
            };
        }

        public override string ToString()
        {
            // Null for a template made with the parameterless constructor until Name is set.
            return name;
        }

        public ContestPaytableTemplate Clone()
        {
            return new ContestPaytableTemplate(this);
        }

    }
}
