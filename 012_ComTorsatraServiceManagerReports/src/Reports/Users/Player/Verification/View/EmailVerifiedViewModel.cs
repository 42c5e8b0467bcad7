/*
 * Verifiable-field view model for a player's email. It passes the field name "email", the address,
 * its current verified flag and the player id to the base class, and sends verification changes to
 * the repository's email method.
 */
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Documents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Verification.View
{
    public class EmailVerifiedViewModel : VerifiablePlayerInfoFieldViewModel
    {
        private readonly DocumentRepository repository;

        public EmailVerifiedViewModel(PlayerInfo playerInfo, DocumentRepository repository)
            : base("email", playerInfo.Email, playerInfo.EmailVerified, playerInfo.Id)
        {
            this.repository = repository;
        }

        /// <summary>
        /// The repository task is returned as is, so its true or false result reaches the caller
        /// unchanged.
        /// </summary>
        protected override Task<bool> MarkFieldAsVerified(BLBaseGUID playerId, bool isVerified)
        {
            return this.repository.MarkEmailAsVerified(playerId, isVerified);
        }
    }
}
