/*
 * Connects one client appearance's games-filter settings to a tag grid. The constructor takes the
 * filter and games-list highlighting sections and passes the current and default tag lists to a
 * presenter. Toolbar and popup clicks are forwarded to that presenter, which sets the item states
 * back through the IGamesClientsTagsMenu setters. The use-face checkbox controls whether the bar
 * and grid are enabled and raises appearancesChanged. Save writes the checkbox state and the
 * presenter's tags back into the settings object.
 */
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.GamesInListHighlighting;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.Tags;
using DevExpress.XtraBars;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.GamesFilterAppearance
{
	internal partial class GamesFilterAppearanceControl : DevExpress.XtraEditors.XtraUserControl, IAppearanceControl, IGamesClientsTagsMenu
	{
		private readonly BLGameClientGamesFilterAppearance settings;
		private readonly Action appearancesChanged;
		private readonly WebDocPageUrl webDocPageUrl;
		private readonly GamesFilterAppearanceTagsPresenter presenter;
		private readonly BLGameClientGamesInListHighlighting gamesListSettings;
		private readonly BLGameClientGamesInListHighlighting defaultGamesListSettings;

		/// <summary>
		/// The chained private constructor runs InitializeComponent, sets the add-item Tag values
		/// and calls EnableControls before this body runs, so the checkbox is only given its saved
		/// value further down.
		/// </summary>
		public GamesFilterAppearanceControl(BLGameClientAppearance appearance, BLGameClientAppearance defaultAppearance, IAppearanceControl gamesListControl, PredefinedTags predefinedTags, WebDocPageUrl webDocPageUrl, Action appearancesChanged) : this()
		{
			string face = appearance.Face;
			settings = appearance.GamesFilterAppearance;
			gamesListSettings = appearance.GamesInListHighlighting;
			defaultGamesListSettings = defaultAppearance.GamesInListHighlighting;
			this.appearancesChanged = appearancesChanged;
			this.webDocPageUrl = webDocPageUrl;

			useFaceSettingsControl.Init(face);
			useFaceSettingsControl.OnCheckedChanged += UseFaceSettingsChanged;
			useFaceSettingsControl.ValidatedTagSwitchCheckEdit += ValidateAppearance;

			// With a null or empty face, the three copy-from-default items are hidden. Otherwise
			// only the toolbar link to the copy-icons button is hidden, and that button can still
			// be reached through the copy-settings submenu and the popup menu.
			if (String.IsNullOrEmpty(face))
			{
				copyRowsBarButtonItem.Visibility = BarItemVisibility.Never;
				copySettingsBarSubItem.Visibility = BarItemVisibility.Never;
				copySettingsBarButtonItem.Visibility = BarItemVisibility.Never;
			}
			else
			{
				foreach (LinkPersistInfo linkinfo in this.toolBar.LinksPersistInfo)
				{
					if (linkinfo.Item == copyIconsBarButtonItem)
					{
						linkinfo.Visible = false;
					}
				}
			}
			gameClientsTagsControl.SetMenu(this);
			gameClientsTagsControl.SetGroupNames(new Dictionary<TagType, string> { { TagType.TableAttribute, "Poker tables filter" }, { TagType.TournamentAttribute, "Poker tournaments filter" }});
			gameClientsTagsControl.HideTileColorColumn();
			gameClientsTagsControl.HideColorColumn();
			gameClientsTagsControl.HideWeightColumn();
			// Edits made inside the grid report through the same callback as a checkbox change.
			gameClientsTagsControl.AppearancesChanged += appearancesChanged;
			UseFaceSettings = settings.Enabled;
			// Each tag type gets its own predefined names: table attributes for tables, tournament
			// attributes for tournaments.
			Dictionary<TagType, IReadOnlyList<string>> name = new Dictionary<TagType, IReadOnlyList<string>> { { TagType.TableAttribute, predefinedTags.TableAttributes }, { TagType.TournamentAttribute, predefinedTags.TournamentAttributes } };
			presenter = new GamesFilterAppearanceTagsPresenter(this, gamesListControl, name);
			presenter.SetData(appearance.GamesFilterAppearance.Tags, defaultAppearance.GamesFilterAppearance.Tags);
			gameClientsTagsControl.SetPresenter(presenter);
		}

		private bool UseFaceSettings
		{
			get
			{
				return useFaceSettingsControl.Checked;
			}
			set
			{
				useFaceSettingsControl.Checked = value;
			}
		}

		private void UseFaceSettingsChanged()
		{
			EnableControls();
			// The callback may be null and is only invoked when set.
			if (appearancesChanged != null)
			{
				appearancesChanged();
			}
		}

		private void EnableControls()
		{
			// The toolbar host and the grid are switched together by the checkbox.
			standaloneBarDockControl.Enabled = UseFaceSettings;
			gameClientsTagsControl.Enabled = UseFaceSettings;
		}

		private void helpLabelControl_Click(object sender, EventArgs e)
		{
			WebDocPages.DOCS_URL_TAGS_START_GAMES_FILTER.Open(webDocPageUrl);
		}

		#region IGamesClientsTagsMenu implementation

		public bool ValidateAppearance()
		{
			return gameClientsTagsControl.ValidateTags();
		}

		public bool HasSettings()
		{
			// Reads the stored tags, which only Save replaces, so tags the presenter holds but has
			// not yet saved do not count here.
			return UseFaceSettings && settings.Tags.Count > 0;
		}

		public void Save()
		{
			settings.Enabled = UseFaceSettings;
			// Both values are written whatever the checkbox state, so Enabled can be saved as
			// false while a tag list is still kept.
			settings.SetTags(presenter.GetTagAppearances());
		}

		public DevExpress.XtraBars.PopupMenu PopupMenu
		{
			get
			{
				return popupMenu;
			}
		}

		public IGameClientsTagsControl Control
		{
			get
			{
				return gameClientsTagsControl;
			}
		}

		public bool CopySettingsEnabled
		{
			set
			{
				// One flag drives both the copy-from-default icon item and the
				// copy-from-games-list item.
				copySettingsBarButtonItem.Enabled = value;
				copyIconsBarButtonItem.Enabled = value;
			}
		}

		public bool DeleteRowsEnabled
		{
			set
			{
				deleteRowsBarButtonItem.Enabled = value;
			}
		}

		public bool OpenIconEnabled
		{
			set
			{
				loadIconBarButtonItem.Enabled = value;
			}
		}

		public bool PasteIconEnabled
		{
			set
			{
				pasteIconBarButtonItem.Enabled = value;
			}
		}

		public bool ClearIconEnabled
		{
			set
			{
				clearIconBarButtonItem.Enabled = value;
			}
		}

		#endregion

		/// <summary>
		/// Explicit implementation, so setting Visible through IAppearanceControl goes to the base
		/// control's Visible.
		/// </summary>
		bool IAppearanceControl.Visible
		{
			set
			{
				base.Visible = value;
			}
		}

		#region Toolbar event handlers

		private void addTableBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			presenter.AddTag(TagType.TableAttribute);
		}

		private void addTournamentBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			presenter.AddTag(TagType.TournamentAttribute);
		}

		private void copyRowsBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			presenter.CopyTagsList();
		}

		private void deleteRowsBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			presenter.DeleteTags();
		}
		private void loadIconBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			presenter.LoadImage();
		}

		private void copyIconsBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Passes the games-list highlighting of both this appearance and the default
			// appearance, both captured in the constructor.
			presenter.CopyFromGamesInListHighlighting(gamesListSettings, defaultGamesListSettings);
		}

		private void copySettingsBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			presenter.CopyDefaultSettings();
		}

		private void pasteIconBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			presenter.PasteImage();
		}

		private void clearIconBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			presenter.ClearImage();
		}
		#endregion
	}
}
