/*
 * A settings panel for highlighting games in a list by tags and attributes for one face: a
 * checkbox switches the face's own settings on or off, and a tags grid shows the tag rows. The
 * private constructor runs the designer setup first, and the public one then wires the checkbox,
 * grid and presenter to the given settings. Toolbar and popup-menu clicks go straight to the
 * presenter. Save copies the checkbox state and the presenter's rows back into the settings object
 * that was passed in.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.Tags;
using DevExpress.XtraBars;
using DevExpress.XtraRichEdit;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.GamesInListHighlighting
{
    internal partial class GamesInListHighlightingControl : UserControl, IAppearanceControl, IGamesClientsTagsMenu
    {
        /// <summary>
        /// This is the same object the caller passed in. It is read once for the initial state, and
        /// Save writes back into it in place.
        /// </summary>
        readonly BLGameClientGamesInListHighlighting settings;
        readonly GamesInListHighlightingTagsPresenter presenter;
        readonly WebDocPageUrl webDocPageUrl;
        readonly Action appearancesChanged;

        /// <summary>
        /// EnableControls runs here while the checkbox still holds the designer value (false), so
        /// the toolbar and grid start disabled. They stay disabled until the public constructor
        /// assigns UseFaceSettings.
        /// </summary>
        GamesInListHighlightingControl()
        {
            InitializeComponent();

            this.desktopAndMobileGameClientsTagsControl.SetTagColumnCaption("Tag/attribute");

            addCustomTagBarButtonItem.Tag = TagType.CustomTag;
            addTableAttributeBarButtonItem.Tag = TagType.TableAttribute;
            addTournamentAttributeBarButtonItem.Tag = TagType.TournamentAttribute;

            EnableControls();
        }

        public GamesInListHighlightingControl(string face, BLGameClientGamesInListHighlighting settings, BLGameClientGamesInListHighlighting defaultSettings, PredefinedTags predefinedTags,
            WebDocPageUrl webDocPageUrl, Action appearancesChanged)
            : this()
        {
            this.settings = settings;
            this.webDocPageUrl = webDocPageUrl;

            this.useFaceSettingsControl.Init(face);
            this.useFaceSettingsControl.OnCheckedChanged += UseFaceSettingsChanged;
            this.useFaceSettingsControl.ValidatedTagSwitchCheckEdit += ValidateAppearance;
            this.appearancesChanged = appearancesChanged;

            // The OnCheckedChanged handler is attached a few lines above, before this assignment.
            // So if a programmatic change raises that event, UseFaceSettingsChanged runs and
            // re-enables the controls.
            UseFaceSettings = settings.Enabled;

            // When there is no face name, the three copy-from-default items are hidden. The
            // default tags are still handed to the presenter below.
            if (string.IsNullOrEmpty(face))
            {
                copyBarSubItem.Visibility = BarItemVisibility.Never;
                copyRowsBarButtonItem.Visibility = BarItemVisibility.Never;
                copySettingsBarButtonItem.Visibility = BarItemVisibility.Never;
            }

            // The control passes itself as the menu, which gives the grid access to popupMenu and
            // to the write-only enable switches further down.
            this.desktopAndMobileGameClientsTagsControl.SetMenu(this);
            this.desktopAndMobileGameClientsTagsControl.SetGroupNames(new Dictionary<TagType, string>
            {
                { TagType.CustomTag, "Custom tags" },
                { TagType.TableAttribute, "Cash game attributes" },
                { TagType.TournamentAttribute, "Tournament attributes" }
            });

            this.desktopAndMobileGameClientsTagsControl.SetTagColumnCaption("Tag/attribute");
            this.desktopAndMobileGameClientsTagsControl.SetRowAutoHeight();

            // The same appearancesChanged callback fires on grid appearance changes and on
            // checkbox toggles, through UseFaceSettingsChanged.
            this.desktopAndMobileGameClientsTagsControl.AppearancesChanged += appearancesChanged;

            // Each TagType is paired with its predefined name list, so the presenter can offer the
            // right names for each group.
            var predefMentionsDictionary = new Dictionary<TagType, IReadOnlyList<string>>
            {
                { TagType.CustomTag, predefinedTags.CustomTags },
                { TagType.TableAttribute, predefinedTags.TableAttributes },
                { TagType.TournamentAttribute, predefinedTags.TournamentAttributes }
            };

            presenter = new GamesInListHighlightingTagsPresenter(this, predefMentionsDictionary);
            this.desktopAndMobileGameClientsTagsControl.SetPresenter(presenter);

            // Data is loaded only after the grid has its presenter. The current tags and the
            // default tags are passed separately.
            presenter.SetData(settings.Tags, defaultSettings.Tags);
        }

        bool UseFaceSettings
        {
            get => useFaceSettingsControl.Checked;
            set => useFaceSettingsControl.Checked = value;
        }

        /// <summary>
        /// Validation is left entirely to the grid. The same method also handles the checkbox's
        /// ValidatedTagSwitchCheckEdit event.
        /// </summary>
        public bool ValidateAppearance() => desktopAndMobileGameClientsTagsControl.ValidateTags();

        /// <summary>
        /// This counts the tags stored in settings, not the presenter's unsaved rows. For example,
        /// if the box is checked but no tags are saved yet, it returns false until Save runs.
        /// </summary>
        public bool HasSettings() => UseFaceSettings && settings.Tags.Count > 0;

        public void Save()
        {
            // The enabled flag and the tag list are written together, so the stored settings match
            // what the panel shows.
            settings.Enabled = UseFaceSettings;
            settings.SetTags(presenter.GetTagAppearances());
        }

        void UseFaceSettingsChanged()
        {
            this.EnableControls();
            this.appearancesChanged?.Invoke();
        }

        /// <summary>
        /// Only the toolbar dock and the grid are toggled here. The popup menu's items keep their
        /// own enabled state.
        /// </summary>
        void EnableControls()
        {
            standaloneBarDockControl.Enabled = UseFaceSettings;
            desktopAndMobileGameClientsTagsControl.Enabled = UseFaceSettings;
        }

        void helpLabelControl_Click(object sender, EventArgs e) =>
            WebDocPages.DOCS_URL_TAGS_START_COLOR_GAMES_IN_LIST_BY_TAGS.Open(webDocPageUrl);

        public PopupMenu PopupMenu => popupMenu;
        public IGameClientsTagsControl Control => desktopAndMobileGameClientsTagsControl;

        void addCustomTagBarButtonItem_ItemClick(object sender, ItemClickEventArgs e) => presenter.AddTag(TagType.CustomTag);

        void addTableAttributeBarButtonItem_ItemClick(object sender, ItemClickEventArgs e) => presenter.AddTag(TagType.TableAttribute);

        void addTournamentAttributeBarButtonItem_ItemClick(object sender, ItemClickEventArgs e) => presenter.AddTag(TagType.TournamentAttribute);

        void copyRowsBarButtonItem_ItemClick(object sender, ItemClickEventArgs e) => presenter.CopyTagsList();

        void copySettingsBarButtonItem_ItemClick(object sender, ItemClickEventArgs e) => presenter.CopyDefaultSettings();

        void deleteRowsBarButtonItem_ItemClick(object sender, ItemClickEventArgs e) => presenter.DeleteTags();

        void loadIconBarButtonItem_ItemClick(object sender, ItemClickEventArgs e) => presenter.LoadImage();

        void pasteIconBarButtonItem_ItemClick(object sender, ItemClickEventArgs e) => presenter.PasteImage();

        void clearIconBarButtonItem_ItemClick(object sender, ItemClickEventArgs e) => presenter.ClearImage();

        /// <summary>
        /// These setters are write-only, and nothing in this class reads them back. Each one sets
        /// the Enabled state of one bar item, which is shared by the toolbar and the popup menu.
        /// </summary>
        public bool CopySettingsEnabled { set => copySettingsBarButtonItem.Enabled = value; }
        public bool DeleteRowsEnabled { set => deleteRowsBarButtonItem.Enabled = value; }
        public bool OpenIconEnabled { set => loadIconBarButtonItem.Enabled = value; }
        public bool PasteIconEnabled { set => pasteIconBarButtonItem.Enabled = value; }
        public bool ClearIconEnabled { set => clearIconBarButtonItem.Enabled = value; }

        /// <summary>
        /// This explicit interface setter forwards to the control's own Visible property.
        /// </summary>
        bool IAppearanceControl.Visible
        {
            set => this.Visible = value;
        }
    }
}
