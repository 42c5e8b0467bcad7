/*
 * Holds the ban GUIDs to lift and the comment, shared by the table and tournament unban requests.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban
{
    public class BaseUnbanArgs
    {
        public ICollection<BLBaseGUID> BanGuids { get; set; }

        public string Comment { get; set; }
    }
}
