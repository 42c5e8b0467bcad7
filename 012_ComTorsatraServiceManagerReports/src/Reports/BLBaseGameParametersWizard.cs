/*
 * Forms the base for a game's parameter wizard data, grouping auto-control, game math, jackpots
 * and comfortable play with the server they belong to. The server constructor creates empty parts
 * for everything except game math. The transport constructor fills only the parts present in the
 * transport and leaves the others null. InitTransport copies each non-null part into a transport,
 * so a part that was null on load is also absent on save.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports
{
    namespace Games.Casino.Settings.Common
    {
        /// <summary>
        /// Class BLBaseGameParametersWizard.
        /// </summary>
        internal abstract class BLBaseGameParametersWizard : BLBaseLogicTransportable<TAbstractGameParametersWizard>
        {
            #region Fields

            private readonly BLAutocontrol autocontrol;
            private BLBaseGameMath gameMath;
            private BLJackpots jackpots;
            private readonly BLComfortablePlay comfortablePlay;
            protected readonly IServer server;

            #endregion Fields

            #region Constructors

            /// <summary>
            /// gameMath stays null here until a caller sets GameMath.
            /// </summary>
            protected BLBaseGameParametersWizard(IServer server)
            {
                autocontrol = new BLAutocontrol();
                jackpots = new BLJackpots();
                comfortablePlay = new BLComfortablePlay();
                this.server = server;
            }

            /// <summary>
            /// autocontrol and comfortablePlay are readonly, so a transport without them leaves
            /// them null for the object's lifetime.
            /// </summary>
            protected BLBaseGameParametersWizard(TAbstractGameParametersWizard transport, IServer server)
                : base(transport)
            {
                // Game math is loaded first because the comfortable play step below reads its
                // support flag.
                if (transport.gameMath != null)
                {
                    // TLConverter.GetGameMath turns the transport into a BLBaseGameMath.
                    gameMath = TLConverter.GetGameMath(transport.gameMath);
                }

                if (transport.autocontrol != null)
                {
                    autocontrol = new BLAutocontrol(transport.autocontrol);
                }

                if (transport.jackpots != null)
                {
                    // Jackpots alone take the server as well as the transport.
                    jackpots = new BLJackpots(transport.jackpots, server);
                }

                if (transport.comfortablePlay != null)
                {
                    comfortablePlay = new BLComfortablePlay(transport.comfortablePlay);
                    // Relies on gameMath having been loaded above. Without game math the flag
                    // keeps its default.
                    if (gameMath != null)
                    {
                        comfortablePlay.SupportsComfortablePlay = gameMath.SupportsComfortablePlay;
                    }
                }

                this.server = server;
            }

            #endregion Constructors

            #region Properties

            public BLAutocontrol Autocontrol => autocontrol;

            public BLBaseGameMath GameMath
            {
                get => gameMath;
                set => gameMath = value;
            }

            public BLJackpots Jackpots
            {
                get => jackpots;
                set => jackpots = value;
            }

            public BLComfortablePlay ComfortablePlay => comfortablePlay;

            public IServer Server => server;

            #endregion Properties

            #region Methods

            /// <summary>
            /// Available to subclasses that build the concrete transport; each null part is
            /// skipped, which leaves that transport field as it was.
            /// </summary>
            protected void InitTransport(TAbstractGameParametersWizard transport)
            {
                if (comfortablePlay != null)
                {
                    transport.comfortablePlay = comfortablePlay.CreateTransport();
                }

                if (autocontrol != null)
                {
                    transport.autocontrol = autocontrol.CreateTransport();
                }

                if (jackpots != null)
                {
                    transport.jackpots = jackpots.CreateTransport();
                }

                if (gameMath != null)
                {
                    // Game math goes through TLConverter.PrepareGameMath rather than a direct
                    // CreateTransport call.
                    transport.gameMath = TLConverter.PrepareGameMath(gameMath);
                }
            }

            #endregion Methods
        }
    }
}
