/*
 * Converts the four document status identifiers carried by a TStoredFileStatus into BLBaseGUID
 * values, each built once in the constructor and exposed through a read-only property for report
 * code to compare against.
 */
using BizLogic = Com.Torsatra.ServiceManager.BizLogic;
using TransportLayer = Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

/// <summary>
/// Id неймспейса DocumentStatus
/// </summary>
public class DocumentStatusId
{
	/// <summary>
	/// Reassigning a member of status afterwards does not change these properties, because each is
	/// built from the value read here and has no setter.
	/// </summary>
	public DocumentStatusId(TransportLayer.TStoredFileStatus status)
	{
		Approved = new BizLogic.BLBaseGUID(0, status.APPROVED);
		ApprovedOld = new BizLogic.BLBaseGUID(0, status.APPROVED_OLD);
		Declined = new BizLogic.BLBaseGUID(0, status.DECLINED);
		Waiting = new BizLogic.BLBaseGUID(0, status.WAITING);
	}

	public BizLogic.BLBaseGUID Approved { get; }

	public BizLogic.BLBaseGUID ApprovedOld { get; }

	public BizLogic.BLBaseGUID Declined { get; }

	public BizLogic.BLBaseGUID Waiting { get; }
}
