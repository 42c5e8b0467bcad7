/*
 * Holds the state shared between the transfer-limits logic and its form: login, format provider,
 * apply-to-all flag and the limits list. It also carries delegate fields through which the form
 * asks for saving and the logic reports load and save outcomes.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.P2PTransfers.TransferLimits;

internal class TransferLimitsBean
{
    private bool applyToAll;

    private string login;

    /// <summary>
    /// These are public fields that may be unset; callers check for null before invoking them.
    /// </summary>
    public BoolHandler UpdateGUIAfterLoading;

    /// <summary>
    /// Assigned by TransferLimitsActionLogic's constructor; the form invokes it to save.
    /// </summary>
    public SimpleHandler Save;
    public BoolHandler UpdateGUIAfterSaving;
    private ICollection<BLTransferLimitsEditable> transferLimits;
    private IFormatProvider formatProvider;

    public bool ApplyToAll
    {
        get { return applyToAll; }
        set { applyToAll = value; }
    }

    public string Login
    {
        get { return login; }
        set { login = value; }
    }

    public ICollection<BLTransferLimitsEditable> TransferLimits
    {
        get { return transferLimits; }
        set { transferLimits = value; }
    }

    public IFormatProvider FormatProvider { get => formatProvider; set => formatProvider = value; }
}
