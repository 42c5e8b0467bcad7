/*
 * Edits the tournament status colors of a brand's game clients. The screen has a grid of Status
 * tags with the type, icon and tile color columns hidden, a help link and a switch for using the
 * brand's own settings. The constructor builds the controls and the popup menu, then creates a
 * TournamentStatusColoringTagsPresenter that gets this control as its menu, and hands it the
 * stored and default statuses. Menu clicks call presenter methods, and the switch enables or
 * disables the grid. Save writes the switch state and the presenter's rows into the settings
 * object passed in.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.Tags;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.TournamentStatusColoring
{
    /// <summary>
    /// Colors of the tournament statuses in the game clients' lists. Statuses are added from the
    /// server's list and edited in a grid; the popup menu adds, copies and deletes rows.
    /// </summary>
    internal class TournamentStatusColoringControl : XtraUserControl, IAppearanceControl, IGamesClientsTagsMenu
    {
        /// <summary>
        /// This is the caller's own instance: Save writes into it and HasSettings reads its
        /// Statuses.
        /// </summary>
        private readonly BLGameClientTournamentStatusColoring settings;
        private readonly TournamentStatusColoringTagsPresenter presenter;
        private readonly WebDocPageUrl webDocPageUrl;
        private readonly Action appearancesChanged;
        private readonly UseFaceSettingsControl useFaceSettingsControl;
        private readonly GameClientsTagsControl gameClientsTagsControl;
        private readonly BarButtonItem copySettingsBarButtonItem;
        private readonly BarButtonItem deleteRowsBarButtonItem;

        public TournamentStatusColoringControl(string face, BLGameClientTournamentStatusColoring settings, BLGameClientTournamentStatusColoring defaultSettings, PredefinedTags predefinedTags,
            WebDocPageUrl webDocPageUrl, Action appearancesChanged)
        {
            this.settings = settings;
            this.webDocPageUrl = webDocPageUrl;

            gameClientsTagsControl = new GameClientsTagsControl { Dock = DockStyle.Fill };
            // Every row here has the Status type (see SetGroupNames and the presenter's
            // dictionary), so a type column would only ever show one value.
            gameClientsTagsControl.HideTypeColumn();
            gameClientsTagsControl.HideIconColumn();
            gameClientsTagsControl.HideTileColorColumn();
            var helpLabelControl = new LabelControl { Dock = DockStyle.Top, Text = "<href>Help</href>", AllowHtmlString = true };
            helpLabelControl.Click += helpLabelControl_Click;
            useFaceSettingsControl = new UseFaceSettingsControl { Dock = DockStyle.Top };
            // WinForms docks the last added control first, so the switch goes at the top, the help
            // label sits under it, and the grid, added first, fills the rest.
            Controls.Add(gameClientsTagsControl);
            Controls.Add(helpLabelControl);
            Controls.Add(useFaceSettingsControl);

            var barManager = new BarManager { Form = this };
            var addStatusBarButtonItem = new BarButtonItem { Caption = "Add status", Manager = barManager };
            // The handlers read the presenter field only at click time, after the constructor has
            // assigned it further down.
            addStatusBarButtonItem.ItemClick += (sender, e) => presenter.AddTag(TagType.Status);
            copySettingsBarButtonItem = new BarButtonItem { Caption = "Copy default settings", Manager = barManager };
            copySettingsBarButtonItem.ItemClick += (sender, e) => presenter.CopyDefaultSettings();
            deleteRowsBarButtonItem = new BarButtonItem { Caption = "Delete", Manager = barManager };
            deleteRowsBarButtonItem.ItemClick += (sender, e) => presenter.DeleteTags();
            PopupMenu = new PopupMenu { Manager = barManager };
            PopupMenu.ItemLinks.Add(addStatusBarButtonItem);
            PopupMenu.ItemLinks.Add(copySettingsBarButtonItem);
            // The true argument starts a new group, which puts a separator before Delete.
            PopupMenu.ItemLinks.Add(deleteRowsBarButtonItem, true);
            // A brand without its own name has no default settings to copy from.
            if (string.IsNullOrEmpty(face))
            {
                copySettingsBarButtonItem.Visibility = BarItemVisibility.Never;
            }

            useFaceSettingsControl.Init(face);
            useFaceSettingsControl.OnCheckedChanged += UseFaceSettingsChanged;
            // The switch's validation event is answered by the grid's tag check, through
            // ValidateAppearance.
            useFaceSettingsControl.ValidatedTagSwitchCheckEdit += ValidateAppearance;
            this.appearancesChanged = appearancesChanged;
            // The switch is set after its handler is attached and appearancesChanged is stored. If
            // this assignment raises OnCheckedChanged, both are therefore already in place.
            UseFaceSettings = settings.Enabled;

            gameClientsTagsControl.SetMenu(this);
            gameClientsTagsControl.SetGroupNames(new Dictionary<TagType, string> { { TagType.Status, "Tournament statuses" } });
            // Grid edits raise the same callback that a switch change does.
            gameClientsTagsControl.AppearancesChanged += appearancesChanged;

            presenter = new TournamentStatusColoringTagsPresenter(this, new Dictionary<TagType, IReadOnlyList<string>>
            {
                { TagType.Status, predefinedTags.TournamentStatuses }
            });
            gameClientsTagsControl.SetPresenter(presenter);
            // The presenter is attached to the grid before it gets the stored and default
            // statuses.
            presenter.SetData(settings.Statuses, defaultSettings.Statuses);
            // This aligns the grid's enabled state with the switch even if no change event fired.
            EnableControls();
        }

        private bool UseFaceSettings
        {
            get => useFaceSettingsControl.Checked;
            set => useFaceSettingsControl.Checked = value;
        }

        public PopupMenu PopupMenu { get; }

        public IGameClientsTagsControl Control => gameClientsTagsControl;

        public bool CopySettingsEnabled { set => copySettingsBarButtonItem.Enabled = value; }
        public bool DeleteRowsEnabled { set => deleteRowsBarButtonItem.Enabled = value; }

        /// <summary>
        /// Statuses have no icons, so the icon items are not offered.
        /// </summary>
        public bool OpenIconEnabled { set { } }
        /// <summary>
        /// This is required by IGamesClientsTagsMenu; the value is dropped because this menu has no
        /// image items.
        /// </summary>
        public bool PasteIconEnabled { set { } }
        /// <summary>
        /// This is likewise ignored, since there is no clear image item.
        /// </summary>
        public bool ClearIconEnabled { set { } }

        public bool ValidateAppearance() => gameClientsTagsControl.ValidateTags();

        /// <summary>
        /// This reads the stored statuses, not the grid, so unsaved rows do not count. An unchecked
        /// switch gives false.
        /// </summary>
        public bool HasSettings() => UseFaceSettings && settings.Statuses.Count > 0;

        /// <summary>
        /// The presenter's rows are written even when the switch is off, so edited statuses are
        /// kept in the settings.
        /// </summary>
        public void Save()
        {
            settings.Enabled = UseFaceSettings;
            settings.SetStatuses(presenter.GetTagAppearances());
        }

        bool IAppearanceControl.Visible
        {
            set => Visible = value;
        }

        /// <summary>
        /// Enables or disables the grid first, then notifies the owner of the change.
        /// </summary>
        private void UseFaceSettingsChanged()
        {
            EnableControls();
            appearancesChanged?.Invoke();
        }

        private void EnableControls()
        {
            gameClientsTagsControl.Enabled = UseFaceSettings;
        }

        /// <summary>
        /// Opens the tournament status coloring help page, using the page address passed in.
        /// </summary>
        private void helpLabelControl_Click(object sender, EventArgs e) =>
            WebDocPages.DOCS_URL_TAGS_START_COLOR_TOURNAMENTS_BY_STATUS.Open(webDocPageUrl);
    }
}
