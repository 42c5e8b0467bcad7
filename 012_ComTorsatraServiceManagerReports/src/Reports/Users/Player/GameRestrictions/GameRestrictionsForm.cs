/*
 * Shows one player's restrictions as a list of names beside a tab control whose headers are
 * hidden, so the list selection decides which page is visible. The constructor puts its loading
 * and saving refresh methods into the bean, and the action logic calls them when its server
 * requests finish. After a load, each restriction key gets an editor control chosen by its type.
 * After a save, only the period-style editors are refilled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.GameRestrictions
{
	internal class GameRestrictionsForm : BaseForm
	{
		private readonly GameRestrictionsBean bean;
		/// <summary>
		/// Assigned in UpdateGUIAfterLoading only after a successful load, and used by the list
		/// selection and the save refresh to find the page for a key.
		/// </summary>
		private IDictionary<GameRestrictionsBean.RestrictionKey, XtraTabPage> tabPagesDictionary;

		private System.ComponentModel.IContainer components;
		private ListBoxControl listBoxControl;
		private SimpleButton closeButton;
		private GroupControl limitsGroupControl;
		private GroupControl selectedLimitGroupControl;
		private XtraTabControl xtraTabControl;

		/// <summary>
		/// Builds only the designer controls; the public constructor chains here so the bean can be
		/// attached afterwards.
		/// </summary>
		private GameRestrictionsForm()
		{
			InitializeComponent();
		}

		public GameRestrictionsForm(GameRestrictionsBean bean) : this()
		{
			this.bean = bean;
			// Call in the action logic creates this form before it starts the load request, so
			// these callbacks are already in place when the response arrives.
			this.bean.UpdateGUIAfterLoading = UpdateGUIAfterLoading;
			this.bean.UpdateGUIAfterSaving = UpdateGUIAfterSaving;
			// Appends to the designer caption, giving for example "Limit settings for player: abc
			// (Abc Def)".
			selectedLimitGroupControl.Text += string.Format("{0} ({1})", bean.Login, bean.FullName);
		}

		/// <summary>
		/// Add dynamic tab
		/// </summary>
		/// <param name="restrictionKey"></param>
		/// <param name="control"></param>
		private void AddTabPage(GameRestrictionsBean.RestrictionKey restrictionKey, Control control)
		{
			// The control fills its page, and the page is recorded by key; Dictionary.Add throws
			// ArgumentException if the same key is added twice.
			XtraTabPage xtraTabPage = new XtraTabPage();
			xtraTabPage.Controls.Add(control);
			control.Dock = DockStyle.Fill;

			xtraTabControl.TabPages.Add(xtraTabPage);
			tabPagesDictionary.Add(restrictionKey, xtraTabPage);
		}
		private void UpdateGUIAfterLoading(bool isLoaded)
		{
			// On a failed load no pages or list items are built, and the tab dictionary stays
			// unset.
			if (!isLoaded)
			{
				return;
			}

			// dictionary dynamicaly created tabPages
			tabPagesDictionary = new Dictionary<GameRestrictionsBean.RestrictionKey, XtraTabPage>();

			// game restrictions id
			BLGameRestrictionType gameRestrictions = bean.GameRestrictionTypes;

			// create tab for each item in dictionary
			Invoke(new MethodInvoker(() =>
			{
				// Branch order matters: poker-session limits, then period and game time limits,
				// then exclusion types, then Rofus, and any other type throws TorsatraException.
				// The list sorts ascending, so index 0 below is the first name alphabetically, not
				// the first one added.
				foreach (ComboDictionaryItem<GameRestrictionsBean.RestrictionKey> item in bean.RestrictionTypes.Items)
				{
					GameRestrictionsBean.RestrictionKey restrictionKey = item.Key;
					BLBaseGUID restrictionType = restrictionKey.Type;
					// limits on poker sessions
					if (restrictionType.Equals(gameRestrictions.LimitsOnPokerSessions))
					{
						// Only the first entry for the key is edited, or null if there is none.
						// The Cast throws InvalidCastException if an entry is of another type.
						LimitsOnPokerSessionsRestrictionsControl limitsOnPokerSessionsRestrictionsControl = new LimitsOnPokerSessionsRestrictionsControl(bean.RestrictionsDictionary[restrictionKey].Cast<LimitsOnPokerSessionsRestrictionEditable>().FirstOrDefault(), bean.FormatProvider, bean.GameRestrictionsService);
						AddTabPage(restrictionKey, limitsOnPokerSessionsRestrictionsControl);
						listBoxControl.Items.Add(item);
						continue;
					}

					// period limits and game time limit
					if (gameRestrictions.PeriodRestrictionTypes.Contains(restrictionType) || restrictionType.Equals(gameRestrictions.GameTimeLimit))
					{
						// Gets every entry for the key. The first flag after ReadOnly is false
						// only for EstimatedMonthlySpend, and the last is true only for
						// GameTimeLimit.
						PokerRestrictionsControl pokerRestrictionsControl = new PokerRestrictionsControl(bean.RestrictionsDictionary[restrictionKey].Cast<BLGameRestrictionEditable>().ToList(), LocalValidityMasks.SimpleCurrencyMask, bean.FormatProvider, bean.DefaultWalletType, bean.Save, bean.ReadOnly, !restrictionType.Equals(gameRestrictions.EstimatedMonthlySpend), restrictionType.Equals(gameRestrictions.GameTimeLimit));
						AddTabPage(restrictionKey, pokerRestrictionsControl);
						listBoxControl.Items.Add(item);
						continue;
					}

					// normal limit types
					BLGameRestrictionEditable restriction = bean.RestrictionsDictionary[restrictionKey].Cast<BLGameRestrictionEditable>().ToList().GetFirstElement();
					if (gameRestrictions.ExclusionRestrictionTypes.Contains(restrictionType))
					{
						var selfExclusionRestrictionControl = new SelfExclusionRestrictionControl(restriction, bean.Save, bean.ReadOnly);
						AddTabPage(restrictionKey, selfExclusionRestrictionControl);
						listBoxControl.Items.Add(item);
						continue;
					}

					// Self-exclusion Rofus restriction type
					if (restrictionType.Equals(gameRestrictions.SelfExclusionRofus))
					{
						var selfExclusionRofusRestrictionControl = new SelfExclusionRofusRestrictionControl(restriction, bean.Save, bean.ReadOnly);
						AddTabPage(restrictionKey, selfExclusionRofusRestrictionControl);
						listBoxControl.Items.Add(item);
						continue;
					}

					// Unsupported/unexpected restriction type
					throw new TorsatraException("Unsupported restriction type: " + restrictionType);
				}

				// Loading of the selected item.
				// Calling listBoxControl_SelectedIndexChanged is included
				listBoxControl.SelectedIndex = 0;
			}));
		}

		private void UpdateGUIAfterSaving(bool isLoaded)
		{
			// A failed save leaves every editor showing its current items.
			if (!isLoaded)
			{
				return;
			}

			// Update user controls for period limits after successful save
			foreach (KeyValuePair<GameRestrictionsBean.RestrictionKey, ICollection<BaseGameRestrictionEditable>> restrictionRecord in bean.RestrictionsDictionary)
			{
				// Keys without a tab are skipped. Only PokerRestrictionsControl pages are
				// refilled, matching the action logic, which replaces lists only for period and
				// game time types.
				if (tabPagesDictionary.ContainsKey(restrictionRecord.Key))
				{
					// Each page holds the one control added by AddTabPage, so its first control is
					// the editor.
					XtraUserControl userControl = CollectionUtils.GetFirstElement<XtraUserControl>(tabPagesDictionary[restrictionRecord.Key].Controls);
					if (userControl is PokerRestrictionsControl)
					{
						((PokerRestrictionsControl)userControl).SetItems(restrictionRecord.Value.Cast<BLGameRestrictionEditable>().ToList());
					}
				}
			}
		}

		/// <summary>
		/// Select restriction item
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void listBoxControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The cast holds because only ComboDictionaryItem objects are added to the list. The
			// key is stored in RestrictionTypes, which Save passes to GetComboDictionaryItemKey to
			// choose what to send.
			ComboDictionaryItem<GameRestrictionsBean.RestrictionKey> selectedItem = (ComboDictionaryItem<GameRestrictionsBean.RestrictionKey>)listBoxControl.SelectedItem;
			bean.RestrictionTypes.SelectedKey = selectedItem.Key;
			xtraTabControl.SelectedTabPage = tabPagesDictionary[selectedItem.Key];
		}

		private void GameRestrictionsForm_Load(object sender, EventArgs e)
		{
			// Stops the form from shrinking below its designed size.
			MinimumSize = new System.Drawing.Size(Width, Height);
			// Replaces the caption set in Call, so a read-only form shows the view title instead.
			Text = bean.ReadOnly ? Resources.VIEW_PLAYER_LIMITS : Resources.EDIT_PLAYER_LIMITS;
		}

		private void closeButton_Click(object sender, EventArgs e)
		{
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: the list fills the left group, and the header-less tab control fills
		/// the right group.
		/// </summary>
		private void InitializeComponent()
		{
			this.listBoxControl = new DevExpress.XtraEditors.ListBoxControl();
			this.closeButton = new DevExpress.XtraEditors.SimpleButton();
			this.limitsGroupControl = new DevExpress.XtraEditors.GroupControl();
			this.selectedLimitGroupControl = new DevExpress.XtraEditors.GroupControl();
			this.xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
			((System.ComponentModel.ISupportInitialize)(this.listBoxControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.limitsGroupControl)).BeginInit();
			this.limitsGroupControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.selectedLimitGroupControl)).BeginInit();
			this.selectedLimitGroupControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).BeginInit();
			this.SuspendLayout();
			// 
			// listBoxControl
			// 
			this.listBoxControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listBoxControl.Location = new System.Drawing.Point(2, 21);
			this.listBoxControl.Name = "listBoxControl";
			this.listBoxControl.Size = new System.Drawing.Size(210, 169);
			this.listBoxControl.SortOrder = System.Windows.Forms.SortOrder.Ascending;
			this.listBoxControl.TabIndex = 0;
			this.listBoxControl.SelectedIndexChanged += new System.EventHandler(this.listBoxControl_SelectedIndexChanged);
			// 
			// closeButton
			// 
			this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.closeButton.Location = new System.Drawing.Point(575, 210);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(75, 23);
			this.closeButton.TabIndex = 2;
			this.closeButton.Text = "Close";
			this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
			// 
			// limitsGroupControl
			// 
			this.limitsGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.limitsGroupControl.Controls.Add(this.listBoxControl);
			this.limitsGroupControl.Location = new System.Drawing.Point(12, 12);
			this.limitsGroupControl.Name = "limitsGroupControl";
			this.limitsGroupControl.Size = new System.Drawing.Size(214, 192);
			this.limitsGroupControl.TabIndex = 0;
			this.limitsGroupControl.Text = "Limits";
			// 
			// selectedLimitGroupControl
			// 
			this.selectedLimitGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.selectedLimitGroupControl.Controls.Add(this.xtraTabControl);
			this.selectedLimitGroupControl.Location = new System.Drawing.Point(230, 12);
			this.selectedLimitGroupControl.Name = "selectedLimitGroupControl";
			this.selectedLimitGroupControl.Size = new System.Drawing.Size(420, 192);
			this.selectedLimitGroupControl.TabIndex = 1;
			this.selectedLimitGroupControl.Text = "Limit settings for player: ";
			// 
			// xtraTabControl
			// 
			this.xtraTabControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.xtraTabControl.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.xtraTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xtraTabControl.Location = new System.Drawing.Point(2, 21);
			this.xtraTabControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.xtraTabControl.LookAndFeel.UseDefaultLookAndFeel = false;
			this.xtraTabControl.Margin = new System.Windows.Forms.Padding(0);
			this.xtraTabControl.Name = "xtraTabControl";
			this.xtraTabControl.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
			this.xtraTabControl.Size = new System.Drawing.Size(416, 169);
			this.xtraTabControl.TabIndex = 0;
			// 
			// GameRestrictionsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(662, 239);
			this.Controls.Add(this.selectedLimitGroupControl);
			this.Controls.Add(this.limitsGroupControl);
			this.Controls.Add(this.closeButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "GameRestrictionsForm";
			this.ShowIcon = false;
			this.Text = "Edit Player Limits";
			this.Load += new System.EventHandler(this.GameRestrictionsForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.listBoxControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.limitsGroupControl)).EndInit();
			this.limitsGroupControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.selectedLimitGroupControl)).EndInit();
			this.selectedLimitGroupControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
