/*
 * One row of the mission list, wrapping a Mission and copying its hidden flag, points and paused
 * state into bindable properties. Hidden is written back to the Mission as soon as it changes.
 * Points and Paused reach the Mission only when Save runs, so unsaved rows leave it untouched.
 * Init sets the instant-prize description through a factory.
 */
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.View;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.View
{

    internal class MissionRowViewModel : BaseValidateViewModel
    {
        
        private BaseViewModel instantPrize1;
        
        public MissionRowViewModel(Mission mission, bool editable)
        {
            Mission = mission;
            Editable = editable;
            // The field starts false, so a hidden mission triggers OnHiddenChanged here, which
            // writes the same value back.
            Hidden = mission.Hidden;
            Points = mission.MissionPoints;
            Paused = mission.Paused;
        }

        public Mission Mission { get; }
        public bool Editable { get; }

        private bool hidden;

        public bool Hidden
        {
            get => hidden;
            set
            {
                // The write-through to the Mission runs only when SetPropertyValue reports an
                // actual change.
                if (SetPropertyValue(ref hidden, value))
                {
                    OnHiddenChanged();
                }
            }
        }

        private string description;

        public string Description
        {
            get => description;
            set => SetPropertyValue(ref description, value);
        }

        public BaseViewModel InstantPrize
        {
            get => instantPrize1;
            private set => SetPropertyValue(ref instantPrize1, value);
        }


        private decimal points;

        public decimal Points
        {
            get => points;
            set => SetPropertyValue(ref points, value);
        }

        private bool paused;

        public bool Paused
        {
            get => paused;
            set => SetPropertyValue(ref paused, value);
        }

        public void Pause()
        {
            // Toggles the flag, for example false to true; the Mission sees it only after Save.
            Paused = !Paused;
        }
        
        public void Init(BLBaseBonusSetting bonusSetting, BonusSettingsData bean)
        {
            InstantPrize = BonusSettingDescriptionViewModelFactory.GetViewModel(bonusSetting, bean);
        }

        private void OnHiddenChanged()
        {
            Mission.Hidden = hidden;
        }

        public void Save()
        {
            Mission.MissionPoints = points;
            Mission.Paused = paused;
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            // The check tests equality with zero only, so 0 gives the error while 5 or -1 give
            // none.
            if (propertyName == nameof(Points) && Points == decimal.Zero)
            {
                yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE, false);
            }
        }

    } // MissionRowViewModel

} // Games/Features/Reports/Reports/Contests/Settings/MissionBased/View/MissionRowViewModel.cs
