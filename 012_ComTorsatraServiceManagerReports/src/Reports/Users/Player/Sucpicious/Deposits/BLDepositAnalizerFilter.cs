/*
 * Restricts the deposit-analysis report to a list of player ids. GetTransport copies the inherited
 * Ids into a TDepositAnalizerFilter and passes it to InitFilter before returning it. The class
 * declares no criteria of its own, so construction and serialization simply defer to
 * BLGUIDListFilter.
 */
using System;
using System.Runtime.Serialization;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.Deposits
{
  [Serializable]
  [ClassVersion("1.2")]
  internal class BLDepositAnalizerFilter : BLGUIDListFilter
  {
    #region Protected Constructors

    protected BLDepositAnalizerFilter()
    {
    }

    protected BLDepositAnalizerFilter(IServer server) : base(server)
    {
    }

    #region Serialization

    protected BLDepositAnalizerFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
    {
    }

    #endregion

    #endregion

    #region Public Methods

    public override object GetTransport()
    {
      var filter = new TDepositAnalizerFilter
      {
        players = TLConverter.PrepareGUIDArray(Ids)
      };
      InitFilter(filter);

      return filter;
    }

    #endregion
  }
}
