/*
 * Validates a checked combo of avatar packs. A disabled control always passes. Otherwise each
 * checked id is looked up in the packs map, and the check fails with one message line for packs
 * that are unpublished or archived, listed by name, and one for deleted packs, listed by id.
 */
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

    public override bool Validate(Control control, object value)
    {
      if (!control.Enabled)
        return true;
      // The control must be a CheckedComboBoxEdit, and every checked id must be a key in packs, or
      // the cast or the lookup throws.
      List<AvatarsPackItem> checkedPacks = CheckedComboHelper.GetCheckedKeys<BLBaseGUID>((CheckedComboBoxEdit) control).Select(id => this.packs[id]).ToList();
      // For example, packs A (Unpublished) and B (Archived) produce the line "A, B are not
      // published".
      List<string> unpublishedNames = checkedPacks.Where(pack => pack.Status == AvatarsPackStatus.Unpublished || pack.Status == AvatarsPackStatus.Archived).Select(pack => pack.Name).ToList();
      List<string> errors = new List<string>();
      if (unpublishedNames.Any())
        errors.Add($"{string.Join(", ", unpublishedNames)} are not published");
      // Deleted packs are reported by their id, not their name.
      List<BLBaseGUID> deletedIds = checkedPacks.Where(pack => pack.Status == AvatarsPackStatus.Deleted).Select(pack => pack.Id).ToList();
      if (deletedIds.Any())
        errors.Add($"{string.Join(", ", deletedIds)} are deleted");
      if (!errors.Any())
        return true;
      // When both kinds are found, the two message lines are joined with CRLF, unpublished first.
      this.ErrorText = string.Join("\r\n", errors);
      return false;
    }
  }
}
