/*
 * Publishes avatar packs by id, with an optional NodaTime local archive date and its time zone,
 * and returns a bool task.
 */
using System.Threading.Tasks;
using NodaTime;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars
{
    public interface IAvatarsPackRepository
    {
        Task<bool> Publish(BLBaseGUID[] packIds, LocalDateTime? archiveDate, DateTimeZone timeZone);
    }
}
