/*
 * Drives the player verification form: it loads one player's content into the player info, SSN,
 * address and other-documents view models, and moves between players that have waiting documents.
 * The current Player keeps Prev and Next links, so a player already visited is reloaded through
 * UpdatePlayer while a new one is fetched through SwitchPlayer and linked to the current one. Load
 * must run first; it replaces the starting Player with one carrying the minimum waiting document
 * date, and the Prev command is enabled only when that date is known. Marking a field verified can
 * approve its waiting documents and then move on to the next player.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Documents;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Documents.View;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Verification.View
{
    internal class VerifyPlayerViewModel : BaseLoadingViewModel, IAsyncLoadViewModel
    {
        private readonly SessionContext context;
        private readonly DocumentRepository repository;

        private Player player;

        public VerifyPlayerViewModel(
            BLBaseGUID playerId, SessionContext context, DocumentRepository repository, bool hasPlayersNavigation)
        {
            this.context = context;
            this.repository = repository;
            
            // Set before the commands exist, which is why the Player setter raises
            // PrevPlayerCommand with a null check.
            Player = new Player(playerId);
            
            PlayerInfoViewModel = new PlayerInfoViewModel(context, repository);
            SsnFeatureEnabled = true;
            SsnViewModel = new SsnViewModel(context, repository);
            AddressViewModel = new AddressViewModel(context, repository);
            OtherDocsViewModel = new OtherDocsViewModel(context, repository);

            HasPlayersNavigation = hasPlayersNavigation;
            
            MarkAsVerifiedCommand = new AsyncCommand<VerifiableFieldViewModel>(MarkAsVerified);
            PrevPlayerCommand = new AsyncCommand(PrevPlayer, CanPrevPlayer);
            NextPlayerCommand = new AsyncCommand(NextPlayer);
            OpenDocCommand = new DelegateCommand(
                () => WebDocPages.DOCS_URL_TBD_LINK_154086_1.Open(context.WebDocPageUrl));
            AttachDocumentCommand = new AsyncCommand(AttachDocument);
        }

        /// <summary>
        /// Every assignment raises CanExecuteChanged on the Prev command, since CanPrevPlayer reads
        /// the current player's MinDocDate.
        /// </summary>
        private Player Player
        {
            get => player;
            set
            {
                player = value;
                
                PrevPlayerCommand?.RaiseCanExecuteChanged();
            }
        }

        public PlayerInfoViewModel PlayerInfoViewModel { get; }

        public bool SsnFeatureEnabled { get; }
        
        public bool HasPlayersNavigation { get; }
        
        public SsnViewModel SsnViewModel { get; }

        public AddressViewModel AddressViewModel { get; }
        
        public OtherDocsViewModel OtherDocsViewModel { get; }

        public AsyncCommand<VerifiableFieldViewModel> MarkAsVerifiedCommand { get; }

        public AsyncCommand PrevPlayerCommand { get; }

        public AsyncCommand NextPlayerCommand { get; }

        public DelegateCommand OpenDocCommand { get; }

        public AsyncCommand AttachDocumentCommand { get; }

        /// <summary>
        /// On failure it shows a message and closes the form; on success it expands the blocks
        /// before they are shown.
        /// </summary>
        public async Task Load()
        {
            var callResult = await repository.GetVerifyPlayerFormContent(Player.Id);
            
            if (!callResult.IsLoaded)
            {
                MessageHelper.ShowInfoMessage("No players with Waiting documents were found");
                Close();
                return;
            }

            var content = callResult.Value;
                
            content.ExpandBlocks();
                
            SetContent(content);
            
            // Replaces the starting Player so it now carries MinWaitingDocumentDate; this can
            // enable the Prev command.
            Player = new Player(content.Player.Id, content.MinWaitingDocumentDate);
        }

        private void SetContent(VerifyPlayerContent content)
        {
            PlayerInfoViewModel.SetPlayerInfo(content.Player);
            SsnViewModel.SetSsnInfo(content.Ssn);
            AddressViewModel.SetAddressInfo(content.Address);
            OtherDocsViewModel.SetOtherInfo(content.Other);
        }

        /// <summary>
        /// A cached Prev link is reloaded by id; otherwise the previous player is fetched and
        /// linked as the current player's Prev before the move.
        /// </summary>
        private async Task PrevPlayer()
        {
            if (Player.Prev != null)
            {
                Player = Player.Prev;

                await UpdatePlayer();
            }
            else
            {
                var switchResult = await SwitchPlayer(Direction.Prev);

                if (switchResult.IsLoaded)
                {
                    Player.Prev = switchResult.Value;
                    Player = Player.Prev;
                }
            }
        }

        /// <summary>
        /// Prev needs a known MinDocDate, because SwitchPlayer searches from that date.
        /// </summary>
        private bool CanPrevPlayer() => Player.MinDocDate.HasValue;

        /// <summary>
        /// Like PrevPlayer: follows a cached Next link or fetches the next player and links it.
        /// </summary>
        private Task NextPlayer()
        {
            if (Player.Next == null)
            {
                return SwitchToNextPlayer();
            }

            Player = Player.Next;

            return UpdatePlayer();
        }

        private async Task SwitchToNextPlayer()
        {
            var switchResult = await SwitchPlayer(Direction.Next);

            // On failure SwitchPlayer has already shown a message, and the current player stays
            // selected.
            if (switchResult.IsLoaded)
            {
                Player.Next = switchResult.Value;
                Player = Player.Next;
            }
        }
        
        /// <summary>
        /// Returns null when the content does not load; the form is then left as it is.
        /// </summary>
        private async Task<VerifyPlayerContent> UpdatePlayer()
        {
            var callResult = await repository.GetVerifyPlayerFormContent(Player.Id);
            
            if (!callResult.IsLoaded)
            {
                return null;
            }
            
            SetContent(callResult.Value);

            return callResult.Value;
        }

        private async Task<CallResult<Player>> SwitchPlayer(Direction direction)
        {
            // Without a MinDocDate the id is sent as null as well, so the search is not anchored
            // to the current player.
            var minDocDate = Player.MinDocDate;

            var callResult = await repository.GetVerifyPlayerFormContent(
                minDocDate.HasValue ? Player.Id : null, minDocDate, direction == Direction.Prev);
            
            if (callResult.IsLoaded)
            {
                var content = callResult.Value;
                
                // Content is shown before the new Player is returned, so the caller only has to
                // update the links.
                SetContent(content);
                
                return new CallResult<Player>(new Player(content.Player.Id, content.MinWaitingDocumentDate));
            }
            
            MessageHelper.ShowInfoMessage("No players with Waiting documents were found");
            
            return CallResult<Player>.Empty;
        }

        /// <summary>
        /// Any field other than SsnViewModel is treated as the address field, and the other of the
        /// two becomes otherField.
        /// </summary>
        private async Task MarkAsVerified(VerifiableFieldViewModel verifiableField)
        {
            string fieldName;
            VerifiableFieldViewModel otherField;

            if (ReferenceEquals(verifiableField, SsnViewModel))
            {
                fieldName = "SSN";
                otherField = AddressViewModel;
            }
            else
            {
                fieldName = "Address";
                otherField = SsnViewModel;
            }
            
            var hasWaitingDocuments = verifiableField.DocumentList
                .Any(document => document.IsWaiting);
            // The other field counts as done when it is verified or none of its documents are
            // waiting. Example: SSN is being marked while Address is unverified with one waiting
            // document, so this is false and the dialog offers no move to the next player.
            var otherFieldAreProcessed = otherField.IsVerified
                || otherField.DocumentList.All(document => !document.IsWaiting);
            var hasNext = HasPlayersNavigation && otherFieldAreProcessed;
            var viewModel = new MarkAsVerifiedViewModel(fieldName, hasWaitingDocuments, hasNext);
            var window = new MarkAsVerifiedWindow(viewModel);
            
            var showResult = window.ShowDialog() == true;

            if (!showResult)
            {
                return;
            }

            // Moves to the next player only when marking succeeded and the user chose that option
            // in the dialog.
            if (await verifiableField.MarkAsVerified(viewModel.ApproveDocuments) && viewModel.SwitchToNextPlayer)
            {
                await SwitchToNextPlayer();
            }
        }

        private async Task AttachDocument()
        {
            var isAttachedDocument = false;
            
            var viewModel = new AttachDocumentViewModel(
                player.Id, SsnViewModel.IsVerified, AddressViewModel.IsVerified, context, repository);

            // The dialog reports its result through the Saved event; ShowDialog blocks, so the
            // flag is set before it is read below.
            viewModel.Saved += success => isAttachedDocument = success;

            var window = new AttachDocumentWindow(viewModel);
            
            window.ShowDialog();

            if (isAttachedDocument)
            {
                var content = await UpdatePlayer();
                if (content == null)
                {
                    return;
                }
                content.ExpandBlocks();

                // Setting MinDocDate directly skips the Player setter, so the Prev command's state
                // is refreshed by hand on the next line.
                Player.MinDocDate = content.MinWaitingDocumentDate;
                
                PrevPlayerCommand?.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Chooses the search direction in SwitchPlayer; only Prev changes the request.
        /// </summary>
        private enum Direction
        {
            Prev,
            Next
        }
    }
}
