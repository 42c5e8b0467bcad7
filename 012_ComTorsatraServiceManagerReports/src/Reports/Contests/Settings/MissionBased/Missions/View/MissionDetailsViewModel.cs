/*
 * Generic base for mission editors that bridges the non-generic IMissionDetailsViewModel to
 * strongly typed hooks. The interface's CreateMission, SetMission and SaveMission are implemented
 * explicitly and forward to protected abstract methods. They cast the incoming Mission to
 * TMission, so passing a mission of another type throws InvalidCastException. Init does nothing by
 * default and SetReadOnly sets IsReadOnly; derived classes extend both.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.View
{
    abstract class MissionDetailsViewModel<TMission> : BaseValidateViewModel, IMissionDetailsViewModel where TMission : Mission
    {
        private bool isMissionEditable;

        public abstract WebDocPage WebDocPage { get; }

        public bool IsMissionEditable
        {
            get => isMissionEditable;
            set => SetPropertyValue( ref isMissionEditable, value );
        }

        Mission IMissionDetailsViewModel.CreateMission( System.Collections.Generic.IReadOnlyList<MissionName> names )
        {
            return CreateMission( names );
        }

        void IMissionDetailsViewModel.SetMission( Mission mission )
        {
            SetMission( ( TMission )mission );
        }

        void IMissionDetailsViewModel.SaveMission( Mission mission )
        {
            SaveMission( ( TMission )mission );
        }

        /// <summary>
        /// Empty default, so editors without lookup data need not override it.
        /// </summary>
        public virtual void Init( MissionBasedContestBean bean )
        {
        }

        public virtual void SetReadOnly( bool isReadonly )
        {
            IsReadOnly = isReadonly;
        }

        protected abstract TMission CreateMission( System.Collections.Generic.IReadOnlyList<MissionName> names );
        protected abstract void SetMission( TMission mission );
        protected abstract void SaveMission( TMission mission );
    }
}
