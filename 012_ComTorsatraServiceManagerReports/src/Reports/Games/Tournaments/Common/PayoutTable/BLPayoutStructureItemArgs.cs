/*
 * Builds the request arguments for payout structure items. The ids go to the base class, and the
 * structure types are kept to be sent as a GUID array when the concrete transport is created.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DictionaryService;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable
{
    internal class BLPayoutStructureItemArgs : BLBaseEntityItemArgs<TPayoutStructureItemArgs>
    {
        private readonly ICollection<BLBaseGUID> structureTypes;

        public BLPayoutStructureItemArgs(ICollection<BLBaseGUID> structureTypes, ICollection<BLBaseGUID> structureIds)
            : base(structureIds)
        {
            this.structureTypes = structureTypes;
        }

        /// <summary>
        /// Adds only the structure types; the ids are handled by the base class.
        /// </summary>
        protected override TPayoutStructureItemArgs CreateConcreteTransport()
        {
            return new TPayoutStructureItemArgs { structureTypes = TLConverter.PrepareGUIDArray(structureTypes) };
        }
    }
}
