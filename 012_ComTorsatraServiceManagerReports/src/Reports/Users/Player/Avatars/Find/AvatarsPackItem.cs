/*
 * Lightweight pack entry with id, name and status for selection lists. ToString delegates to
 * FormatName, so its text changes with the status.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Find
{
    public class AvatarsPackItem : Entity
    {
        public AvatarsPackItem(BLBaseGUID id, string name, Pack.AvatarsPackStatus status) : base(id)
        {
            this.Name = name;
            this.Status = status;
        }

        public string Name { get; }
        public Pack.AvatarsPackStatus Status { get; }

        public override string ToString() => this.FormatName();
    }
}
