/*
 * Read-only report row for one black list record, built from a TBlackListRecord. The constructor
 * converts the date and resolves the type through the DYID_BLACK_LIST_TYPES dictionary; value and
 * group are copied as they are. BLBlackListAddRecord reads these properties to copy a record for
 * editing. Group carries GroupBy(0), so rows can be grouped by it.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BlackList
{
  [Serializable]
  [ClassVersion("1.4")]
  internal class BLBlackListRecord : BLReportBase
  {
    protected readonly DateTime date;
    private readonly TypesSelector type;
    private readonly string value;
    protected readonly string group;
    /// <summary>
    /// The parameterless constructor leaves date at DateTime.MinValue and type, value and group
    /// null.
    /// </summary>
    protected BLBlackListRecord()
    {
    }

    protected BLBlackListRecord(TBlackListRecord record, IServer server) : base(record, server)
    {
      date = TLConverterBase.GetDateTime(record.date);
      type = TLConverter.GetTypesSelector("DYID_BLACK_LIST_TYPES", server, record.type);
      value = record.value;
      group = record.group;
    }

    [CommonCategory]
    [DisplayText("Date")]
    [DisplayFormatString("G")]
    public DateTime Date => date;

    [CommonCategory]
    [DisplayText("Type")]
    public TypesSelector Type => type;

    /// <summary>
    /// GroupBy(0) marks Group as the grouping property for this report.
    /// </summary>
    [GroupBy(0)]
    [CommonCategory]
    [DisplayText("Group")]
    public string Group => group;

    [CommonCategory]
    [DisplayText("Value")]
    [EditMaskString(EditMaskKeys.EM_MASK_40CH_OR_EMPTY)]
    public string Value => value;

    public override string GetCaption()
    {
      return "Black List";
    }

    public override string[] GetOrderProperties()
    {
      return new[] {"Date", "Type", "Value", "Group"};
    }
  }
}
