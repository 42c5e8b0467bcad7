/*
 * Backs the dialog that adds a player to a contest or edits an existing participant's leaderboard
 * points. AddParticipant or EditLbp must be called first to set the contest id, caption and search
 * mode. Candidate selection and clearing then arrive as messenger messages from the embedded find
 * view model; they fill the points fields and switch saving on or off. Save sends either a points
 * update or an add request, depending on whether the chosen candidate already has a participant
 * id, and hands the reply's success flag to OnSave.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Single;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.ImportOperations;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks.AddContestParticipant.View
{
	internal class AddContestParticipantViewModel : AsyncSaveViewModel
	{
		private readonly ContestParticipantRepository contestParticipantRepository;
		private readonly ImportOperationsNavigationService importOperationsNavigationService;
		private string caption;
		private string contestName;
		private bool isPlayerParticipant;
		private decimal lbpAmount;
		private bool isLbpAmount;
		private bool playerSelected;
		private bool findPlayerEnabled;
		/// <summary>
		/// The last selected candidate, which Save reads; saving is switched on only after one has
		/// been stored.
		/// </summary>
		private ContestParticipantCandidate contestParticipantCandidate;
		/// <summary>
		/// Set only by Init and read only when a new participant is added, not when points are
		/// updated.
		/// </summary>
		private BLBaseGUID contestId;

		public FindContestParticipantViewModel FindContestParticipantViewModel { get; }

		public System.Windows.Input.ICommand OpenImportOperationsCommand { get; }

		public string Caption
		{
			get => this.caption;
			set => this.SetPropertyValue<string>(ref this.caption, value, nameof (Caption));
		}

		public string ContestName
		{
			get => this.contestName;
			set => this.SetPropertyValue<string>(ref this.contestName, value, nameof (ContestName));
		}

		public bool IsPlayerParticipant
		{
			get => this.isPlayerParticipant;
			set => this.SetPropertyValue<bool>(ref this.isPlayerParticipant, value, nameof (IsPlayerParticipant));
		}

		public decimal LbpAmount
		{
			get => this.lbpAmount;
			set => this.SetPropertyValue<decimal>(ref this.lbpAmount, value, nameof (LbpAmount));
		}

		public bool IsLbpAmount
		{
			get => this.isLbpAmount;
			set => this.SetPropertyValue<bool>(ref this.isLbpAmount, value, nameof (IsLbpAmount));
		}

		public bool PlayerSelected
		{
			get => this.playerSelected;
			set => this.SetPropertyValue<bool>(ref this.playerSelected, value, nameof (PlayerSelected));
		}

		public bool FindPlayerEnabled
		{
			get => this.findPlayerEnabled;
			set => this.SetPropertyValue<bool>(ref this.findPlayerEnabled, value, nameof (FindPlayerEnabled));
		}

		public AddContestParticipantViewModel(
			  FindContestParticipantViewModel findContestParticipantViewModel,
			  ContestParticipantRepository contestParticipantRepository,
			  ImportOperationsNavigationService importOperationsNavigationService,
			  IMessenger messenger)
		{
			this.contestParticipantRepository = contestParticipantRepository;
			this.importOperationsNavigationService = importOperationsNavigationService;
			this.FindContestParticipantViewModel = findContestParticipantViewModel;
			this.OpenImportOperationsCommand = new DelegateCommand(this.OpenImportOperations);
			// Selections and clears from the find control are posted on the messenger and arrive
			// here through these two registrations.
			messenger.Register<FoundItemSelectedMessage<ContestParticipantCandidateViewModel>>(this, this.OnFoundItemSelected);
			messenger.Register<FoundItemClearedMessage>(this, this.OnFoundItemCleared);
		}

		private void OpenImportOperations() => this.importOperationsNavigationService.Show();

		private void OnFoundItemSelected(FoundItemSelectedMessage<ContestParticipantCandidateViewModel> foundItemSelectedMessage)
		{
			ContestParticipantCandidateViewModel participantCandidateViewModel = foundItemSelectedMessage.Item;
			this.FoundItemSelected(participantCandidateViewModel.ContestParticipantCandidate);
		}

		private void FoundItemSelected(ContestParticipantCandidate contestParticipantCandidate)
		{
			this.contestParticipantCandidate = contestParticipantCandidate;
			// A non-null ParticipantId means the player is already in the contest, so the current
			// Points are shown and Save will update them. Otherwise the amount starts at 0 and
			// Save will add a new participant.
			if (contestParticipantCandidate.ParticipantId != null)
			{
				this.IsPlayerParticipant = true;
				this.LbpAmount = contestParticipantCandidate.Points;
				this.IsLbpAmount = true;
			}
			else
			{
				this.IsPlayerParticipant = false;
				this.LbpAmount = 0.0M;
				this.IsLbpAmount = false;
			}
			this.PlayerSelected = true;
			// Save becomes possible only after a candidate is chosen; OnFoundItemCleared turns it
			// off again.
			this.SaveEnabled = true;
		}

		/// <summary>
		/// Resets the form to its unselected state. The stored candidate field is left as it is;
		/// turning SaveEnabled off is what keeps Save from using it.
		/// </summary>
		private void OnFoundItemCleared(FoundItemClearedMessage message)
		{
			this.PlayerSelected = false;
			this.SaveEnabled = false;
			this.IsPlayerParticipant = false;
			this.LbpAmount = 0.0M;
			this.IsLbpAmount = false;
		}

		private void Init(BLBaseGUID contestId, string contestName)
		{
			this.contestId = contestId;
			this.ContestName = contestName;
		}

		public void AddParticipant(BLBaseGUID contestId, string contestName)
		{
			this.Init(contestId, contestName);
			this.Caption = "Add participant";
			// In add mode the user has to search for a player, so search is turned on and Save
			// stays off until a candidate is selected.
			this.FindPlayerEnabled = true;
			this.SaveEnabled = false;
		}

		public void EditLbp(BLBaseGUID contestId, string contestName, ContestParticipantCandidate contestParticipantCandidate)
		{
			this.Init(contestId, contestName);
			this.Caption = "Edit LBP";
			// The given candidate is shown in the find control and search is locked.
			// FoundItemSelected is then called directly, so the fields and Save are set without
			// waiting for a message.
			this.FindContestParticipantViewModel.Select(contestParticipantCandidate);
			this.FindPlayerEnabled = false;
			this.FoundItemSelected(contestParticipantCandidate);
		}

		protected override System.Threading.Tasks.Task Save()
		{
			// Follows IsPlayerParticipant, which was set from ParticipantId at selection: true
			// updates the existing participant's points, false adds the user with the entered
			// amount.
			if (this.IsPlayerParticipant)
			{
				return this.SetContestParticipantPoints();
			}
			return this.AddContestParticipant();
		}

		private async Task SetContestParticipantPoints() => this.OnSave((await this.contestParticipantRepository.SetContestParticipantPoints(this.contestParticipantCandidate.ParticipantId, this.LbpAmount)).IsLoaded);

		/// <summary>
		/// The add request sends the candidate's user Guid, because in this branch ParticipantId
		/// was null.
		/// </summary>
		private async Task AddContestParticipant() => this.OnSave((await this.contestParticipantRepository.AddContestParticipant(this.contestId, this.contestParticipantCandidate.User.Guid, this.LbpAmount)).IsLoaded);
	}
}
