using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable.Constant
{
	/// <summary>
	/// PayoutTable type that have <see cref="BLPayoutStructureTypes"/> structure type and contains type specific data.
	/// <para>This table should be used as base class for all constant PayoutTable types</para>
	/// </summary>
	internal class BLConstantPayoutTable : BLBasePayoutTable
	{
		/// <summary>
		/// The structure type is read from the transport, so this one class serves every constant
		/// type the server sends.
		/// </summary>
		protected BLConstantPayoutTable(TPayoutStructure transport, IServer server) : base(transport, server)
		{
			StructureTypeId = TLConverterBase.GetBaseGUID(transport.structureType);
		}

		public override BLBaseGUID StructureTypeId { get; }

		protected override TPayoutStructure CreatePayoutStructureTransport() => new TPayoutStructure();

		/// <summary>
		/// Left empty because this class adds nothing beyond the structure type set in the
		/// constructor.
		/// </summary>
		public override void CopyContentTo(BLBasePayoutTable obj)
		{
		}
	}
}
