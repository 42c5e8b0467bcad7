/*
 * Editable model for a black list entry, which ConverToTransport turns into a TBlackListRecord.
 * The server constructor starts a new entry with the current UTC time and a type selector. The
 * record constructor copies date, type, value and group from an existing BLBlackListRecord. Only
 * the record constructor sets group, so a new entry sends a null group.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BlackList
{
  internal class BLBlackListAddRecord : BLReportBaseEditable<TBlackListRecord>
  {
    private readonly DateTime date;
    protected string value;
    protected TypesSelector type;
    private readonly string group;
    public BLBlackListAddRecord(IServer server)
      : base(server)
    {
      // The creation time comes from TimeZoneManager in UTC. Date is read-only, so the user cannot
      // change it.
      date = TimeZoneManager.Instance.GetUtcNow();
      // New entries take their type choices from a different dictionary id than BLBlackListRecord
      // and BLBlackListFilter, which both use DYID_BLACK_LIST_TYPES.
      type = TLConverter.GetTypesSelector("SYNTH_BLACK_LIST_TYPES_WOCOUNTRY", server, true);
    }

    public BLBlackListAddRecord(BLBlackListRecord record) : base(record.Server)
    {
      // Rebuilding the DateTime from Ticks keeps the instant but sets Kind to Unspecified.
      date = new DateTime(record.Date.Ticks);
      type = new TypesSelector(record.Type);
      value = record.Value;
      // The group is carried over so that converting back to transport keeps the existing record's
      // group.
      group = record.Group;
    }

    [CommonCategory]
    [DisplayText("Value")]
    [EditMaskString(EditMaskKeys.EM_MASK_40CH_OR_EMPTY)]
    [Required]
    public string Value
    {
      get => value;
      set => this.value = value;
    }

    [CommonCategory]
    [DisplayText("Type")]
    public TypesSelector Type
    {
      get => type;
      set => type = value;
    }

    [CommonCategory]
    [DisplayText("Date")]
    [DisplayFormatString("G")]
    public DateTime Date => date;

    /// <summary>
    /// Value is sent as typed, without a TLConverter prepare step, while the date and the selected
    /// type go through TLConverter.
    /// </summary>
    protected override TBlackListRecord ConverToTransport()
    {
      return new TBlackListRecord()
      {
        date = TLConverter.PrepareDateTime(date),
        type = TLConverter.PrepareSelected(Type),
        value = value,
        group = this.group
      };
    }

    public override string GetCaption()
    {
      return "New Black List Entry";
    }

    public override string[] GetOrderProperties()
    {
      return new[] {"Date", "Type", "Value"};
    }
  }
}
