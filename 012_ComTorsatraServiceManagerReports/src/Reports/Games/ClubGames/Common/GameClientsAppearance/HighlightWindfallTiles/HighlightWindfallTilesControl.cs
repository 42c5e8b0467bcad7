/*
 * Edits the windfall tile images of a brand's game clients. The screen has a grid of custom tags
 * with one desktop and one mobile image column, a help link and a switch for using the brand's own
 * settings. The constructor builds the controls and the popup menu, then creates a
 * HighlightWindfallTilesTagsPresenter that gets this control as its IGamesClientsTagsMenu, and
 * hands it the stored and default tag rows. Menu clicks call presenter methods, and the switch
 * enables or disables the grid. Save copies the switch state and the presenter's rows back into
 * the settings object passed in.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.Tags;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.HighlightWindfallTiles
{
    /// <summary>
    /// Images of the windfall tiles, one desktop and one mobile image per custom tag. The popup menu
    /// adds, copies and deletes rows and loads, pastes or clears the image of the focused cell.
    /// </summary>
    internal class HighlightWindfallTilesControl : XtraUserControl, IAppearanceControl, IGamesClientsTagsMenu
    {
        /// <summary>
        /// This is the caller's own instance: Save writes into it and HasSettings reads it.
        /// </summary>
        private readonly BLGameClientWindfallTilesHighlighting settings;
        private readonly HighlightWindfallTilesTagsPresenter presenter;
        private readonly WebDocPageUrl webDocPageUrl;
        /// <summary>
        /// This callback runs when the switch toggles, and the grid's AppearancesChanged event is
        /// wired to it as well.
        /// </summary>
        private readonly Action appearancesChanged;
        private readonly UseFaceSettingsControl useFaceSettingsControl;
        private readonly DesktopAndMobileGameClientsTagsControl tagsControl;
        private readonly BarButtonItem copySettingsBarButtonItem;
        private readonly BarButtonItem deleteRowsBarButtonItem;
        private readonly BarButtonItem loadIconBarButtonItem;
        private readonly BarButtonItem pasteIconBarButtonItem;
        private readonly BarButtonItem clearIconBarButtonItem;

        public HighlightWindfallTilesControl(string face, BLGameClientWindfallTilesHighlighting settings, BLGameClientWindfallTilesHighlighting defaultSettings, PredefinedTags predefinedTags,
            WebDocPageUrl webDocPageUrl, Action appearancesChanged)
        {
            this.settings = settings;
            this.webDocPageUrl = webDocPageUrl;

            tagsControl = new DesktopAndMobileGameClientsTagsControl { Dock = DockStyle.Fill };
            tagsControl.SetWindfallAppearance();
            tagsControl.SetDesktopIconColumnCaption("Desktop image");
            tagsControl.SetMobileIconColumnCaption("Mobile image");
            var helpLabelControl = new LabelControl { Dock = DockStyle.Top, Text = "<href>Help</href>", AllowHtmlString = true };
            helpLabelControl.Click += helpLabelControl_Click;
            useFaceSettingsControl = new UseFaceSettingsControl { Dock = DockStyle.Top };
            // Order matters for docking: WinForms docks the last added control first. So
            // useFaceSettingsControl sits at the very top, the help label sits below it, and the
            // grid, added first, fills the space that is left.
            Controls.Add(tagsControl);
            Controls.Add(helpLabelControl);
            Controls.Add(useFaceSettingsControl);

            // The bar manager is bound to this control so the popup menu and its items have a
            // host, and every item below is given this same manager.
            var barManager = new BarManager { Form = this };
            var addTagBarButtonItem = new BarButtonItem { Caption = "Add tag", Manager = barManager };
            // The handlers read the presenter field only when clicked, so they work even though
            // the presenter is created further down in this constructor.
            addTagBarButtonItem.ItemClick += (sender, e) => presenter.AddTag(TagType.CustomTag);
            var copyRowsBarButtonItem = new BarButtonItem { Caption = "Copy default rows", Manager = barManager };
            copyRowsBarButtonItem.ItemClick += (sender, e) => presenter.CopyTagsList();
            copySettingsBarButtonItem = new BarButtonItem { Caption = "Copy default settings", Manager = barManager };
            copySettingsBarButtonItem.ItemClick += (sender, e) => presenter.CopyDefaultSettings();
            deleteRowsBarButtonItem = new BarButtonItem { Caption = "Delete", Manager = barManager };
            deleteRowsBarButtonItem.ItemClick += (sender, e) => presenter.DeleteTags();
            loadIconBarButtonItem = new BarButtonItem { Caption = "Load image", Manager = barManager };
            loadIconBarButtonItem.ItemClick += (sender, e) => presenter.LoadImage();
            pasteIconBarButtonItem = new BarButtonItem { Caption = "Paste image", Manager = barManager };
            pasteIconBarButtonItem.ItemClick += (sender, e) => presenter.PasteImage();
            clearIconBarButtonItem = new BarButtonItem { Caption = "Clear image", Manager = barManager };
            clearIconBarButtonItem.ItemClick += (sender, e) => presenter.ClearImage();
            PopupMenu = new PopupMenu { Manager = barManager };
            PopupMenu.ItemLinks.Add(addTagBarButtonItem);
            PopupMenu.ItemLinks.Add(copyRowsBarButtonItem);
            PopupMenu.ItemLinks.Add(copySettingsBarButtonItem);
            // The true argument starts a new group, so a separator is drawn before Delete and
            // again before Load image, which splits the row commands from the image commands.
            PopupMenu.ItemLinks.Add(deleteRowsBarButtonItem, true);
            PopupMenu.ItemLinks.Add(loadIconBarButtonItem, true);
            PopupMenu.ItemLinks.Add(pasteIconBarButtonItem);
            PopupMenu.ItemLinks.Add(clearIconBarButtonItem);
            // A brand without its own name has no default settings to copy from.
            if (string.IsNullOrEmpty(face))
            {
                copyRowsBarButtonItem.Visibility = BarItemVisibility.Never;
                copySettingsBarButtonItem.Visibility = BarItemVisibility.Never;
            }

            useFaceSettingsControl.Init(face);
            useFaceSettingsControl.OnCheckedChanged += UseFaceSettingsChanged;
            // The switch's validation event is answered by ValidateAppearance, that is, by the
            // grid's own tag check.
            useFaceSettingsControl.ValidatedTagSwitchCheckEdit += ValidateAppearance;
            this.appearancesChanged = appearancesChanged;
            // The switch is set only after its handler is attached and appearancesChanged is
            // stored. If the check edit raises OnCheckedChanged here, UseFaceSettingsChanged
            // therefore runs with both in place.
            UseFaceSettings = settings.Enabled;

            tagsControl.SetMenu(this);
            // Only the custom tag group exists here, and the presenter below receives the
            // predefined custom tags for that same TagType.
            tagsControl.SetGroupNames(new Dictionary<TagType, string> { { TagType.CustomTag, "Custom tags" } });
            tagsControl.AppearancesChanged += appearancesChanged;

            presenter = new HighlightWindfallTilesTagsPresenter(this, new Dictionary<TagType, IReadOnlyList<string>>
            {
                { TagType.CustomTag, predefinedTags.CustomTags }
            });
            tagsControl.SetPresenter(presenter);
            // The presenter is attached to the grid before it receives the stored rows and the
            // default rows.
            presenter.SetData(settings.Tags, defaultSettings.Tags);
            // This syncs the grid with the switch even if setting the switch raised no change
            // event.
            EnableControls();
        }

        private bool UseFaceSettings
        {
            get => useFaceSettingsControl.Checked;
            set => useFaceSettingsControl.Checked = value;
        }

        public PopupMenu PopupMenu { get; }

        public IGameClientsTagsControl Control => tagsControl;

        /// <summary>
        /// These setters are write-only, and each one only toggles Enabled, so a disabled item
        /// stays in the menu but is greyed out.
        /// </summary>
        public bool CopySettingsEnabled { set => copySettingsBarButtonItem.Enabled = value; }
        public bool DeleteRowsEnabled { set => deleteRowsBarButtonItem.Enabled = value; }
        public bool OpenIconEnabled { set => loadIconBarButtonItem.Enabled = value; }
        public bool PasteIconEnabled { set => pasteIconBarButtonItem.Enabled = value; }
        public bool ClearIconEnabled { set => clearIconBarButtonItem.Enabled = value; }

        public bool ValidateAppearance() => tagsControl.ValidateTags();

        /// <summary>
        /// This reads the stored tags, not the grid, so rows added since the last Save do not count
        /// until Save runs. An unchecked switch gives false even when rows exist.
        /// </summary>
        public bool HasSettings() => UseFaceSettings && settings.Tags.Count > 0;

        /// <summary>
        /// The presenter's rows are passed to SetTags whether or not the switch is on, so turning
        /// the switch off does not drop the edited rows.
        /// </summary>
        public void Save()
        {
            settings.Enabled = UseFaceSettings;
            settings.SetTags(presenter.GetTagAppearances());
        }

        /// <summary>
        /// This is an explicit implementation: the interface only sets visibility, and the setter
        /// forwards the value to the control's own Visible.
        /// </summary>
        bool IAppearanceControl.Visible
        {
            set => Visible = value;
        }

        /// <summary>
        /// Runs when the switch toggles: it first enables or disables the grid, then notifies the
        /// owner.
        /// </summary>
        private void UseFaceSettingsChanged()
        {
            EnableControls();
            appearancesChanged?.Invoke();
        }

        private void EnableControls()
        {
            tagsControl.Enabled = UseFaceSettings;
        }

        /// <summary>
        /// Opens the windfall tiles help page, using the page address given to the constructor.
        /// </summary>
        private void helpLabelControl_Click(object sender, EventArgs e) =>
            WebDocPages.DOCS_URL_TAGS_START_WINDFALL_TILES.Open(webDocPageUrl);
    }
}
