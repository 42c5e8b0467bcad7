/*
 * Searches users over several masks: Find yields a BLGetUserByLoginResult, while the inherited
 * OnFound carries BLFoundUsersList items.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User
{
    interface IFindMultiUsersService : IFindObjectService<BLFoundUsersList>
    {
        Task<BLGetUserByLoginResult> Find(IReadOnlyList<string> masks);
    }
}
