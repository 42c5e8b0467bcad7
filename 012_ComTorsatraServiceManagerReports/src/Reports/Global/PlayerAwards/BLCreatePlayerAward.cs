/*
 * An editable request that awards one medal with a comment to a list of players. The caller sets
 * MedalId, PlayerIds and Comment. ConverToTransport then packs them into a TCreatePlayerAward,
 * passing each through its Prepare helper.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards
{
    internal class BLCreatePlayerAward : BLBaseEditable<TransportLayer.TCreatePlayerAward>
    {
        /// <summary>
        /// The constructor sets none of the three fields, so each stays null until its setter is
        /// called.
        /// </summary>
        private BLGUIDList playerIds;
        private BLBaseGUID medalId;
        private string comment;

        public BLCreatePlayerAward(IServer server)
            : base(server)
        {
        }

        public BLBaseGUID MedalId
        {
            get { return medalId; }
            set { medalId = value; }
        }

        public string Comment
        {
            get { return comment; }
            set { comment = value; }
        }

        public BLGUIDList PlayerIds
        {
            get { return playerIds; }
            set { playerIds = value; }
        }

        protected override TransportLayer.TCreatePlayerAward ConverToTransport()
        {
            return new TransportLayer.TCreatePlayerAward
                       {
                            medalId = medalId.PrepareGuid(),
                            playersId = playerIds.PrepareGUIDArray(),
                            comments = comment.PrepareString()
                        };
        }
    }
}
