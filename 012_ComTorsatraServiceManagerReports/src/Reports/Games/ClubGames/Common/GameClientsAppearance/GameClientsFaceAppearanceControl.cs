/*
 * Edits a face's client appearance as a list of sections on the left, with one settings control
 * for the selected section on the right. The constructor builds tree nodes and child controls in
 * the same order, so a node's Id is also the index of its control in appearanceControls. Every
 * child gets the AppearancesChanged callback, which tells the owner whether any child holds
 * settings. Moving to another node first validates the section being left, then shows only the new
 * section's control. ValidateAppearance and Save pass through to every child.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.GamesFilterAppearance;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.GamesInListHighlighting;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.HighlightWindfallTiles;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.MyGamesHighlighting;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.OtherAppearance;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.Tags;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.TournamentStatusColoring;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.ViewInfo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance
{
    internal partial class GameClientsFaceAppearanceControl : XtraUserControl
    {
        /// <summary>
        /// Order must match the sections list, because SelectedItem is used as an index into it.
        /// </summary>
        private readonly List<IAppearanceControl> appearanceControls;
        private readonly List<AppearanceSection> sections;

        /// <summary>
        /// Chained from the public constructor to run designer setup and the tooltip style.
        /// </summary>
        private GameClientsFaceAppearanceControl()
        {
            InitializeComponent();

            DevExpressControlHelper.ConfigureDefaultToolTip(toolTipController);
        }

        public GameClientsFaceAppearanceControl(BLGameClientAppearance appearance, bool hasFeatureWindfall, BLGameClientAppearance defaultAppearance, PredefinedTags predefinedTags, WebDocPageUrl webDocPageUrl, IDictionary<BLBaseGUID, string> levelVisibilityTypes, Action<bool> onAppearanceChanged) : this()
        {
            // Assigned before the children are built. Until appearanceControls is set,
            // AppearancesChanged does nothing, so calls raised while the children are being built
            // are skipped.
            OnAppearancesChanged = onAppearanceChanged;

            sections = GetAppearanceSections(hasFeatureWindfall);

            for (int i = 0; i < sections.Count; i++)
            {
                // Nodes are added in section order, so node i belongs to section i and control i.
                // The windfall node is hidden, not left out, so later indexes stay aligned.
                appearanceTreeList.Nodes.Add(sections[i].NameSection);
                appearanceTreeList.Nodes[i].Visible = sections[i].Visible;
            }

            // Kept in a variable because the games filter control is also given this instance.
            GamesInListHighlightingControl gamesInListHighlighting = new GamesInListHighlightingControl(appearance.Face, appearance.GamesInListHighlighting, defaultAppearance.GamesInListHighlighting, predefinedTags,
                webDocPageUrl, AppearancesChanged);
            
            appearanceControls = new List<IAppearanceControl>
            {
                new MyGamesHighlightingControl(appearance.Face, appearance.MyGamesHighlighting, defaultAppearance.MyGamesHighlighting, webDocPageUrl, AppearancesChanged),
                gamesInListHighlighting,
                new HighlightWindfallTilesControl(appearance.Face, appearance.WindfallTilesHighlighting, defaultAppearance.WindfallTilesHighlighting, predefinedTags, webDocPageUrl, AppearancesChanged),
                new TournamentStatusColoringControl(appearance.Face, appearance.TournamentStatusColoring, defaultAppearance.TournamentStatusColoring, predefinedTags, webDocPageUrl, AppearancesChanged),
                new GamesFilterAppearanceControl(appearance, defaultAppearance, gamesInListHighlighting, predefinedTags, webDocPageUrl, AppearancesChanged),
                new OtherAppearanceControl(appearance.Face, appearance.OtherAppearance, levelVisibilityTypes, webDocPageUrl, AppearancesChanged)
            };

            // Reports the starting state once, after all children exist.
            AppearancesChanged();

            // Children are stacked in the panel; visibility decides which one shows.
            foreach (var control in appearanceControls.Cast<Control>())
            {
                control.Dock = DockStyle.Fill;
                appearancePanelControl.Controls.Add(control);
            }

            // Selects the first section, so its control is the one shown.
            SelectedItem = 0;
        }

        public Action<bool> OnAppearancesChanged { get; set; }

        public int SelectedItem
        {
            // The focused node's Id doubles as the index into appearanceControls.
            get => appearanceTreeList.FocusedNode.Id;
            set
            {
                var focusedNode = appearanceTreeList.FindNodeByID(value);
                appearanceTreeList.SetFocusedNode(focusedNode);
            }
        }

        public bool ValidateAppearance()
        {
            // All stops at the first control that fails, so the controls after it are not
            // validated.
            return appearanceControls.All(control => control.ValidateAppearance());
        }

        public void Save()
        {
            appearanceControls.ForEach(control => control.Save());
        }

        private void AppearancesChanged()
        {
            if (OnAppearancesChanged != null && appearanceControls != null)
            {
                // Passes true when at least one child reports settings.
                OnAppearancesChanged(appearanceControls.Any(control => control.HasSettings()));
            }
        }

        private List<AppearanceSection> GetAppearanceSections(bool hasFeatureWindfall)
        {
            return new List<AppearanceSection>
            {
                new AppearanceSection(Properties.Resources.COLOR_MY_GAMES, Properties.Resources.COLOR_MY_GAMES_TOOLTIP, true),
                new AppearanceSection(Properties.Resources.HIGHLIGHT_GAMES_IN_LIST, Properties.Resources.HIGHLIGHT_GAMES_IN_LIST_TOOLTIP,true),
                new AppearanceSection("Tile images", "Assign custom background for specific windfall tiles.", hasFeatureWindfall),
                new AppearanceSection(Properties.Resources.COLOR_TOURNAMENTS_STATUS, Properties.Resources.COLOR_TOURNAMENTS_STATUS_TOOLTIP,true),
                new AppearanceSection(Properties.Resources.GAMES_FILTER, Properties.Resources.GAMES_FILTER_TOOLTIP,true),
                new AppearanceSection(Properties.Resources.OTHER_SETTINGS, Properties.Resources.OTHER_SETTINGS_TOOLTIP,true)
            };
        }

        private void appearanceTreeList_BeforeFocusNode(object sender, DevExpress.XtraTreeList.BeforeFocusNodeEventArgs e)
        {
            // Checks the section being left; if it is invalid, focus does not move and the user
            // stays on it.
            e.CanFocus = appearanceControls[SelectedItem].ValidateAppearance();
        }

        private void appearanceTreeList_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            // Nodes are added before the controls list exists, so any focus change raised then is
            // ignored.
            if (appearanceControls == null) { return; }

            foreach (IAppearanceControl controls in appearanceControls)
            {
                controls.Visible = false;
            }

            appearanceControls.ForEach(control => control.Visible = false);
            // Shows only the control whose index equals the newly focused node's Id.
            appearanceControls[SelectedItem].Visible = true;
        }

        private void toolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            // Only the tree list's rows get section tooltips.
            if(e.SelectedControl != appearanceTreeList) { return; }
            var info = appearanceTreeList.CalcHitInfo(e.ControlMousePosition);
            if(info.Node == null) { return; }

            var text = info.Node.GetDisplayText(treeListColumn);
            var toolTipInfo = new TreeListCellToolTipInfo(info.Node, info.Column, text);
            
            // Node text is the section name, so the tooltip is found by matching names; with
            // duplicate names the first match wins.
            var tooltip = sections.First(a => a.NameSection == text).Tooltip;
            e.Info = new ToolTipControlInfo(toolTipInfo, tooltip);
        }
    }
}
