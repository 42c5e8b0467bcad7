/*
 * Edits a player's email and phone. Each is a field with its own verified flag and an input mask
 * taken from the session's validity-check constants. Save copies the values and flags back into
 * the shared PlayerPersonal object, which the parent view model then sends through its repository.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PersonalInfo.View
{
    internal class ContactsViewModel : BaseValidateViewModel
    {
        public ContactsViewModel(PlayerPersonal player, SessionContext context)
        {
            this.player = player;
            this.context = context;

            // Each field starts with the player's stored verification state, and editing a field
            // later clears that flag inside the field's view model.
            EmailViewModel = new VerifiableFieldViewModel("email", player.Email, player.EmailVerified, GetMask(EditMaskKeys.Mail));
            PhoneViewModel = new VerifiableFieldViewModel("phone", player.Phone, player.PhoneVerified, GetMask(EditMaskKeys.Phone));
        }

        public VerifiableFieldViewModel EmailViewModel { get; }

        public VerifiableFieldViewModel PhoneViewModel { get; }

        public void Save()
        {
            player.Email = EmailViewModel.Value;
            player.EmailVerified = EmailViewModel.IsVerified;

            player.Phone = PhoneViewModel.Value;
            player.PhoneVerified = PhoneViewModel.IsVerified;
        }

        private string GetMask(EditMaskKeys key)
            => BLExpressionsValidityCheck.GetValidityData(key, context.Constants.ExpValCheck).RegExpMask;

        private readonly PlayerPersonal player;
        private readonly SessionContext context;
    }
}
