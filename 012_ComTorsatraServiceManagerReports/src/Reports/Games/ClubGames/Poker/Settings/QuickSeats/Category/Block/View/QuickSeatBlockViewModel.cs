/*
 * Holds the editable state shared by every quick seat block kind: name, active or inactive status,
 * player access rule and banners. Subclasses add their own fields and build the saved model. Init
 * with the block type and init data comes first, because the Status setter needs the status text
 * table it stores. After that, SetDefault prepares a new block or SetQuickSeatBlock loads an
 * existing one, and SetData feeds in access rule choices once they are loaded. Save then returns a
 * model carrying the selected access rule. Name changes are sent through the messenger, and a
 * command toggles the status.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Banner.View;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.View
{
    /// <summary>
    /// Sent each time Name actually changes, carrying the view model whose name changed.
    /// </summary>
    internal class QuickSeatBlockNameChangedMessage
    {
        public QuickSeatBlockNameChangedMessage(QuickSeatBlockViewModel quickSeatBlockViewModel) 
            => QuickSeatBlockViewModel = quickSeatBlockViewModel;

        public QuickSeatBlockViewModel QuickSeatBlockViewModel { get; }
    }

    internal class QuickSeatBlockStatusChangedMessage
    {
        public QuickSeatBlockStatusChangedMessage(QuickSeatBlockStatus quickSeatBlockStatus) 
            => QuickSeatBlockStatus = quickSeatBlockStatus;
        
        public QuickSeatBlockStatus QuickSeatBlockStatus { get; }
    }

    internal abstract class QuickSeatBlockViewModel : BaseValidateViewModel, ICopyState<QuickSeatBlockViewModel>
    {
        #region Services

        private readonly IMessenger messenger;

        #endregion Services

        #region Constructor

        /// <summary>
        /// Both child view models are supplied by the caller and kept for the view model's
        /// lifetime; the Name setter needs the messenger.
        /// </summary>
        protected QuickSeatBlockViewModel(QuickSeatBannersContentViewModel quickSeatBannersContentViewModel, 
            AccessRuleSingleSelectionViewModel playersFilterViewModel, IMessenger messenger)
        {
            this.messenger = messenger;
            BannersContentViewModel = quickSeatBannersContentViewModel;
            PlayerAccessRulesViewModel = playersFilterViewModel;

            ChangeStatusCommand = new DelegateCommand(ChangeStatus);
        }

        #endregion Constructor

        #region Commands

        public ICommand ChangeStatusCommand { get; }

        #endregion Commands
        
        #region PlayerAccessRule

        public AccessRuleSingleSelectionViewModel PlayerAccessRulesViewModel { get; }

        #endregion PlayerAccessRule

        #region Quick Seat Banners

        public QuickSeatBannersContentViewModel BannersContentViewModel { get; }

        #endregion Quick Seat Banners
        
        #region Clicked Commands Logic

        /// <summary>
        /// Flips Active to Inactive and back; any other status value is left as it is.
        /// </summary>
        private void ChangeStatus()
        {
            switch(Status)
            {
                case QuickSeatBlockStatus.Active:
                    Status = QuickSeatBlockStatus.Inactive;
                    break;
                case QuickSeatBlockStatus.Inactive:
                    Status = QuickSeatBlockStatus.Active;
                    break;
            }
        }
        
        #endregion Clicked Commands Logic

        #region Properties

        private string name;
        public string Name
        {
            get => name;
            set
            {
                // The message goes out only when SetPropertyValue reports a change, so setting the
                // same name again sends nothing.
                if (SetPropertyValue(ref name, value))
                    messenger.Send(new QuickSeatBlockNameChangedMessage(this));
            }
        }

        private QuickSeatBlockStatus status;
        public QuickSeatBlockStatus Status
        {
            get => status;
            private set
            {
                // StatusString is looked up in the statuses table that Init stores, so Status must
                // not change before Init runs. A status missing from the table throws
                // KeyNotFoundException.
                if (SetPropertyValue(ref status, value))
                    StatusString = statuses[status];
            }
        }

        private IReadOnlyDictionary<QuickSeatBlockStatus, string> statuses;
        private string statusString;
        public string StatusString
        {
            get => statusString;
            set => SetPropertyValue(ref statusString, value);
        }

        public QuickSeatBlockType QuickSeatBlockType { get; private set; }
        public BLBaseGUID BlockId { get; private set; }

        private string quickSeatBlockDescription;
        public string QuickSeatBlockDescription
        {
            get => quickSeatBlockDescription;
            protected set => SetPropertyValue(ref quickSeatBlockDescription, value);
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Must run before any Status assignment, because it supplies the status text table; it
        /// also initialises the banners for this block type.
        /// </summary>
        public virtual void Init(QuickSeatBlockType quickSeatBlockType, QuickSeatInitData quickSeatInitData)
        {
            QuickSeatBlockType = quickSeatBlockType;

            statuses = quickSeatInitData.Statuses;

            BannersContentViewModel.Init(quickSeatInitData, quickSeatBlockType);
        }
        
        public virtual void SetDefault()
        {
            // A new block takes the subclass description as its default name and starts inactive,
            // which also fills StatusString.
            Name = QuickSeatBlockDescription;
            Status = QuickSeatBlockStatus.Inactive;
        }
        
        public virtual void SetData(QuickSeatBlocksData quickSeatBlocksData)
        {
            // Access rule choices are passed on only once they are loaded; otherwise the selector
            // keeps whatever it already had.
            if (quickSeatBlocksData.PlayerAccessRules.IsLoaded)
                PlayerAccessRulesViewModel.SetData(quickSeatBlocksData.PlayerAccessRules.Objects);
        }
        
        public virtual void SetQuickSeatBlock(QuickSeatBlock quickSeatBlock)
        {
            Name = quickSeatBlock.Name;
            // BlockId is copied only here; CopyState leaves it and the block type untouched.
            BlockId = quickSeatBlock.Id;
            Status = quickSeatBlock.Status;
            PlayerAccessRulesViewModel.SelectedKey = quickSeatBlock.AccessRule;
            BannersContentViewModel.SetBanners(quickSeatBlock.Banners);
        }
        
        /// <summary>
        /// Copies the user-editable state from another block view model, but not its id or block
        /// type.
        /// </summary>
        public virtual void CopyState(QuickSeatBlockViewModel quickSeatBlockViewModel)
        {
            Name = quickSeatBlockViewModel.Name;
            Status = quickSeatBlockViewModel.Status;
            
            PlayerAccessRulesViewModel.SelectedKey = 
                quickSeatBlockViewModel.PlayerAccessRulesViewModel.SelectedKey;
            
            BannersContentViewModel.CopyState(quickSeatBlockViewModel.BannersContentViewModel);
        }
        
        /// <summary>
        /// The subclass builds the kind-specific model, then the base class applies the selected
        /// access rule on top because it owns that selector.
        /// </summary>
        public QuickSeatBlock Save()
        {
            var quickSeatBlock = CreateQuickSeatBlock();

            quickSeatBlock.AccessRule = PlayerAccessRulesViewModel.SelectedKey;

            return quickSeatBlock;
        }

        protected abstract QuickSeatBlock CreateQuickSeatBlock();

        #endregion Methods
        
        #region ValidateHelper

        public void ValidateName() => Validate(nameof(Name));

        /// <summary>
        /// Only Name is validated: a null, empty or whitespace name gives one error, and other
        /// properties yield none.
        /// </summary>
        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            switch (propertyName)
            {
                case nameof(Name):
                    if (string.IsNullOrWhiteSpace(Name))
                        yield return new ValidationError("Quick seat block name can't be empty");
                    break;
            }
        }

        #endregion ValidateHelper
        
        #region Overrides

        public override string ToString() => Name;

        #endregion Overrides
    }
}
