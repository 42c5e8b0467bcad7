using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Find;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Pack;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

#nullable disable
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Identify
{
  public class PublishedAvatarsValidationRule : ValidationRule
  {
    private readonly IReadOnlyDictionary<BLBaseGUID, AvatarsPackItem> packs;

    public PublishedAvatarsValidationRule(
      IReadOnlyDictionary<BLBaseGUID, AvatarsPackItem> packs)
      : base()
    {
      this.packs = packs;
    }

    /// <summary>
    /// A disabled control always passes. Otherwise the control must be a CheckedComboBoxEdit and
    /// every checked key must be in packs, or the cast or the lookup throws.
    /// </summary>
    public override bool Validate(Control control, object value)
    {
      if (!control.Enabled)
        return true;
      List<AvatarsPackItem> list1 = ((IEnumerable<BLBaseGUID>) CheckedComboHelper.GetCheckedKeys<BLBaseGUID>((CheckedComboBoxEdit) control)).Select<BLBaseGUID, AvatarsPackItem>((Func<BLBaseGUID, AvatarsPackItem>) (id => this.packs[id])).ToList<AvatarsPackItem>();
      // Packs whose status is the enum's zero value or Archived are reported by name. Deleted
      // packs are reported by id.
      List<string> list2 = list1.Where<AvatarsPackItem>((Func<AvatarsPackItem, bool>) (pack => pack.Status == 0 || pack.Status == AvatarsPackStatus.Archived)).Select<AvatarsPackItem, string>((Func<AvatarsPackItem, string>) (pack => pack.Name)).ToList<string>();
      List<string> source = new List<string>();
      if (list2.Any<string>())
        source.Add($"{string.Join(", ", (IEnumerable<string>) list2)} are not published");
      List<BLBaseGUID> list3 = list1.Where<AvatarsPackItem>((Func<AvatarsPackItem, bool>) (pack => pack.Status == AvatarsPackStatus.Deleted)).Select<AvatarsPackItem, BLBaseGUID>((Func<AvatarsPackItem, BLBaseGUID>) (pack => pack.Id)).ToList<BLBaseGUID>();
      if (list3.Any<BLBaseGUID>())
        source.Add($"{string.Join<BLBaseGUID>(", ", (IEnumerable<BLBaseGUID>) list3)} are deleted");
      if (!source.Any<string>())
        return true;
      // Each message goes on its own line. For example, archived packs A and B plus one deleted
      // pack give "A, B are not published", then "<id> are deleted".
      this.ErrorText = string.Join("\r\n", (IEnumerable<string>) source);
      return false;
    }
  }
}
