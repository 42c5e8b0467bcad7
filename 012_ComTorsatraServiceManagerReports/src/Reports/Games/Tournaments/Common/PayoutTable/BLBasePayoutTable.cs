/*
 * A base business object for a payout table that holds its name and the session's server constants
 * and converts itself to the TPayoutStructure transport. Subclasses supply the structure type id,
 * create the transport instance and copy their own content. Verify checks only that the name is
 * not blank, and subclasses can extend it.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable
{
    abstract class BLBasePayoutTable : BLBaseLogicTransportable<TPayoutStructure>, IBizObjectVerificator
    {
        public abstract BLBaseGUID StructureTypeId { get; }

        protected abstract TPayoutStructure CreatePayoutStructureTransport();

        protected BLBasePayoutTable(IServer server)
        {
            // Constants come from the session cache entry for the given server.
            this.Constants = SessionDataCache.Instance[server].Constants;
        }

        protected BLBasePayoutTable(TPayoutStructure transport, IServer server) : base(transport)
        {
            this.Constants = SessionDataCache.Instance[server].Constants;
            Name = transport.name;
        }

        protected BLBasePayoutTable(BLBasePayoutTable other)
        {
            this.Constants = other.Constants;
            Name = other.Name;
            // The source writes its content into this new object while only the base part has been
            // set up, because the derived constructor body runs afterwards.
            other.CopyContentTo(this);
        }

        public string Name { get; set; }

        protected BLConstants Constants { get; private set; }

        public virtual ICollection<string> Verify()
        {
            var result = new List<string>();
            if (StringUtils.IsTrimmedEmptyString(Name))
            {
                result.Add(Resources.PAYOUT_TABLE_NAME_CANT_BE_EMPTY);
            }

            // An empty list means the table is valid.
            return result;
        }

        public abstract void CopyContentTo(BLBasePayoutTable obj);

        protected override TPayoutStructure ConverToTransport()
        {
            var payoutStructure = CreatePayoutStructureTransport();
            payoutStructure.name = Name;
            // Name and type are written after the subclass builds the transport, so these values
            // win over anything the subclass set.
            payoutStructure.structureType = TLConverter.PrepareGuid(StructureTypeId);
            return payoutStructure;
        }
    }
}
