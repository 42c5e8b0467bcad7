/*
 * Report row and filter for player comp points exchanges. BLCompPointsExchange is built from a
 * TCompPointsExchange transport and the server: it converts comp points, cash, date and exchange
 * type, resolves the player and reads Face and ShortId from that player.
 * BLCompPointsExchangeFilter holds face, type, wallet and exchange-id criteria and builds a
 * TCompPointsExchangeFilter in GetTransport. BLPlayerCompPointsExchange reuses the row with
 * another caption and a column order without Face. GetOrderProperties returns property names as
 * strings, so they must match the property names exactly.
 */
#region Using Directives

using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;

#endregion

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.Exchange
{
    #region BLCompPointsExchange class

    [ClassVersion("1.5")]
    class BLCompPointsExchange : BLReportBase
    {
        #region Private internal data

        /// <summary>
        /// Resolved once in the constructor; PlayerNickName wraps it on every read.
        /// </summary>
        private readonly BLUser player;

        #endregion

        #region Constructor(s)

        /// <summary>
        /// Leaves every get-only property at its default value.
        /// </summary>
        protected BLCompPointsExchange() { }
        protected BLCompPointsExchange(TCompPointsExchange transport, IServer server)
            : base(transport, server)
        {
            Comppoints = TLConverter.GetMoney(transport.compPoints, false);
            // Cash is converted with the wallet pocket constant, while Comppoints above uses the
            // overload without a pocket argument.
            Cash = TLConverter.GetMoney(transport.cash, Constants.WalletPocket, false);
            Date = TLConverter.GetDateTime(transport.date);
            // Resolved against the same DYID_COMP_POINTS_EXCHANGE_TYPE dictionary that the
            // filter's Types selector uses.
            ExchangeType = TLConverter.GetTypesSelector("DYID_COMP_POINTS_EXCHANGE_TYPE", server, transport.exchangeType);

            this.player = TLConverter.GetUser(transport.user, server);

            // Face and ShortId are read from the player once here, whereas PlayerNickName builds
            // its link on each access.
            this.Face = player.Face;
            this.ShortId = player.ShortId;
        }

        public override string GetCaption()
        {
            return "Player Comp Points Exchange";
        }
        #endregion

        #region Public properties

        [CommonCategory, DisplayText("Face")]
        public string Face { get; }

        [CommonCategory, DisplayText("Short ID"), Feature(FeatureKeys.SHORT_ID)]
        public ShortId ShortId { get; }
        
        /// <summary>
        /// A new link object is created on every read, passing true as the second argument.
        /// </summary>
        [CommonCategory, DisplayText("Player"), ShowLinkButton]
        public UserExplorerLink PlayerNickName
        {
            get
            {
                return new UserExplorerLink(player, true);
            }
        }

        [CommonCategory, DisplayText("Type")]
        public TypesSelector ExchangeType { get;  }

        [CommonCategory, DisplayText("Date"), DisplayFormatString("G")]
        public DateTime Date { get;  }

        [CommonCategory, DisplayText("Comp points")]
        public Money Comppoints { get;  }

        [CommonCategory, DisplayText("Amount")]
        public Money Cash { get;  }

        [CommonCategory, DisplayText("Exchange ID")]
        public BLBaseGUID ExchangeID
        {
            // Exposes the inherited Guid under its own display name so it can be placed in the
            // column order.
            get { return Guid; }
        }
        /// <summary>
        /// The order of these names sets the display order of the columns.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[] { "Face", "ExchangeID", "ShortId", "PlayerNickName", "ExchangeType", "Date", "Comppoints", "Cash" };
        }
        #endregion
    }

    #endregion

    [Serializable]
    [Paging]
    [ClassVersion("1.6")]
    class BLCompPointsExchangeFilter : BLDateFilter
    {
        #region Private internal data

        /// <summary>
        /// Takes its choices from the dictionary used for the row's ExchangeType.
        /// </summary>
        [DictionarySelector("DYID_COMP_POINTS_EXCHANGE_TYPE", true)]
        private ListSelector types;

        [CurrencySelector(WalletAttribute.External, false)]
        private WalletGroupedMultiSelector wallets;

        /// <summary>
        /// Excluded from serialization, so a deserialized filter has it at its default until
        /// InternalId or SetInternalId assigns it.
        /// </summary>
        [NonSerialized]
        private BLBaseGUID internalId;

        private FaceFilter faces;


        #endregion

        #region BLCompPointsExchangeFilter members

        protected BLCompPointsExchangeFilter() { }

        protected BLCompPointsExchangeFilter( IServer server )
            : base( server )
        {
        }

        /// <summary>
        /// Deserialization constructor; it only forwards to the base.
        /// </summary>
        protected BLCompPointsExchangeFilter( SerializationInfo si, StreamingContext ctx )
            : base( si, ctx )
        {
        }

        /// <summary>
        /// wallets is dereferenced here through GetSelectedIds, so it has to be set before this is
        /// called.
        /// </summary>
        public override Object GetTransport ()
        {
            var retVal = new TCompPointsExchangeFilter
            {
                faces = TLConverter.PrepareNetworkNamesArray(faces),
                types = TLConverter.PrepareGUIDArray( types ),
                wallets = TLConverter.PrepareGUIDArray(wallets.GetSelectedIds()),
                internalId = TLConverter.PrepareGUIDArray(internalId)
            };

            // Fills the fields that come from the base date filter, after the specific fields are
            // set.
            InitFilter(retVal);

            return retVal;
        }

        #endregion

        #region Public properties

        [FilterCategory, DisplayText("Face")]
        public FaceFilter Face
        {
            get
            {
                return faces;
            }
            set
            {
                faces = value;
            }
        }

        [FilterCategory, DisplayText("Type")]
        public ListSelector Types
        {
            get
            {
                return types;
            }
            set
            {
                types = value;
            }
        }

        [FilterCategory, DisplayText("Currency"), Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
        public WalletGroupedMultiSelector Wallets
        {
            get
            {
                return wallets;
            }
            set
            {
                wallets = value;
            }
        }

        /// <summary>
        /// Shown and edited in short string form; the setter converts the string back to an id
        /// through BLHelper.StringToGuid.
        /// </summary>
        [FilterCategory, DisplayText("Exchange ID"), EditMaskString( EditMaskKeys.ID )]
        public string InternalId
        {
            get
            {
                return BLHelper.GuidToShortString(internalId);
            }
            set
            {
                internalId = BLHelper.StringToGuid(value);
            }
        }

        /// <summary>
        /// Sets the id directly, without the string conversion the InternalId setter goes through.
        /// </summary>
        public void SetInternalId(BLBaseGUID internalId)
        {
            this.internalId = internalId;
        }

        #endregion
        
        public override string[] GetOrderProperties()
        {
            return new[] { "Date", "Face", "Types", "Wallets", "InternalId" };
        }
    }


    /// <summary>
    /// Same data as the base row, with its own caption and with Face left out of the column order.
    /// </summary>
    [ClassVersion("1.4")]
    class BLPlayerCompPointsExchange : BLCompPointsExchange
    {
        protected BLPlayerCompPointsExchange() { }
        protected BLPlayerCompPointsExchange(TCompPointsExchange transport, IServer server)
            : base(transport, server)
        {
        }

        public override string GetCaption()
        {
            return "Comp Points Exchange";
        }

        public override string[] GetOrderProperties()
        {
            return new[] { "ExchangeID", "ShortId", "PlayerNickName", "ExchangeType", "Date", "Comppoints", "Cash" };
        }
    }
}
