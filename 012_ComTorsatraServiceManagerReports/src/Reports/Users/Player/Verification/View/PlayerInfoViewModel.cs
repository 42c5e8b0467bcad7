/*
 * Holds the player header shown during verification. SetPlayerInfo copies a PlayerInfo into
 * change-notifying properties and builds new email and phone verification view models that share
 * this instance's repository. SexEnabled is read once from the session's feature set when the
 * object is created and does not change afterwards.
 */
using System;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Documents;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Verification.View
{
    internal class PlayerInfoViewModel : BaseViewModel
    {
        /// <summary>
        /// Kept only to hand to the email and phone view models.
        /// </summary>
        private readonly DocumentRepository repository;

        private bool isTrusted;
        private PlayerStatus status;
        private string login;
        private DateTime registration;
        private EmailVerifiedViewModel emailViewModel;
        private PhoneVerifiedViewModel phoneViewModel;
        private string name;
        private DateTime? birthday;
        private string sex;

        public PlayerInfoViewModel(SessionContext context, DocumentRepository repository)
        {
            this.repository = repository;
            this.SexEnabled = context.Features.Contains(FeatureKeys.SEX);
        }

        public bool IsTrusted
        {
            get => this.isTrusted;
            set => this.SetPropertyValue(ref this.isTrusted, value);
        }

        public PlayerStatus Status
        {
            get => this.status;
            set => this.SetPropertyValue(ref this.status, value);
        }

        public string Login
        {
            get => this.login;
            set => this.SetPropertyValue(ref this.login, value);
        }

        public DateTime Registration
        {
            get => this.registration;
            set => this.SetPropertyValue(ref this.registration, value);
        }

        public EmailVerifiedViewModel EmailViewModel
        {
            get => this.emailViewModel;
            private set => this.SetPropertyValue(ref this.emailViewModel, value);
        }

        public PhoneVerifiedViewModel PhoneViewModel
        {
            get => this.phoneViewModel;
            private set => this.SetPropertyValue(ref this.phoneViewModel, value);
        }

        public string Name
        {
            get => this.name;
            set => this.SetPropertyValue(ref this.name, value);
        }

        public DateTime? Birthday
        {
            get => this.birthday;
            set => this.SetPropertyValue(ref this.birthday, value);
        }

        public bool SexEnabled { get; }

        public string Sex
        {
            get => this.sex;
            set => this.SetPropertyValue(ref this.sex, value);
        }

        public void SetPlayerInfo(PlayerInfo player)
        {
            this.IsTrusted = player.IsTrusted;
            this.Status = player.Status;
            this.Login = player.Login;
            this.Registration = player.Registration;
            // New email and phone view models are created on every call, so any state held by the
            // previous ones is dropped.
            this.EmailViewModel = new EmailVerifiedViewModel(player, this.repository);
            this.PhoneViewModel = new PhoneVerifiedViewModel(player, this.repository);
            // First and last names are joined with one space, so Ann and Lee give "Ann Lee". A
            // null part becomes empty, so two null parts give a single space.
            this.Name = $"{player.FirstName} {player.LastName}";
            this.Birthday = player.Birthday;
            // Set whether or not SexEnabled is true.
            this.Sex = player.Sex;
        }
    }
}
