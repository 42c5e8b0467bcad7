/*
 * Verifiable-field view model for a player's phone. It passes the field name "phone", the number,
 * its current verified flag and the player id to the base class, and sends verification changes to
 * the repository's phone method.
 */
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Documents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Verification.View
{
    public class PhoneVerifiedViewModel : VerifiablePlayerInfoFieldViewModel
    {
        private readonly DocumentRepository repository;

        public PhoneVerifiedViewModel(PlayerInfo playerInfo, DocumentRepository repository) 
            : base("phone", playerInfo.Phone, playerInfo.PhoneVerified, playerInfo.Id)
        {
            this.repository = repository;
        }

        /// <summary>
        /// The repository task is returned as is, so its true or false result reaches the caller
        /// unchanged.
        /// </summary>
        protected override Task<bool> MarkFieldAsVerified(BLBaseGUID playerId, bool isVerified)
        {
            return this.repository.MarkPhoneAsVerified(playerId, isVerified);
        }
    }
}
