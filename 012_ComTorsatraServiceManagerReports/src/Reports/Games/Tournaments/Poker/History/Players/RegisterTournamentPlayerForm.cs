/*
 * A dialog that registers one selected player into a poker tournament, with all data and actions
 * routed through a RegisterTournamentPlayerBean. The constructor hands the bean three callbacks
 * (OnLoad, OnPlayerSelected, OnSave), and each one marshals its work onto the form's thread
 * through Invoke. OnLoad fills in the tournament name and buy-in captions and hides options the
 * tournament does not allow. OnPlayerSelected shows the candidate's balances and enables only the
 * buy-in options the player can afford. The Register button writes the starting stack and the
 * chosen option's Tag into the bean and calls bean.Save, and the result comes back through OnSave.
 */
using System;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;

using BLBaseGUID = Com.Torsatra.ServiceManager.BizLogic.BLBaseGUID;
using Color = System.Drawing.Color;
using LayoutVisibility = DevExpress.XtraLayout.Utils.LayoutVisibility;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players
{
	/// <summary>
	/// Buy-in options are four radio-style check edits that share RadioGroupIndex 0, and the
	/// registration-type id for each one is kept in its Tag.
	/// </summary>
	internal class RegisterTournamentPlayerForm : BaseForm
	{
		/// <summary>
		/// Holds the tournament settings, the selected player's registration state and the Save
		/// delegate; the callbacks it receives are set in the public constructor.
		/// </summary>
		private readonly RegisterTournamentPlayerBean bean;

		private const string PLAY_MONEY_CURRENCY = "Play Money";
		private const string TOKENS_CURRENCY = "Tokens";
		private const string TOURNAMENT_MONEY_CURRENCY = "TM";
		private const string COMP_POINTS_CURRENCY = "Comp Points";
		/// <summary>
		/// Amount followed by currency, used for buy-in captions; with BuyInTournamentMoney 5 the
		/// caption is "5 TM", with numbers rendered by bean.FormatProvider.
		/// </summary>
		private const string BUI_IN_FORMAT = "{0} {1}";

		private const string USER_MONEY_FORMAT = "{0}: {1}";
		/// <summary>
		/// Used for Internal (token) wallets: {0} is the candidate's cash and {1} is the bonus.
		/// </summary>
		private const string USER_TOKENS_FORMAT = "Tokens: {0}, BM {1}";
		private const string REGISTER_PLAYER = "Register Player to {0}:";

		private const string BY_TICKET = "by Ticket";
		/// <summary>
		/// {0} receives bean.TournamentType in lower case.
		/// </summary>
		private const string TICKET_TO_THIS_TOURNAMENT = "Ticket to this {0}";
		private const string GIVE_TICKET = "Give Ticket and use it to buy in";
		private const string NO_TICKET_TO_THIS_TOURNAMENT = "no Ticket to this {0}";
		private const string PLAYER_CAN_USE_TICKET_TO_REGISTER_IN_THIS_TOURNAMENT_ONLY = "Player can use ticket to register in this tournament only";

		private readonly FindCandidateView findCandidateView;
		/// <summary>
		/// The order matters, because saveButton_Click takes the first checked entry in this order,
		/// and the reset path unchecks every entry.
		/// </summary>
		private readonly CheckEdit[] checkEdits;

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.LabelControl tournamentNameLabel;
		private DevExpress.XtraEditors.SimpleButton saveButton;
		private DevExpress.XtraEditors.SimpleButton closeButton;
		private DevExpress.XtraEditors.LabelControl userComppointsLabelControl;
		private DevExpress.XtraEditors.LabelControl userTournamentMoneyLabel;
		private DevExpress.XtraEditors.LabelControl userBalanceLabel;
		private DevExpress.XtraEditors.CheckEdit comppointsCheckEdit;
		private DevExpress.XtraEditors.CheckEdit tournamentMoneyCheckEdit;
		private DevExpress.XtraEditors.CheckEdit balanceCheckEdit;
		private DevExpress.XtraLayout.LayoutControl layoutControl;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
		private DevExpress.XtraLayout.LayoutControlItem tournamentMoneyLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem balanceLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem comppointsLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem userTournamentMoneyLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem userComppointsLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem userBalanceLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlGroup buyInLayoutGroupControl;
		private DevExpress.XtraLayout.LayoutControlGroup balanceLayoutGroupControl;
		private DevExpress.XtraEditors.LabelControl noEntryFeeLabelControl;
		private DevExpress.XtraLayout.LayoutControlItem noEntryFeeLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlGroup buyInEditorsLayoutControlGroup;
		private DevExpress.XtraEditors.CheckEdit ticketCheckEdit;
		private DevExpress.XtraLayout.LayoutControlItem tournamentTicketsLayoutControlItem;
		private DevExpress.XtraEditors.LabelControl ticketsLabelControl;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem;
		private DevExpress.XtraLayout.LayoutControlItem tournamentNameLayoutControlItem;
		private DevExpress.XtraEditors.PictureEdit tornamentTooltipPictureEdit;
		private DevExpress.XtraLayout.LayoutControlItem tornamentTooltipLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlGroup tournamentTicketsLayoutControlGroup;
		private DevExpress.XtraEditors.PopupContainerEdit candidatePopupContainerEdit;
		private DevExpress.XtraLayout.LayoutControlItem candidateLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlGroup startingStackLayoutControlGroup;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private DevExpress.XtraLayout.EmptySpaceItem startingStackEmptySpaceItem;
		private DevExpress.XtraLayout.LayoutControlItem userTournamentTicketsLayoutControlItem;
		private DevExpress.XtraEditors.CheckEdit startingStackCheckEdit;
		private DevExpress.XtraEditors.TextEdit chipsTextEdit;
		private DevExpress.XtraLayout.SimpleLabelItem chipsCaptionLabelItem;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider;
		
		/// <summary>
		/// Builds the controls and puts the form in its "no player selected" state; the public
		/// constructor then binds it to a bean.
		/// </summary>
		private RegisterTournamentPlayerForm()
		{
			this.InitializeComponent();

			DevExpressControlHelper.IncludeBarManager(this);

			// The candidate picker is attached to the popup edit and exposed to callers through
			// the FindCandidateView property.
			findCandidateView = new FindCandidateView(candidatePopupContainerEdit) { ObjectType = "players" };

			checkEdits = new []
			{
				balanceCheckEdit,
				tournamentMoneyCheckEdit,
				comppointsCheckEdit,
				ticketCheckEdit
			};

			// Nothing can be registered until a player is chosen and a buy-in option is checked.
			EnableSaving(false);
			tournamentNameLabel.Text = String.Empty;
			ResetUserInfo();

			// Shrinks the form by the layout's design height; OnLoad later resizes it with
			// AlignVerticalSize once the final set of items is known.
			Height -= layoutControl.Height;
			layoutControl.HideItem(emptySpaceItem);

			ticketCheckEdit.Text = BY_TICKET;
			tornamentTooltipPictureEdit.ToolTip = PLAYER_CAN_USE_TICKET_TO_REGISTER_IN_THIS_TOURNAMENT_ONLY;
			ShowTornamentTooltip(false);

			// The chips field accepts integers only, and the validation rule rejects an empty
			// value when saving.
			DevExpressControlHelper.SetTextEditMask(chipsTextEdit, LocalValidityMasks.Integer9, true, true);
			dxValidationProvider.SetValidationRule(chipsTextEdit,
				new RequiredNullValidationRule("Starting chips stack must be a positive integer"));
		}

		/// <summary>
		/// Wires the bean's callbacks before anything else, so later loads and selections reach
		/// this form. Feature flags hide editors here for all tournaments, and OnLoad may hide more
		/// of them per tournament.
		/// </summary>
		public RegisterTournamentPlayerForm(RegisterTournamentPlayerBean bean)
			: this()
		{
			this.bean = bean;
			bean.OnPlayerSelected = OnPlayerSelected;
			bean.OnSave = OnSave;
			bean.OnLoad = OnLoad;

			tournamentNameLayoutControlItem.Text = String.Format(REGISTER_PLAYER, bean.TournamentType);

			var registrationTypes = bean.TournamentRegistrationTypes;
			// saveButton_Click casts these Tags back to BLBaseGUID, so each Tag must hold a
			// BLBaseGUID.
			balanceCheckEdit.Tag = registrationTypes.Balance;
			tournamentMoneyCheckEdit.Tag = registrationTypes.TournamentMoney;
			comppointsCheckEdit.Tag = registrationTypes.CompPoints;
			ticketCheckEdit.Tag = registrationTypes.Ticket;

			if (!bean.TournamentMoneyFeatureEnabled)
			{
				HideTournamentMoneyEditors();
			}
			if (!bean.ComppointsFeatureEnabled)
			{
				HideComppointsEditors();
			}
			if (!bean.TicketsFeatureEnabled)
			{
				HideTournamentTicketsEditors();
			}
		}

		public FindCandidateView FindCandidateView
		{
			get { return findCandidateView; }
		}

		/// <summary>
		/// Returns null when the starting-stack box is unchecked; otherwise it converts the chips
		/// editor's value to decimal.
		/// </summary>
		private decimal? StartingStack
		{
			get
			{
				return StartingStackChecked
					? (decimal?)Convert.ToDecimal(chipsTextEdit.EditValue)
					: null;
			}
			set { chipsTextEdit.EditValue = value; }
		}

		private bool StartingStackChecked
		{
			get { return startingStackCheckEdit.Checked; }
			set { startingStackCheckEdit.Checked = value; }
		}

		private void EnableBuyInControls(bool enable)
		{
			buyInLayoutGroupControl.Enabled = enable;
		}

		private void EnableSaving(bool enable)
		{
			saveButton.Enabled = enable;
		}

		/// <summary>
		/// Clears the balance labels and disables the buy-in group but leaves the checked states
		/// alone; the null-candidate path in OnPlayerSelected unchecks them separately.
		/// </summary>
		private void ResetUserInfo()
		{
			userBalanceLabel.Text = string.Empty;
			userTournamentMoneyLabel.Text = string.Empty;
			userComppointsLabelControl.Text = string.Empty;
			ticketsLabelControl.Text = string.Empty;

			EnableBuyInControls(false);
		}

		/// <summary>
		/// Does nothing for false. Currency text is chosen by checking the flags in this order:
		/// CurrencyCode, then PlayMoney, then Internal. A type with none of these throws
		/// TorsatraException from inside the Invoke call.
		/// </summary>
		private void OnLoad(bool isLoaded)
		{
			if (!isLoaded)
			{
				return;
			}

			Invoke((MethodInvoker)(() =>
			{
				tournamentNameLabel.Text = bean.TournamentName;

				var tournamentMoneyType = bean.TournamentMoneyType;
				string tournamentMoneyCurreny;
				if (tournamentMoneyType.HasFlag(WalletAttribute.CurrencyCode))
				{
					tournamentMoneyCurreny = String.Empty;
				}
				else if (tournamentMoneyType.HasFlag(WalletAttribute.PlayMoney))
				{
					tournamentMoneyCurreny = PLAY_MONEY_CURRENCY;
				}
				else if (tournamentMoneyType.HasFlag(WalletAttribute.Internal))
				{
					tournamentMoneyCurreny = TOKENS_CURRENCY;
				}
				else
				{
					throw new TorsatraException(string.Format("Unsupported tournament money type: {0}",
						tournamentMoneyType));
				}

				var formatProvider = bean.FormatProvider;
				// With a CurrencyCode wallet the currency is empty, so a BuyInCash of 10 is shown
				// as "10 " with no unit.
				balanceCheckEdit.Text = String.Format(formatProvider, BUI_IN_FORMAT, bean.BuyInCash, tournamentMoneyCurreny);
				tournamentMoneyCheckEdit.Text = String.Format(formatProvider, BUI_IN_FORMAT,
					bean.BuyInTournamentMoney, TOURNAMENT_MONEY_CURRENCY);

				// A freeroll hides every buy-in editor and keeps the "No entry fee" label. A paid
				// tournament hides that label, and it also hides comp points until
				// OnPlayerSelected shows them for an AllowCompPoints tournament.
				if (bean.IsFreerollTournament)
				{
					layoutControl.HideItem(buyInEditorsLayoutControlGroup);
				}
				else
				{
					layoutControl.HideItem(noEntryFeeLayoutControlItem);
					HideComppointsEditors();

					if (!bean.AllowCash)
					{
						layoutControl.HideItem(balanceLayoutControlItem);
						layoutControl.HideItem(userBalanceLayoutControlItem);
					}
					if (!bean.AllowTournamentMoney)
					{
						HideTournamentMoneyEditors();
					}
					if (!bean.AllowTournamentTicket)
					{
						HideTournamentTicketsEditors();
					}
				}

				// Resizes the form after items are hidden, so hidden rows do not leave empty
				// space.
				DevExpressControlHelper.AlignVerticalSize(this, layoutControlGroup);
			}));
		}

		private void HideTournamentMoneyEditors()
		{
			layoutControl.HideItem(tournamentMoneyLayoutControlItem);
			layoutControl.HideItem(userTournamentMoneyLayoutControlItem);
		}

		/// <summary>
		/// Uses Visibility rather than HideItem so that ShowComppointsEditors can reverse it by
		/// setting Always.
		/// </summary>
		private void HideComppointsEditors()
		{
			comppointsLayoutControlItem.Visibility = LayoutVisibility.Never;
			userComppointsLayoutControlItem.Visibility = LayoutVisibility.Never;
		}

		private void HideTournamentTicketsEditors()
		{
			layoutControl.HideItem(tournamentTicketsLayoutControlGroup);
			layoutControl.HideItem(userTournamentTicketsLayoutControlItem);
		}

		private void ShowComppointsEditors()
		{
			comppointsLayoutControlItem.Visibility = LayoutVisibility.Always;
			userComppointsLayoutControlItem.Visibility = LayoutVisibility.Always;
		}

		/// <summary>
		/// A null candidate clears labels, unchecks all buy-in options and disables saving.
		/// Otherwise the balances are shown, and each option is enabled only if it is allowed and
		/// affordable.
		/// </summary>
		private void OnPlayerSelected(BLPokerTournamentRegistrationCandidate candidate)
		{
			Invoke((MethodInvoker) (() =>
			{
				if (candidate != null)
				{
					var tournamentMoneyType = bean.TournamentMoneyType;
					string balanceInfo;
					var cash = candidate.Cash;
					var bonus = candidate.Bonus;
					var formatProvider = bean.FormatProvider;
					// For example, cash 100, bonus 20 and a known source X produce "Cash: 100 (X),
					// BM 20". The part in brackets is added only when CashSourceWallet is
					// non-null.
					if(tournamentMoneyType.HasFlag(WalletAttribute.CurrencyCode))
					{
						var stringBuilder = new StringBuilder();

						stringBuilder.AppendFormat(formatProvider, "Cash: {0}", cash);
						if(candidate.CashSourceWallet != null)
						{
							stringBuilder.AppendFormat(formatProvider, " ({0})", candidate.CashSource);
						}
						stringBuilder.Append(", ");

						stringBuilder.AppendFormat(formatProvider, "BM {0}", bonus);
						balanceInfo = stringBuilder.ToString();
					}
					else if(tournamentMoneyType.HasFlag(WalletAttribute.PlayMoney))
					{
						balanceInfo = String.Format(formatProvider, USER_MONEY_FORMAT, PLAY_MONEY_CURRENCY, cash);
					}
					else if(tournamentMoneyType.HasFlag(WalletAttribute.Internal))
					{
						balanceInfo = String.Format(formatProvider, USER_TOKENS_FORMAT, cash, bonus);
					}
					else
					{
						throw new TorsatraException(string.Format("Unsupported tournament money type: {0}",
							tournamentMoneyType));
					}
					userBalanceLabel.Text = balanceInfo;
					userTournamentMoneyLabel.Text = String.Format(formatProvider, USER_MONEY_FORMAT, TOURNAMENT_MONEY_CURRENCY,
						candidate.TournamentMoney);
					userComppointsLabelControl.Text = String.Format(formatProvider, USER_MONEY_FORMAT, COMP_POINTS_CURRENCY,
						candidate.CompPoints);

					if(bean.AllowTournamentTicket)
					{
						ticketsLabelControl.Text = String.Format(candidate.HasTicket ? TICKET_TO_THIS_TOURNAMENT : NO_TICKET_TO_THIS_TOURNAMENT,
							bean.TournamentType.ToLower());
					}

					EnableBuyInControls(true);

					if (bean.IsFreerollTournament)
					{
						EnableSaving(true);
					}
					else
					{
						// Saving stays off until a buy-in option is checked, which triggers
						// checkEdit_CheckedChanged.
						EnableSaving(false);
						// Cash and bonus are combined: with BuyInCash 50, cash 30 and bonus 25,
						// the total is 55, which is at least 50, so the option is enabled.
						// Tournament money below is compared on its own.
						balanceCheckEdit.Enabled = bean.AllowCash &&
						                           bean.BuyInCash.Value <= candidate.Cash.Value + candidate.Bonus.Value;
						tournamentMoneyCheckEdit.Enabled = bean.AllowTournamentMoney &&
						                                   bean.BuyInTournamentMoney.Value <= candidate.TournamentMoney.Value;

						comppointsCheckEdit.Enabled = bean.AllowCompPoints && bean.BuyInComppoints <= candidate.CompPoints;
						EnableStartingStack();
						if(bean.AllowTournamentTicket)
						{
							if (candidate.HasTicket)
							{
								ticketCheckEdit.Text = BY_TICKET;
								ShowTornamentTooltip(false);
							}
							else
							{
								ticketCheckEdit.Text = GIVE_TICKET;
								ShowTornamentTooltip(true);
							}
							// A ticket with a positive stack, for example 3000, checks the box and
							// puts 3000 in the chips field. A stack of 0 leaves the box unchecked
							// and uses bean.StartingStack instead.
							StartingStackChecked = candidate.TicketStartingStack > 0;
							StartingStack = StartingStackChecked ? candidate.TicketStartingStack : bean.StartingStack;
						}
						// For play-money tournaments the ticket option stays disabled, even when
						// tickets are allowed.
						if(tournamentMoneyType.HasFlag(WalletAttribute.PlayMoney))
						{
							ticketCheckEdit.Enabled = false;
							ticketsLabelControl.Enabled = false;
						}

						// Comp points are shown only here, once a player is known, so the form is
						// resized again.
						if (bean.AllowCompPoints)
						{
							comppointsCheckEdit.Text = String.Format(formatProvider, BUI_IN_FORMAT,
								bean.BuyInComppoints, COMP_POINTS_CURRENCY);

							ShowComppointsEditors();
							DevExpressControlHelper.AlignVerticalSize(this, layoutControlGroup);
						}
					}
				}
				else
				{
					ResetUserInfo();

					foreach (var checkEdit in checkEdits)
					{
						checkEdit.Checked = false;
					}

					EnableSaving(false);
				}
			}));
		}

		private void ShowTornamentTooltip(bool show)
		{
			DevExpressControlHelper.ShowLayoutItem(tornamentTooltipLayoutControlItem, show);
		}

		/// <summary>
		/// On success the dialog closes. On failure the chosen type is cleared and Register is
		/// enabled again so the user can retry.
		/// </summary>
		private void OnSave(bool isLoaded)
		{
			Invoke((MethodInvoker) (() =>
			{
				if (isLoaded)
				{
					Close();
				}
				else
				{
					bean.SelecetedRegistrationType = null;
					EnableSaving(true);
				}
			}));
		}

		/// <summary>
		/// Fires on both check and uncheck of any buy-in option, and also updates whether the
		/// starting-stack row is usable.
		/// </summary>
		private void checkEdit_CheckedChanged(object sender, EventArgs e)
		{
			EnableSaving(true);
			EnableStartingStack();
		}

		/// <summary>
		/// Stops if the chips value fails validation. For freerolls SelecetedRegistrationType is
		/// not set here. Register is disabled before Save, so a second click cannot submit twice
		/// while waiting for OnSave.
		/// </summary>
		private void saveButton_Click(object sender, EventArgs e)
		{
			if(!dxValidationProvider.Validate())
			{
				return;
			}

			bean.StartingStack = StartingStack;

			if (!bean.IsFreerollTournament)
			{
				foreach (var checkEdit in checkEdits)
				{
					if (checkEdit.Checked)
					{
						bean.SelecetedRegistrationType = (BLBaseGUID)checkEdit.Tag;
						break;
					}
				}
			}
			EnableSaving(false);

			if(bean.Save != null)
			{
				bean.Save();
			}
		}

		private void closeButton_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void startingStackCheckEdit_CheckedChanged(object sender, EventArgs e)
		{
			EnableStartingStack();
		}

		/// <summary>
		/// The starting-stack row is usable only when buying in by ticket. The chips editor and its
		/// caption follow the starting-stack box only while the ticket option is checked; otherwise
		/// the disabled group covers them.
		/// </summary>
		private void EnableStartingStack()
		{
			startingStackLayoutControlGroup.Enabled = ticketCheckEdit.Checked;
			if (ticketCheckEdit.Checked)
			{
				chipsTextEdit.Enabled = StartingStackChecked;
				chipsCaptionLabelItem.Enabled = StartingStackChecked;
			}
		}

		/// <summary>
		/// Disposes the components container, which owns the validation provider, and then the base
		/// form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the control tree. The four buy-in check edits are radio-style in group 0 and
		/// share checkEdit_CheckedChanged, and the starting-stack box has its own handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.dxValidationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
			this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
			this.candidatePopupContainerEdit = new DevExpress.XtraEditors.PopupContainerEdit();
			this.tornamentTooltipPictureEdit = new DevExpress.XtraEditors.PictureEdit();
			this.tournamentNameLabel = new DevExpress.XtraEditors.LabelControl();
			this.ticketsLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.ticketCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.noEntryFeeLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.comppointsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.userBalanceLabel = new DevExpress.XtraEditors.LabelControl();
			this.tournamentMoneyCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.userComppointsLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.balanceCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.userTournamentMoneyLabel = new DevExpress.XtraEditors.LabelControl();
			this.startingStackCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.chipsTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.buyInLayoutGroupControl = new DevExpress.XtraLayout.LayoutControlGroup();
			this.buyInEditorsLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.balanceLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.comppointsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.tournamentMoneyLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.tournamentTicketsLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.tornamentTooltipLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.tournamentTicketsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.startingStackLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.chipsCaptionLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.noEntryFeeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.balanceLayoutGroupControl = new DevExpress.XtraLayout.LayoutControlGroup();
			this.userComppointsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.userBalanceLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.userTournamentMoneyLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.userTournamentTicketsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
			this.startingStackEmptySpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
			this.tournamentNameLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.candidateLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.closeButton = new DevExpress.XtraEditors.SimpleButton();
			this.saveButton = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
			this.layoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.candidatePopupContainerEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tornamentTooltipPictureEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ticketCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comppointsCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tournamentMoneyCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.balanceCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.startingStackCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chipsTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buyInLayoutGroupControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buyInEditorsLayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.balanceLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comppointsLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tournamentMoneyLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tournamentTicketsLayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tornamentTooltipLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tournamentTicketsLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.startingStackLayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chipsCaptionLabelItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.noEntryFeeLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.balanceLayoutGroupControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.userComppointsLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.userBalanceLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.userTournamentMoneyLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.userTournamentTicketsLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.startingStackEmptySpaceItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tournamentNameLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.candidateLayoutControlItem)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl
			// 
			this.layoutControl.AllowCustomization = false;
			this.layoutControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.layoutControl.Controls.Add(this.candidatePopupContainerEdit);
			this.layoutControl.Controls.Add(this.tornamentTooltipPictureEdit);
			this.layoutControl.Controls.Add(this.tournamentNameLabel);
			this.layoutControl.Controls.Add(this.ticketsLabelControl);
			this.layoutControl.Controls.Add(this.ticketCheckEdit);
			this.layoutControl.Controls.Add(this.noEntryFeeLabelControl);
			this.layoutControl.Controls.Add(this.comppointsCheckEdit);
			this.layoutControl.Controls.Add(this.userBalanceLabel);
			this.layoutControl.Controls.Add(this.tournamentMoneyCheckEdit);
			this.layoutControl.Controls.Add(this.userComppointsLabelControl);
			this.layoutControl.Controls.Add(this.balanceCheckEdit);
			this.layoutControl.Controls.Add(this.userTournamentMoneyLabel);
			this.layoutControl.Controls.Add(this.startingStackCheckEdit);
			this.layoutControl.Controls.Add(this.chipsTextEdit);
			this.layoutControl.Location = new System.Drawing.Point(2, 4);
			this.layoutControl.Name = "layoutControl";
			this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(588, 206, 963, 715);
			this.layoutControl.OptionsFocus.AllowFocusGroups = false;
			this.layoutControl.Root = this.layoutControlGroup;
			this.layoutControl.Size = new System.Drawing.Size(524, 241);
			this.layoutControl.TabIndex = 7;
			this.layoutControl.Text = "layoutControl1";
			// 
			// candidatePopupContainerEdit
			// 
			this.candidatePopupContainerEdit.Location = new System.Drawing.Point(78, 38);
			this.candidatePopupContainerEdit.Name = "candidatePopupContainerEdit";
			this.candidatePopupContainerEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.candidatePopupContainerEdit.Size = new System.Drawing.Size(417, 20);
			this.candidatePopupContainerEdit.StyleController = this.layoutControl;
			this.candidatePopupContainerEdit.TabIndex = 13;
			// 
			// tornamentTooltipPictureEdit
			// 
			this.tornamentTooltipPictureEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.tornamentTooltipPictureEdit.EditValue = Resources.info;
			this.tornamentTooltipPictureEdit.Location = new System.Drawing.Point(460, 167);
			this.tornamentTooltipPictureEdit.Name = "tornamentTooltipPictureEdit";
			this.tornamentTooltipPictureEdit.Properties.AllowFocused = false;
			this.tornamentTooltipPictureEdit.Properties.Appearance.BackColor = Color.Transparent;
			this.tornamentTooltipPictureEdit.Properties.Appearance.Options.UseBackColor = true;
			this.tornamentTooltipPictureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tornamentTooltipPictureEdit.Properties.ReadOnly = true;
			this.tornamentTooltipPictureEdit.Properties.ShowMenu = false;
			this.tornamentTooltipPictureEdit.Size = new System.Drawing.Size(25, 20);
			this.tornamentTooltipPictureEdit.StyleController = this.layoutControl;
			this.tornamentTooltipPictureEdit.TabIndex = 12;
			// 
			// tournamentNameLabel
			// 
			this.tournamentNameLabel.Appearance.Options.UseTextOptions = true;
			this.tournamentNameLabel.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			this.tournamentNameLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.tournamentNameLabel.Location = new System.Drawing.Point(90, 12);
			this.tournamentNameLabel.Name = "tournamentNameLabel";
			this.tournamentNameLabel.Size = new System.Drawing.Size(405, 22);
			this.tournamentNameLabel.StyleController = this.layoutControl;
			this.tournamentNameLabel.TabIndex = 1;
			this.tournamentNameLabel.Text = "tournament";
			// 
			// ticketsLabelControl
			// 
			this.ticketsLabelControl.Appearance.Options.UseTextOptions = true;
			this.ticketsLabelControl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.ticketsLabelControl.Location = new System.Drawing.Point(24, 167);
			this.ticketsLabelControl.Name = "ticketsLabelControl";
			this.ticketsLabelControl.Size = new System.Drawing.Size(226, 20);
			this.ticketsLabelControl.StyleController = this.layoutControl;
			this.ticketsLabelControl.TabIndex = 6;
			this.ticketsLabelControl.Text = "tickets";
			// 
			// ticketCheckEdit
			// 
			this.ticketCheckEdit.Location = new System.Drawing.Point(282, 167);
			this.ticketCheckEdit.Name = "ticketCheckEdit";
			this.ticketCheckEdit.Properties.Caption = "ticket";
			this.ticketCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.ticketCheckEdit.Properties.RadioGroupIndex = 0;
			this.ticketCheckEdit.Size = new System.Drawing.Size(178, 20);
			this.ticketCheckEdit.StyleController = this.layoutControl;
			this.ticketCheckEdit.TabIndex = 7;
			this.ticketCheckEdit.TabStop = false;
			this.ticketCheckEdit.CheckedChanged += new System.EventHandler(this.checkEdit_CheckedChanged);
			// 
			// noEntryFeeLabelControl
			// 
			this.noEntryFeeLabelControl.Location = new System.Drawing.Point(282, 216);
			this.noEntryFeeLabelControl.Name = "noEntryFeeLabelControl";
			this.noEntryFeeLabelControl.Size = new System.Drawing.Size(201, 20);
			this.noEntryFeeLabelControl.StyleController = this.layoutControl;
			this.noEntryFeeLabelControl.TabIndex = 8;
			this.noEntryFeeLabelControl.Text = "No entry fee";
			// 
			// comppointsCheckEdit
			// 
			this.comppointsCheckEdit.Location = new System.Drawing.Point(282, 143);
			this.comppointsCheckEdit.Name = "comppointsCheckEdit";
			this.comppointsCheckEdit.Properties.Caption = "comppoints";
			this.comppointsCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.comppointsCheckEdit.Properties.RadioGroupIndex = 0;
			this.comppointsCheckEdit.Size = new System.Drawing.Size(201, 20);
			this.comppointsCheckEdit.StyleController = this.layoutControl;
			this.comppointsCheckEdit.TabIndex = 5;
			this.comppointsCheckEdit.TabStop = false;
			this.comppointsCheckEdit.CheckedChanged += new System.EventHandler(this.checkEdit_CheckedChanged);
			// 
			// userBalanceLabel
			// 
			this.userBalanceLabel.Appearance.Options.UseTextOptions = true;
			this.userBalanceLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.userBalanceLabel.Location = new System.Drawing.Point(24, 95);
			this.userBalanceLabel.Name = "userBalanceLabel";
			this.userBalanceLabel.Size = new System.Drawing.Size(226, 20);
			this.userBalanceLabel.StyleController = this.layoutControl;
			this.userBalanceLabel.TabIndex = 0;
			this.userBalanceLabel.Text = "balance";
			// 
			// tournamentMoneyCheckEdit
			// 
			this.tournamentMoneyCheckEdit.Location = new System.Drawing.Point(282, 119);
			this.tournamentMoneyCheckEdit.Name = "tournamentMoneyCheckEdit";
			this.tournamentMoneyCheckEdit.Properties.Caption = "tournamentMoney";
			this.tournamentMoneyCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.tournamentMoneyCheckEdit.Properties.RadioGroupIndex = 0;
			this.tournamentMoneyCheckEdit.Size = new System.Drawing.Size(201, 20);
			this.tournamentMoneyCheckEdit.StyleController = this.layoutControl;
			this.tournamentMoneyCheckEdit.TabIndex = 3;
			this.tournamentMoneyCheckEdit.TabStop = false;
			this.tournamentMoneyCheckEdit.CheckedChanged += new System.EventHandler(this.checkEdit_CheckedChanged);
			// 
			// userComppointsLabelControl
			// 
			this.userComppointsLabelControl.Appearance.Options.UseTextOptions = true;
			this.userComppointsLabelControl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.userComppointsLabelControl.Location = new System.Drawing.Point(24, 143);
			this.userComppointsLabelControl.Name = "userComppointsLabelControl";
			this.userComppointsLabelControl.Size = new System.Drawing.Size(226, 20);
			this.userComppointsLabelControl.StyleController = this.layoutControl;
			this.userComppointsLabelControl.TabIndex = 4;
			this.userComppointsLabelControl.Text = "comppoints";
			// 
			// balanceCheckEdit
			// 
			this.balanceCheckEdit.Location = new System.Drawing.Point(282, 95);
			this.balanceCheckEdit.Name = "balanceCheckEdit";
			this.balanceCheckEdit.Properties.Caption = "balance";
			this.balanceCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.balanceCheckEdit.Properties.RadioGroupIndex = 0;
			this.balanceCheckEdit.Size = new System.Drawing.Size(201, 20);
			this.balanceCheckEdit.StyleController = this.layoutControl;
			this.balanceCheckEdit.TabIndex = 1;
			this.balanceCheckEdit.TabStop = false;
			this.balanceCheckEdit.CheckedChanged += new System.EventHandler(this.checkEdit_CheckedChanged);
			// 
			// userTournamentMoneyLabel
			// 
			this.userTournamentMoneyLabel.Appearance.Options.UseTextOptions = true;
			this.userTournamentMoneyLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.userTournamentMoneyLabel.Location = new System.Drawing.Point(24, 119);
			this.userTournamentMoneyLabel.Name = "userTournamentMoneyLabel";
			this.userTournamentMoneyLabel.Size = new System.Drawing.Size(226, 20);
			this.userTournamentMoneyLabel.StyleController = this.layoutControl;
			this.userTournamentMoneyLabel.TabIndex = 2;
			this.userTournamentMoneyLabel.Text = "tournamentMoney";
			// 
			// startingStackCheckEdit
			// 
			this.startingStackCheckEdit.Location = new System.Drawing.Point(299, 191);
			this.startingStackCheckEdit.Name = "startingStackCheckEdit";
			this.startingStackCheckEdit.Properties.Caption = "Starting stack";
			this.startingStackCheckEdit.Size = new System.Drawing.Size(88, 20);
			this.startingStackCheckEdit.StyleController = this.layoutControl;
			this.startingStackCheckEdit.TabIndex = 14;
			this.startingStackCheckEdit.CheckedChanged += new System.EventHandler(this.startingStackCheckEdit_CheckedChanged);
			// 
			// chipsTextEdit
			// 
			this.chipsTextEdit.Location = new System.Drawing.Point(387, 191);
			this.chipsTextEdit.Name = "chipsTextEdit";
			this.chipsTextEdit.Properties.Appearance.Options.UseTextOptions = true;
			this.chipsTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.chipsTextEdit.Size = new System.Drawing.Size(55, 20);
			this.chipsTextEdit.StyleController = this.layoutControl;
			this.chipsTextEdit.TabIndex = 15;
			// 
			// layoutControlGroup
			// 
			this.layoutControlGroup.CustomizationFormText = "layoutControlGroup1";
			this.layoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup.GroupBordersVisible = false;
			this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.buyInLayoutGroupControl,
			this.balanceLayoutGroupControl,
			this.tournamentNameLayoutControlItem,
			this.candidateLayoutControlItem});
			this.layoutControlGroup.Name = "Root";
			this.layoutControlGroup.Size = new System.Drawing.Size(507, 260);
			this.layoutControlGroup.TextVisible = false;
			// 
			// buyInLayoutGroupControl
			// 
			this.buyInLayoutGroupControl.CustomizationFormText = "Buy In";
			this.buyInLayoutGroupControl.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.buyInEditorsLayoutControlGroup,
			this.noEntryFeeLayoutControlItem});
			this.buyInLayoutGroupControl.Location = new System.Drawing.Point(258, 50);
			this.buyInLayoutGroupControl.Name = "buyInLayoutGroupControl";
			this.buyInLayoutGroupControl.Size = new System.Drawing.Size(229, 190);
			this.buyInLayoutGroupControl.Text = "Buy In";
			// 
			// buyInEditorsLayoutControlGroup
			// 
			this.buyInEditorsLayoutControlGroup.CustomizationFormText = "buyInEditorsLayoutControlGroup";
			this.buyInEditorsLayoutControlGroup.GroupBordersVisible = false;
			this.buyInEditorsLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.balanceLayoutControlItem,
			this.comppointsLayoutControlItem,
			this.tournamentMoneyLayoutControlItem,
			this.tournamentTicketsLayoutControlGroup});
			this.buyInEditorsLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
			this.buyInEditorsLayoutControlGroup.Name = "buyInEditorsLayoutControlGroup";
			this.buyInEditorsLayoutControlGroup.Size = new System.Drawing.Size(205, 121);
			// 
			// balanceLayoutControlItem
			// 
			this.balanceLayoutControlItem.Control = this.balanceCheckEdit;
			this.balanceLayoutControlItem.CustomizationFormText = "layoutControlItem2";
			this.balanceLayoutControlItem.Location = new System.Drawing.Point(0, 0);
			this.balanceLayoutControlItem.MaxSize = new System.Drawing.Size(205, 24);
			this.balanceLayoutControlItem.MinSize = new System.Drawing.Size(205, 24);
			this.balanceLayoutControlItem.Name = "balanceLayoutControlItem";
			this.balanceLayoutControlItem.Size = new System.Drawing.Size(205, 24);
			this.balanceLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.balanceLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this.balanceLayoutControlItem.TextVisible = false;
			// 
			// comppointsLayoutControlItem
			// 
			this.comppointsLayoutControlItem.Control = this.comppointsCheckEdit;
			this.comppointsLayoutControlItem.CustomizationFormText = "layoutControlItem3";
			this.comppointsLayoutControlItem.Location = new System.Drawing.Point(0, 48);
			this.comppointsLayoutControlItem.MaxSize = new System.Drawing.Size(205, 24);
			this.comppointsLayoutControlItem.MinSize = new System.Drawing.Size(205, 24);
			this.comppointsLayoutControlItem.Name = "comppointsLayoutControlItem";
			this.comppointsLayoutControlItem.Size = new System.Drawing.Size(205, 24);
			this.comppointsLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.comppointsLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this.comppointsLayoutControlItem.TextVisible = false;
			// 
			// tournamentMoneyLayoutControlItem
			// 
			this.tournamentMoneyLayoutControlItem.Control = this.tournamentMoneyCheckEdit;
			this.tournamentMoneyLayoutControlItem.CustomizationFormText = "layoutControlItem1";
			this.tournamentMoneyLayoutControlItem.Location = new System.Drawing.Point(0, 24);
			this.tournamentMoneyLayoutControlItem.MaxSize = new System.Drawing.Size(205, 24);
			this.tournamentMoneyLayoutControlItem.MinSize = new System.Drawing.Size(205, 24);
			this.tournamentMoneyLayoutControlItem.Name = "tournamentMoneyLayoutControlItem";
			this.tournamentMoneyLayoutControlItem.Size = new System.Drawing.Size(205, 24);
			this.tournamentMoneyLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.tournamentMoneyLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this.tournamentMoneyLayoutControlItem.TextVisible = false;
			// 
			// tournamentTicketsLayoutControlGroup
			// 
			this.tournamentTicketsLayoutControlGroup.CustomizationFormText = "tournamentTicketsLayoutControlGroup";
			this.tournamentTicketsLayoutControlGroup.GroupBordersVisible = false;
			this.tournamentTicketsLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.tornamentTooltipLayoutControlItem,
			this.tournamentTicketsLayoutControlItem,
			this.startingStackLayoutControlGroup});
			this.tournamentTicketsLayoutControlGroup.Location = new System.Drawing.Point(0, 72);
			this.tournamentTicketsLayoutControlGroup.Name = "tournamentTicketsLayoutControlGroup";
			this.tournamentTicketsLayoutControlGroup.Size = new System.Drawing.Size(205, 49);
			// 
			// tornamentTooltipLayoutControlItem
			// 
			this.tornamentTooltipLayoutControlItem.Control = this.tornamentTooltipPictureEdit;
			this.tornamentTooltipLayoutControlItem.CustomizationFormText = "tornamentTooltipLayoutControlItem";
			this.tornamentTooltipLayoutControlItem.Location = new System.Drawing.Point(180, 0);
			this.tornamentTooltipLayoutControlItem.MinSize = new System.Drawing.Size(20, 24);
			this.tornamentTooltipLayoutControlItem.Name = "tornamentTooltipLayoutControlItem";
			this.tornamentTooltipLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 2);
			this.tornamentTooltipLayoutControlItem.Size = new System.Drawing.Size(25, 24);
			this.tornamentTooltipLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.tornamentTooltipLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this.tornamentTooltipLayoutControlItem.TextVisible = false;
			// 
			// tournamentTicketsLayoutControlItem
			// 
			this.tournamentTicketsLayoutControlItem.Control = this.ticketCheckEdit;
			this.tournamentTicketsLayoutControlItem.CustomizationFormText = "layoutControlItem1";
			this.tournamentTicketsLayoutControlItem.Location = new System.Drawing.Point(0, 0);
			this.tournamentTicketsLayoutControlItem.MinSize = new System.Drawing.Size(51, 24);
			this.tournamentTicketsLayoutControlItem.Name = "ticketsLayoutControlItem";
			this.tournamentTicketsLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 0, 2, 2);
			this.tournamentTicketsLayoutControlItem.Size = new System.Drawing.Size(180, 24);
			this.tournamentTicketsLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.tournamentTicketsLayoutControlItem.Text = "tournamentTicketsLayoutControlItem";
			this.tournamentTicketsLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this.tournamentTicketsLayoutControlItem.TextVisible = false;
			// 
			// startingStackLayoutControlGroup
			// 
			this.startingStackLayoutControlGroup.CustomizationFormText = "startingStackLayoutControlGroup";
			this.startingStackLayoutControlGroup.GroupBordersVisible = false;
			this.startingStackLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.chipsCaptionLabelItem,
			this.emptySpaceItem1,
			this.layoutControlItem1,
			this.layoutControlItem2});
			this.startingStackLayoutControlGroup.Location = new System.Drawing.Point(0, 24);
			this.startingStackLayoutControlGroup.Name = "startingStackLayoutControlGroup";
			this.startingStackLayoutControlGroup.Size = new System.Drawing.Size(205, 25);
			this.startingStackLayoutControlGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			// 
			// chipsCaptionLabelItem
			// 
			this.chipsCaptionLabelItem.AllowHotTrack = false;
			this.chipsCaptionLabelItem.CustomizationFormText = "LabelsimpleLabelItem";
			this.chipsCaptionLabelItem.Location = new System.Drawing.Point(164, 0);
			this.chipsCaptionLabelItem.MaxSize = new System.Drawing.Size(41, 25);
			this.chipsCaptionLabelItem.MinSize = new System.Drawing.Size(41, 25);
			this.chipsCaptionLabelItem.Name = "chipsCaptionLabelItem";
			this.chipsCaptionLabelItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 3);
			this.chipsCaptionLabelItem.Size = new System.Drawing.Size(41, 25);
			this.chipsCaptionLabelItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.chipsCaptionLabelItem.Text = "chips";
			this.chipsCaptionLabelItem.TextSize = new System.Drawing.Size(54, 13);
			// 
			// emptySpaceItem1
			// 
			this.emptySpaceItem1.AllowHotTrack = false;
			this.emptySpaceItem1.Location = new System.Drawing.Point(0, 0);
			this.emptySpaceItem1.MaxSize = new System.Drawing.Size(27, 25);
			this.emptySpaceItem1.MinSize = new System.Drawing.Size(17, 25);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size(19, 25);
			this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.startingStackCheckEdit;
			this.layoutControlItem1.CustomizationFormText = "startingStackLayoutControlItem";
			this.layoutControlItem1.Location = new System.Drawing.Point(19, 0);
			this.layoutControlItem1.MaxSize = new System.Drawing.Size(88, 25);
			this.layoutControlItem1.MinSize = new System.Drawing.Size(88, 25);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 2);
			this.layoutControlItem1.Size = new System.Drawing.Size(88, 25);
			this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem1.Text = "startingStackLayoutControlItem";
			this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem1.TextVisible = false;
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.Control = this.chipsTextEdit;
			this.layoutControlItem2.CustomizationFormText = "chipsLayoutControlItem";
			this.layoutControlItem2.Location = new System.Drawing.Point(107, 0);
			this.layoutControlItem2.MinSize = new System.Drawing.Size(52, 22);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 2, 2, 0);
			this.layoutControlItem2.Size = new System.Drawing.Size(57, 25);
			this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem2.TextVisible = false;
			// 
			// noEntryFeeLayoutControlItem
			// 
			this.noEntryFeeLayoutControlItem.Control = this.noEntryFeeLabelControl;
			this.noEntryFeeLayoutControlItem.CustomizationFormText = "noEntryFeeLayoutControlItem";
			this.noEntryFeeLayoutControlItem.Location = new System.Drawing.Point(0, 121);
			this.noEntryFeeLayoutControlItem.MaxSize = new System.Drawing.Size(205, 24);
			this.noEntryFeeLayoutControlItem.MinSize = new System.Drawing.Size(205, 24);
			this.noEntryFeeLayoutControlItem.Name = "noEntryFeeLayoutControlItem";
			this.noEntryFeeLayoutControlItem.Size = new System.Drawing.Size(205, 24);
			this.noEntryFeeLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.noEntryFeeLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this.noEntryFeeLayoutControlItem.TextVisible = false;
			// 
			// balanceLayoutGroupControl
			// 
			this.balanceLayoutGroupControl.CustomizationFormText = "Player Available Balance";
			this.balanceLayoutGroupControl.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.userComppointsLayoutControlItem,
			this.userBalanceLayoutControlItem,
			this.userTournamentMoneyLayoutControlItem,
			this.userTournamentTicketsLayoutControlItem,
			this.emptySpaceItem,
			this.startingStackEmptySpaceItem});
			this.balanceLayoutGroupControl.Location = new System.Drawing.Point(0, 50);
			this.balanceLayoutGroupControl.Name = "balanceLayoutGroupControl";
			this.balanceLayoutGroupControl.Size = new System.Drawing.Size(258, 190);
			this.balanceLayoutGroupControl.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 6, 2, 2);
			this.balanceLayoutGroupControl.Text = "Player Available Balance";
			// 
			// userComppointsLayoutControlItem
			// 
			this.userComppointsLayoutControlItem.Control = this.userComppointsLabelControl;
			this.userComppointsLayoutControlItem.CustomizationFormText = "layoutControlItem6";
			this.userComppointsLayoutControlItem.Location = new System.Drawing.Point(0, 48);
			this.userComppointsLayoutControlItem.MinSize = new System.Drawing.Size(58, 17);
			this.userComppointsLayoutControlItem.Name = "userComppointsLayoutControlItem";
			this.userComppointsLayoutControlItem.Size = new System.Drawing.Size(230, 24);
			this.userComppointsLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.userComppointsLayoutControlItem.Text = "Vip points";
			this.userComppointsLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this.userComppointsLayoutControlItem.TextVisible = false;
			// 
			// userBalanceLayoutControlItem
			// 
			this.userBalanceLayoutControlItem.Control = this.userBalanceLabel;
			this.userBalanceLayoutControlItem.CustomizationFormText = "registerLabel";
			this.userBalanceLayoutControlItem.Location = new System.Drawing.Point(0, 0);
			this.userBalanceLayoutControlItem.MinSize = new System.Drawing.Size(41, 17);
			this.userBalanceLayoutControlItem.Name = "userBalanceLayoutControlItem";
			this.userBalanceLayoutControlItem.Size = new System.Drawing.Size(230, 24);
			this.userBalanceLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.userBalanceLayoutControlItem.Text = "$";
			this.userBalanceLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this.userBalanceLayoutControlItem.TextVisible = false;
			// 
			// userTournamentMoneyLayoutControlItem
			// 
			this.userTournamentMoneyLayoutControlItem.Control = this.userTournamentMoneyLabel;
			this.userTournamentMoneyLayoutControlItem.CustomizationFormText = "layoutControlItem5";
			this.userTournamentMoneyLayoutControlItem.Location = new System.Drawing.Point(0, 24);
			this.userTournamentMoneyLayoutControlItem.MinSize = new System.Drawing.Size(92, 17);
			this.userTournamentMoneyLayoutControlItem.Name = "userTournamentMoneyLayoutControlItem";
			this.userTournamentMoneyLayoutControlItem.Size = new System.Drawing.Size(230, 24);
			this.userTournamentMoneyLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.userTournamentMoneyLayoutControlItem.Text = "T$";
			this.userTournamentMoneyLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this.userTournamentMoneyLayoutControlItem.TextVisible = false;
			// 
			// userTournamentTicketsLayoutControlItem
			// 
			this.userTournamentTicketsLayoutControlItem.Control = this.ticketsLabelControl;
			this.userTournamentTicketsLayoutControlItem.CustomizationFormText = "layoutControlItem2";
			this.userTournamentTicketsLayoutControlItem.Location = new System.Drawing.Point(0, 72);
			this.userTournamentTicketsLayoutControlItem.MinSize = new System.Drawing.Size(35, 17);
			this.userTournamentTicketsLayoutControlItem.Name = "userTicketsLayoutControlItem";
			this.userTournamentTicketsLayoutControlItem.Size = new System.Drawing.Size(230, 24);
			this.userTournamentTicketsLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.userTournamentTicketsLayoutControlItem.Text = "userTournamentTicketsLayoutControlItem";
			this.userTournamentTicketsLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this.userTournamentTicketsLayoutControlItem.TextVisible = false;
			// 
			// emptySpaceItem
			// 
			this.emptySpaceItem.AllowHotTrack = false;
			this.emptySpaceItem.CustomizationFormText = "emptySpaceItem";
			this.emptySpaceItem.Location = new System.Drawing.Point(0, 121);
			this.emptySpaceItem.MinSize = new System.Drawing.Size(104, 24);
			this.emptySpaceItem.Name = "emptySpaceItem";
			this.emptySpaceItem.Size = new System.Drawing.Size(230, 24);
			this.emptySpaceItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.emptySpaceItem.TextSize = new System.Drawing.Size(0, 0);
			// 
			// startingStackEmptySpaceItem
			// 
			this.startingStackEmptySpaceItem.AllowHotTrack = false;
			this.startingStackEmptySpaceItem.Location = new System.Drawing.Point(0, 96);
			this.startingStackEmptySpaceItem.MinSize = new System.Drawing.Size(104, 24);
			this.startingStackEmptySpaceItem.Name = "startingStackEmptySpaceItem";
			this.startingStackEmptySpaceItem.Size = new System.Drawing.Size(230, 25);
			this.startingStackEmptySpaceItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.startingStackEmptySpaceItem.TextSize = new System.Drawing.Size(0, 0);
			// 
			// tournamentNameLayoutControlItem
			// 
			this.tournamentNameLayoutControlItem.Control = this.tournamentNameLabel;
			this.tournamentNameLayoutControlItem.CustomizationFormText = "Register Player";
			this.tournamentNameLayoutControlItem.Location = new System.Drawing.Point(0, 0);
			this.tournamentNameLayoutControlItem.MinSize = new System.Drawing.Size(92, 26);
			this.tournamentNameLayoutControlItem.Name = "tournamentNameLayoutControlItem";
			this.tournamentNameLayoutControlItem.Size = new System.Drawing.Size(487, 26);
			this.tournamentNameLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.tournamentNameLayoutControlItem.Text = "Register Player";
			this.tournamentNameLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.tournamentNameLayoutControlItem.TextSize = new System.Drawing.Size(73, 13);
			this.tournamentNameLayoutControlItem.TextToControlDistance = 5;
			// 
			// candidateLayoutControlItem
			// 
			this.candidateLayoutControlItem.Control = this.candidatePopupContainerEdit;
			this.candidateLayoutControlItem.Location = new System.Drawing.Point(0, 26);
			this.candidateLayoutControlItem.Name = "candidateLayoutControlItem";
			this.candidateLayoutControlItem.Size = new System.Drawing.Size(487, 24);
			this.candidateLayoutControlItem.Text = "User Login:";
			this.candidateLayoutControlItem.TextSize = new System.Drawing.Size(54, 13);
			// 
			// closeButton
			// 
			this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.closeButton.Location = new System.Drawing.Point(442, 248);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(75, 23);
			this.closeButton.TabIndex = 9;
			this.closeButton.Text = "Close";
			this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
			// 
			// saveButton
			// 
			this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.saveButton.Location = new System.Drawing.Point(361, 248);
			this.saveButton.Name = "saveButton";
			this.saveButton.Size = new System.Drawing.Size(75, 23);
			this.saveButton.TabIndex = 8;
			this.saveButton.Text = "Register";
			this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
			// 
			// RegisterTournamentPlayerForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(528, 281);
			this.Controls.Add(this.layoutControl);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.saveButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.IconOptions.ShowIcon = false;
			this.MaximizeBox = false;
			this.Name = "RegisterTournamentPlayerForm";
			this.Text = "RegisterTournamentPlayerForm";
			((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
			this.layoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.candidatePopupContainerEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tornamentTooltipPictureEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ticketCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comppointsCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tournamentMoneyCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.balanceCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.startingStackCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chipsTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buyInLayoutGroupControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buyInEditorsLayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.balanceLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comppointsLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tournamentMoneyLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tournamentTicketsLayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tornamentTooltipLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tournamentTicketsLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.startingStackLayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chipsCaptionLabelItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.noEntryFeeLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.balanceLayoutGroupControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.userComppointsLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.userBalanceLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.userTournamentMoneyLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.userTournamentTicketsLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.startingStackEmptySpaceItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tournamentNameLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.candidateLayoutControlItem)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
