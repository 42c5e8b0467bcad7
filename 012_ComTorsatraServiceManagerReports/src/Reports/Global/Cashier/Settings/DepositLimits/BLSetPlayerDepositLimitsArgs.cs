/*
 * Request arguments for saving one player's personal deposit limits. Callers fill the Updates and
 * Deletes lists, then CreateTransport converts the player id and both lists into a
 * TSetPlayerDepositLimitsArgs. The lists are created once and exposed directly, so callers add to
 * them rather than replace them.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositLimits
{
	internal class BLSetPlayerDepositLimitsArgs : ITransportable<TSetPlayerDepositLimitsArgs>
	{
		private readonly BLBaseGUID playerId;
        private readonly List<BLDepositLimitsEditable> updates = new List<BLDepositLimitsEditable>();
        private readonly List<BLDepositLimitsEditable> deletes = new List<BLDepositLimitsEditable>();

		public BLSetPlayerDepositLimitsArgs(BLBaseGUID playerId)
		{
			this.playerId = playerId;
		}

		public List<BLDepositLimitsEditable> Updates => updates;

        public List<BLDepositLimitsEditable> Deletes => deletes;

        /// <summary>
        /// Conversion happens at call time, so records added afterwards are not in the returned
        /// object.
        /// </summary>
        public TSetPlayerDepositLimitsArgs CreateTransport()
        {
	        return new TSetPlayerDepositLimitsArgs
	        {
		        playerGuid = TLConverter.PrepareGuid(playerId),
		        toUpdate = TLConverter.PrepareBizObjectListToTransportArray<TDepositLimits, BLDepositLimitsEditable>(updates),
		        toDelete = TLConverter.PrepareBizObjectListToTransportArray<TDepositLimits, BLDepositLimitsEditable>(deletes)
	        };
        }
    }
}
