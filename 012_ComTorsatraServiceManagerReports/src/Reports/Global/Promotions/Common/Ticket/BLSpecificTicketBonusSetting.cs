/*
 * Represents a promotion bonus that grants a ticket tied to a tournament setting, not to a single
 * tournament. It is built either from a bare settings id or from a TTicketBonusSetting transport
 * plus a server, which resolves the settings' short info. Its members mirror the specific-ticket
 * bonus, with TicketSettingsId and TournamentSettingsShortInfo in place of the tournament fields.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Tournament;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Ticket
{
   internal class BLSpecificTicketBonusSetting : BLBaseBonusSetting, ITicketStartingStackSetting
   {
      /// <summary>
      /// Expiration has no setter, so it must be created here. It starts in BLExpiration's default
      /// state.
      /// </summary>
      public BLSpecificTicketBonusSetting(BLBaseGUID ticketToTournament): base(ticketToTournament)
      {
         // Expiration has no setter, so it must be created here. It starts in BLExpiration's
         // default state.
         Expiration = new BLExpiration();
      }

      public BLSpecificTicketBonusSetting(TSpecificTicketBonusSetting bonusSetting, IServer server): base(bonusSetting)
      {
         TicketTournamentId = TLConverterBase.GetBaseGUID(bonusSetting.ticketTournamentId);
         Expiration = new BLExpiration(bonusSetting.expiration);
         LbpRate = bonusSetting.lbpRate;
         StartingStack = TLConverter.GetDecimalNullable(bonusSetting.startingStack);
         // The server is needed only to resolve the linked tournament's short info. The other
         // fields are converted straight from the transport.
         TournamentShortInfo = new BLFoundTournament(bonusSetting.tournament, server);
      }
      
      public BLBaseGUID TicketTournamentId { get; set; }

      public BLExpiration Expiration { get; }

      public bool LbpRate { get; set; }

      public decimal? StartingStack { get; set; }
      
      public BLFoundTournament TournamentShortInfo { get; set; }
      
      public override bool HasExpiredSettings
      {
         // The bonus counts as expired when either the base settings or this ticket's own
         // expiration report it.
         get { return base.HasExpiredSettings || Expiration.IsExpired; }
      }

      private BLSpecificTicketBonusSetting(BLSpecificTicketBonusSetting other): base(other)
      {
         // The id and the expiration are rebuilt so the clone can be edited apart from its source.
         // TournamentShortInfo is copied by reference, so both instances share that object.
         TicketTournamentId = new BLBaseGUID(other.TicketTournamentId);
         StartingStack = other.StartingStack;
         Expiration = new BLExpiration(other.Expiration);
         LbpRate = other.LbpRate;
         TournamentShortInfo = other.TournamentShortInfo;
      }

      protected override TAbstractBonusSetting CreateBonusSettingTransport()
      {
         // The tournament short info is not part of this transport. Only the id, expiration,
         // LbpRate and stack are written.
         return new TSpecificTicketBonusSetting {ticketTournamentId = TLConverter.PrepareGuid(TicketTournamentId), expiration = Expiration.CreateTransport(), lbpRate = LbpRate, startingStack = TLConverter.PrepareDecimal(StartingStack)};
      }

      public override BLBaseBonusSetting Clone()
      {
         return new BLSpecificTicketBonusSetting(this);
      }

      private bool Equals(BLSpecificTicketBonusSetting other)
      {
         // LbpRate, StartingStack and the short info take no part in equality. This keeps Equals
         // consistent with GetHashCode, which uses only the base hash.
         return base.Equals(other) && Equals(TicketTournamentId, other.TicketTournamentId) && Expiration.Equals(other.Expiration);
      }

      public override bool Equals(object obj)
      {
         if (obj is null) return false;
         if (ReferenceEquals(this, obj)) return true;
         // The runtime types must match exactly, so any other bonus-setting type never compares
         // equal.
         if (obj.GetType() != GetType()) return false;
         return Equals((BLSpecificTicketBonusSetting) obj);
      }

      public override int GetHashCode()
      {
         return base.GetHashCode();
      }
   }
}
