/*
 * Read-only report row for one tournament ticket, built entirely in the constructor from a
 * TTournamentTicket transport. Settings caption data supplies the cost, type and settings id.
 * Tournament caption data, present only for some tickets, supplies the tournament id. The user
 * record supplies face, short id, nickname and the player link, and server dictionaries turn
 * status GUIDs into display text. The attributed properties form the report columns,
 * GetOrderProperties fixes their order, and the plain properties serve code such as ticket
 * actions.
 */
using System;
using BASEDate = System.DateTime;
using ClassVersion = Com.Torsatra.ServiceManager.BaseUI.ClassVersionAttribute;
using TAbstractTournament = Com.Torsatra.ServiceManager.TransportLayer.TTournamentTicket;
using IServer = Com.Torsatra.ServiceManager.BizLogic.IServer;
using BLReportBase = Com.Torsatra.ServiceManager.Reports.Base.BLReportBase;
using BLBaseGUID = Com.Torsatra.ServiceManager.BizLogic.BLBaseGUID;
using TSGCaptionData = Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.CaptionData.TournamentSettingsCaptionData;
using TourneyTypes = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants.TourneyTypes;
using TournamentCaptionData = Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.CaptionData.TournamentCaptionData;
using ShortIdFeatureKeys = Com.Torsatra.ServiceManager.Reports.Registrators.FeatureKeys;
using CommonCategoryAttribute = Com.Torsatra.ServiceManager.BaseUI.CommonCategoryAttribute;
using EditMaskKeys = Com.Torsatra.ServiceManager.BaseUI.EditMaskKeys;
using EditMaskStringAttribute = Com.Torsatra.ServiceManager.BaseUI.EditMaskStringAttribute;
using ShowLinkButtonAttribute = Com.Torsatra.ServiceManager.BaseUI.ShowLinkButtonAttribute;
using DisplayFormatAttribute = Com.Torsatra.ServiceManager.BaseUI.DisplayFormatStringAttribute;
using BLUser = Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.BLUser;
using DisplayTextAttribute = Com.Torsatra.ServiceManager.BaseUI.DisplayTextAttribute;
using FeatureAttribute = Com.Torsatra.ServiceManager.BaseUI.FeatureAttribute;
using ShortId = Com.Torsatra.ServiceManager.Reports.Reports.Common.ShortId;
using Money = Com.Torsatra.ServiceManager.Reports.Common.Money;
using BaseTournamentCaptionData = Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.CaptionData.BaseTournamentCaptionData;
using UserExplorerLink = Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink.UserExplorerLink;
using TLConverter = Com.Torsatra.ServiceManager.Reports.Common.TLConverter;
using TLConverterBase = Com.Torsatra.ServiceManager.BizLogic.TLConverterBase;
using IReadOnlyDictionary = System.Collections.Generic.IReadOnlyDictionary<Com.Torsatra.ServiceManager.BizLogic.BLBaseGUID, string>;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.TournamentTickets
{
  [ClassVersion( "1.17" )]
  internal class BLTournamentTicket : BLReportBase
  {
    protected BLTournamentTicket()
    {
    }

    /// <summary>
    /// Order matters: tournamentCaptionData must be built before GetTargetTournament, and
    /// PromoUsageGuid must be set before Source reads it.
    /// </summary>
    protected BLTournamentTicket( TAbstractTournament transport, IServer server ) : base( transport, server )
    {
      TSGCaptionData tournamentSettingsCaptionData = new TSGCaptionData( transport.settingsCaption, server );
      TournamentCaptionData tournamentCaptionData = null;

      // Without a tournament caption, TournamentId stays null and tournamentCaptionData is passed
      // to GetTargetTournament as null.
      if( transport.tournamentCaption != null )
      {
        tournamentCaptionData = new TournamentCaptionData( transport.tournamentCaption, server );
        TournamentId = tournamentCaptionData.Id;
      }

      // The cost shown is taken from the settings caption, not from a field of the ticket
      // transport.
      Cost = tournamentSettingsCaptionData.Cost;

      Chips = TLConverter.GetDecimal( transport.chips );

      CreationDate = TLConverterBase.GetDateTime( transport.creationDate );

      BLUser player = new BLUser( transport.user, server );
      Face = player.Face;
      ShortId = player.ShortId;
      PlayerNickname = player.NickName;

      // The second argument is true only when the ticket owner's user type is Player.
      PlayerLogin = new UserExplorerLink( player, player.UserType.Equals( Constants.UserTypes.Player ) );

      if( transport.promoUsageGuid != null )
      {
        // PromoUsageGuid stays null when the transport has no promo usage; Source below depends on
        // that.
        PromoUsageGuid = new BLBaseGUID( transport.promoUsageGuid );
      }

      // The flag passed with the source caption is true exactly when a promo usage GUID is
      // present.
      Source = new BaseUI.LinkValue( transport.sourceCaption, PromoUsageGuid != null );

      // The same status GUID feeds both the enum Status and the display text StatusString, so the
      // two always describe one status.
      BLBaseGUID statusGuid = TLConverterBase.GetBaseGUID( transport.status );
      Status = new TicketStatusEnumConverter( Constants.TicketStatuses ).CreateEnum( statusGuid );

      IReadOnlyDictionary ticketStatuses = ServerDictionaries.GetDictionary( "DYID_TICKET_STATUS" );
      // Indexer lookup: a status GUID absent from the DYID_TICKET_STATUS dictionary fails here and
      // stops the constructor.
      StatusString = ticketStatuses[statusGuid];

      TournamentType = tournamentSettingsCaptionData.TourneyType;
      TournamentSettingGuid = tournamentSettingsCaptionData.Id;

      TicketType ticketType =
        new TicketTypeEnumConverter( Constants.TicketType ).CreateEnum( TLConverterBase.GetBaseGUID( transport.ticketType ) );

      // A ticket to a setting targets the settings caption; a ticket to a tournament targets the
      // tournament caption, which is null if the transport carried no tournament caption.
      TargetTournament = GetTargetTournament( ticketType, tournamentSettingsCaptionData, tournamentCaptionData );
      UtilizationDate = TLConverterBase.GetDateTime( transport.utilizationDate );
      ExpirationDate = TLConverterBase.GetDateTime( transport.expirationDate );

      UtilizationComment = transport.utilizationComment;

      // TournamentStatus stays null when the transport has no tournament status.
      if( transport.tournamentStatus != null )
      {
        TournamentStatus =
          TLConverter.GetDictionaryValueByKey( "DYID_TOURNAMENT_STATUS", transport.tournamentStatus, server );
      }
    }

    private static BaseTournamentCaptionData GetTargetTournament( TicketType ticketType, TSGCaptionData tournamentSettingsCaptionData,
      TournamentCaptionData tournamentCaptionData )
    {
      switch( ticketType )
      {
      case TicketType.TicketToSetting:
        return tournamentSettingsCaptionData;
      case TicketType.TicketToTournament:
        return tournamentCaptionData;
      default:
        // Any other ticket type makes the constructor throw, so no row is built for it.
        throw new ArgumentOutOfRangeException( nameof( ticketType ) );
      }
    }

    [CommonCategory]
    [DisplayText( "Cost" )]
    [EditMaskString( EditMaskKeys.MONEY )]
    public Money Cost { get; }

    [CommonCategory]
    [DisplayText( "Creation date" )]
    [DisplayFormat( "G" )]
    public BASEDate CreationDate { get; }

    [CommonCategory]
    [DisplayText( "Face" )]
    public string Face { get; }

    [CommonCategory]
    [DisplayText( "Short ID" )]
    [Feature( ShortIdFeatureKeys.SHORT_ID )]
    public ShortId ShortId { get; }

    [CommonCategory]
    [DisplayText( "Nickname" )]
    public string PlayerNickname { get; }

    [CommonCategory]
    [DisplayText( "Player" )]
    [ShowLinkButton]
    public UserExplorerLink PlayerLogin { get; }

    [CommonCategory]
    [DisplayText( "Source" )]
    [ShowLinkButton( "SOURCE_LINK" )]
    public BaseUI.LinkValue Source { get; }

    [CommonCategory]
    [DisplayText( "Status" )]
    public string StatusString { get; }

    [CommonCategory]
    [DisplayText( "Target tournament" )]
    public BaseTournamentCaptionData TargetTournament { get; }

    [CommonCategory]
    [DisplayText( "Comment" )]
    public string UtilizationComment { get; }

    [CommonCategory]
    [DisplayText( "Stack" )]
    [DisplayFormat( "########0;" )]
    public decimal Chips { get; }

    [CommonCategory]
    [DisplayText( "Ticket ID" )]
    public BLBaseGUID TicketId => Guid;

    public BLBaseGUID PromoUsageGuid { get; }

    /// <summary>
    /// Nullable; BaseTourneyTypeTicketAction treats a null type as a mismatch for every action.
    /// </summary>
    public TourneyTypes? TournamentType { get; }

    public BLBaseGUID TournamentId { get; }

    public BLBaseGUID TournamentSettingGuid { get; }

    public TicketStatus Status { get; }

    public BASEDate UtilizationDate { get; }

    public BASEDate ExpirationDate { get; }

    public string TournamentStatus { get; }

    public override string GetCaption()
    {
      return "Tournament Tickets";
    }

    /// <summary>
    /// Names the property used as the default explorer target, the player link.
    /// </summary>
    public override string DefaultExplorer => nameof( PlayerLogin );

    /// <summary>
    /// Column order for the report; every entry is a property name, so renaming a property needs
    /// the matching change here.
    /// </summary>
    public override string[] GetOrderProperties()
    {
      return new[]
      {
        nameof( Face ),
        nameof( TicketId ),
        nameof( ShortId ),
        nameof( PlayerLogin ),
        nameof( PlayerNickname ),
        nameof( Source ),
        nameof( CreationDate ),
        nameof( Cost ),
        nameof( Chips ),
        nameof( TargetTournament ),
        nameof( StatusString ),
        nameof( UtilizationComment )
      };
    }
  }
}
