/*
 * Edits one localized level name and its description, using a text box with the Chars256 mask for
 * the name and a themed HTML editor for the description. The owner can attach a validation rule to
 * the name box and receive a callback each time the name changes.
 */
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor;
using DevExpress.Xpf.Core;
using DevExpress.XtraEditors.DXErrorProvider;
using System;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels
{
  internal partial class CompPointsLevelLocalizedNameControl : UserControl
  {
    public CompPointsLevelLocalizedNameControl()
    {
      InitializeComponent();

      ThemeManager.SetThemeName(htmlEditorPopupView, ThemeManager.ActualApplicationThemeName);

      htmlEditorPopupView.NullText = "Description...";

      nameTextEdit.SetTextEditMask(LocalValidityMasks.Chars256);
    }

    public string LevelName
    {
      // Trims the text, so a name of only whitespace reads as empty.
      get => nameTextEdit.Text.Trim();
      set => nameTextEdit.Text = value;
    }

    public string Description
    {
      // Folds the editor's simple or full mode into the returned text; the setter parses the mode
      // back out and restores it.
      get => HTMLTools.IncludeHtmlEditorModeInText(htmlEditorPopupView.Text, htmlEditorPopupView.IsSimpleEditor);
      set
      {
        var (description, isSimpleEditor) = HTMLTools.ParseHtmlEditorMode(value);
        htmlEditorPopupView.Text = description;
        htmlEditorPopupView.IsSimpleEditor = isSimpleEditor;
      }
    }

    public Action<bool> NameChanged { private get; set; }

    public void SetNameValidationRule(DXValidationProvider validationProvider, ValidationRule validationRule)
    {
      validationProvider.SetValidationRule(nameTextEdit, validationRule);
    }

    private void nameTextEdit_EditValueChanged(object sender, EventArgs e)
    {
      NameChanged?.Invoke(!string.IsNullOrEmpty(LevelName));
    }
  }
}
