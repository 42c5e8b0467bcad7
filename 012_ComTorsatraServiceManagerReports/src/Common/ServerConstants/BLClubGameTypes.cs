/*
 * Builds a read-only table of game-type identifiers for reports. It reads each game-type field of
 * the transport-layer TGameTypes object and wraps it in a BLBaseGUID whose first constructor
 * argument is always 0. All sixty properties are set in the constructor and none has a setter, so
 * no property is reassigned after construction. The TGameTypes object must be populated before the
 * constructor runs, because nothing here validates a field or supplies a default.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
using BLBaseGUID = Com.Torsatra.ServiceManager.BizLogic.BLBaseGUID;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

/// <summary>
/// The properties and the constructor assignments are in different orders: OrientExpress is
/// declared right after Bandit but assigned after Orienten2. Neither order carries meaning, because
/// each property is assigned exactly once and no assignment reads another property.
/// </summary>
public class BLClubGameTypes {
  /// <summary>
  /// Reads every game-type field of types exactly once. If types is a null reference, the first
  /// read, types.AMERICANA, throws before any property is set, so a partly filled instance is never
  /// produced.
  /// </summary>
  public BLClubGameTypes( TGameTypes types ) {
    // Every entry passes the same first argument, 0. Only the second argument, copied from the
    // matching transport field, tells one game type's BLBaseGUID from another's.
    Americana = new( 0,
                     types.AMERICANA );

    Poker32Card = new( 0,
                       types.POKER32CARD );

    Draw5Card = new( 0,
                     types.DRAW5CARD );

    Omaha = new( 0,
                 types.OMAHA );

    OmahaHighLow = new( 0,
                        types.OMAHA_HIGH_LOW );

    Omaha5Card = new( 0,
                      types.OMAHA5CARD );

    Omaha5CardHighLow = new( 0,
                             types.OMAHA5CARD_HIGH_LOW );

    Omaha6Card = new( 0,
                      types.OMAHA6CARD );

    Omaha6CardHighLow = new( 0,
                             types.OMAHA6CARD_HIGH_LOW );

    Omaha6Plus = new( 0,
                      types.OMAHA6PLUS );

    Omaha7Card = new( 0,
                      types.OMAHA7CARD );

    Omaha7CardHighLow = new( 0,
                             types.OMAHA7CARD_HIGH_LOW );

    Razz = new( 0,
                types.RAZZ );

    ReverseHoldem = new( 0,
                         types.REVERSE_HOLDEM );

    Seka = new( 0,
                types.SEKA );

    Stud7Card = new( 0,
                     types.STUD7CARD );

    Stud7CardHighLow = new( 0,
                            types.STUD7CARD_HIGH_LOW );

    Texas6Plus = new( 0,
                      types.TEXAS_6PLUS );

    TexasHoldem = new( 0,
                       types.TEXAS_HOLDEM );

    Poker3X4 = new( 0,
                    types.POKER3X4 );

    Mixed = new( 0,
                 types.MIXED );

    HoldemBlackjack = new( 0,
                           types.HOLDEM_BLACKJACK );

    TripleDraw2To7 = new( 0,
                          types.TRIPLE_DRAW2TO7 );

    Turkish = new( 0,
                   types.TURKISH );

    Badugi = new( 0,
                  types.BADUGI );

    Mastoura = new( 0,
                    types.MASTOURA );

    OfcPineApple = new( 0,
                        types.OFC_PINEAPPLE );

    // The assignments from here to the end map transport fields to properties one to one by name,
    // like those above. Adding a game type needs both an assignment here and a get-only property
    // below. A property that is declared but never assigned still compiles and silently keeps its
    // default value.
    Bandit = new( 0,
                  types.BANDIT );

    Allancapone = new( 0,
                       types.ALLANCAPONE );

    Apache = new( 0,
                  types.APACHE );

    Badass = new( 0,
                  types.BADASS );

    Bakerstreet = new( 0,
                       types.BAKERSTREET );

    BlackKnight = new( 0,
                       types.BLACK_KNIGHT );

    Cheyenne = new( 0,
                    types.CHEYENNE );

    CreepyGraveyard = new( 0,
                           types.CREEPY_GRAVEYARD );

    Extreme = new( 0,
                   types.EXTREME );

    FirstClass = new( 0,
                      types.FIRST_CLASS );

    Gladiator = new( 0,
                     types.GLADIATOR );

    Heroes = new( 0,
                  types.HEROES );

    Highway2015 = new( 0,
                       types.HIGHWAY_2015 );

    HotStuff = new( 0,
                    types.HOT_STUFF );

    HutLiHut = new( 0,
                    types.HUT_LI_HUT );

    LuckyScrape = new( 0,
                       types.LUCKY_SCRAPE );

    MagicNight = new( 0,
                      types.MAGIC_NIGHT );

    Mexican2 = new( 0,
                    types.MEXICAN_2 );

    MidnightMadness = new( 0,
                           types.MIDNIGHT_MADNESS );

    Mounteverest = new( 0,
                        types.MOUNTEVEREST );

    OdysseyCruises = new( 0,
                          types.ODYSSEY_CRUISES );

    OlfertClassic = new( 0,
                         types.OLFERT_CLASSIC );

    Orienten2 = new( 0,
                     types.ORIENTEN_2 );

    OrientExpress = new( 0,
                         types.ORIENT_EXPRESS );

    RedBaron = new( 0,
                    types.RED_BARON );

    Robots = new( 0,
                  types.ROBOTS );

    RockStar = new( 0,
                    types.ROCK_STAR );

    StarFighter = new( 0,
                       types.STAR_FIGHTER );

    Tornado = new( 0,
                   types.TORNADO );

    Thorshammer = new( 0,
                       types.THORSHAMMER );

    Virginiacity = new( 0,
                        types.VIRGINIACITY );

    Virginia2 = new( 0,
                     types.VIRGINIA_2 );

    TeenPatti = new( 0,
                     types.TEEN_PATTI );
  }

  /// <summary>
  /// Each property returns the value the constructor stored for it. There is no setter, so report
  /// code cannot swap one game type's identifier for another after construction.
  /// </summary>
  public BLBaseGUID Americana { get; }

  public BLBaseGUID Poker32Card { get; }

  public BLBaseGUID Draw5Card { get; }

  public BLBaseGUID Omaha { get; }

  public BLBaseGUID OmahaHighLow { get; }

  public BLBaseGUID Omaha5Card { get; }

  public BLBaseGUID Omaha5CardHighLow { get; }

  public BLBaseGUID Omaha6Card { get; }

  public BLBaseGUID Omaha6CardHighLow { get; }

  public BLBaseGUID Omaha6Plus { get; }

  public BLBaseGUID Omaha7Card { get; }

  public BLBaseGUID Omaha7CardHighLow { get; }

  public BLBaseGUID Razz { get; }

  public BLBaseGUID ReverseHoldem { get; }

  public BLBaseGUID Seka { get; }

  public BLBaseGUID Stud7Card { get; }

  public BLBaseGUID Stud7CardHighLow { get; }

  public BLBaseGUID Texas6Plus { get; }

  public BLBaseGUID TexasHoldem { get; }

  public BLBaseGUID Poker3X4 { get; }

  public BLBaseGUID Mixed { get; }

  public BLBaseGUID HoldemBlackjack { get; }

  public BLBaseGUID TripleDraw2To7 { get; }

  public BLBaseGUID Turkish { get; }

  public BLBaseGUID Badugi { get; }

  public BLBaseGUID Mastoura { get; }

  public BLBaseGUID OfcPineApple { get; }

  public BLBaseGUID Bandit { get; }

  /// <summary>
  /// Declared out of the constructor's order; where it sits in the class has no effect on its
  /// value.
  /// </summary>
  public BLBaseGUID OrientExpress { get; }

  public BLBaseGUID Allancapone { get; }

  public BLBaseGUID Apache { get; }

  public BLBaseGUID Badass { get; }

  public BLBaseGUID Bakerstreet { get; }

  public BLBaseGUID BlackKnight { get; }

  public BLBaseGUID Cheyenne { get; }

  public BLBaseGUID CreepyGraveyard { get; }

  public BLBaseGUID Extreme { get; }

  public BLBaseGUID FirstClass { get; }

  public BLBaseGUID Gladiator { get; }

  public BLBaseGUID Heroes { get; }

  public BLBaseGUID Highway2015 { get; }

  public BLBaseGUID HotStuff { get; }

  public BLBaseGUID HutLiHut { get; }

  public BLBaseGUID LuckyScrape { get; }

  public BLBaseGUID MagicNight { get; }

  public BLBaseGUID Mexican2 { get; }

  public BLBaseGUID MidnightMadness { get; }

  public BLBaseGUID Mounteverest { get; }

  public BLBaseGUID OdysseyCruises { get; }

  public BLBaseGUID OlfertClassic { get; }

  public BLBaseGUID Orienten2 { get; }

  public BLBaseGUID RedBaron { get; }

  public BLBaseGUID Robots { get; }

  public BLBaseGUID RockStar { get; }

  public BLBaseGUID StarFighter { get; }

  public BLBaseGUID Tornado { get; }

  public BLBaseGUID Thorshammer { get; }

  public BLBaseGUID Virginiacity { get; }

  public BLBaseGUID Virginia2 { get; }

  /// <summary>
  /// TeenPatti is the last declaration and also the last assignment in the constructor.
  /// </summary>
  public BLBaseGUID TeenPatti { get; }
}
