using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Setting;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Ticket
{
   internal class BLTicketBonusSetting : BLBaseBonusSetting, ITicketStartingStackSetting
   {
      public BLTicketBonusSetting(BLBaseGUID ticketToSettings): base(ticketToSettings)
      {
         // Every constructor must assign Expiration because it is get-only. This constructor
         // starts it from a default BLExpiration.
         Expiration = new BLExpiration();
      }

      public BLTicketBonusSetting(TTicketBonusSetting bonusSetting, IServer server): base(bonusSetting)
      {
         TicketSettingsId = TLConverterBase.GetBaseGUID(bonusSetting.ticketSettingsId);
         Expiration = new BLExpiration(bonusSetting.expiration);
         LbpRate = bonusSetting.lbpRate;
         StartingStack = TLConverter.GetDecimalNullable(bonusSetting.startingStack);
         // The server is passed only to build the short-info object for the linked settings. The
         // other fields come straight from the transport.
         TournamentSettingsShortInfo = new BLFoundTournamentSetting(bonusSetting.settings, server);
      }

      public BLBaseGUID TicketSettingsId { get; set; }

      public BLExpiration Expiration { get; }

      public bool LbpRate { get; set; }

      public decimal? StartingStack { get; set; }
      public BLFoundTournamentSetting TournamentSettingsShortInfo { get; set; }
      
      public override bool HasExpiredSettings
      {
         // The bonus counts as expired if the base settings are expired or if this ticket's own
         // expiration has passed.
         get { return base.HasExpiredSettings || Expiration.IsExpired; }
      }

      private BLTicketBonusSetting(BLTicketBonusSetting other): base(other)
      {
         // The settings id and the expiration are newly built for the copy.
         // TournamentSettingsShortInfo is assigned by reference, so the clone and the source share
         // that object.
         TicketSettingsId = new BLBaseGUID(other.TicketSettingsId);
         Expiration = new BLExpiration(other.Expiration);
         LbpRate = other.LbpRate;
         StartingStack = other.StartingStack;
         TournamentSettingsShortInfo = other.TournamentSettingsShortInfo;
      }

      protected override TAbstractBonusSetting CreateBonusSettingTransport()
      {
         // The settings short info is never written back, so only the id, expiration, rate and
         // stack travel in the transport.
         return new TTicketBonusSetting {ticketSettingsId = TLConverter.PrepareGuid(TicketSettingsId), expiration = Expiration.CreateTransport(), lbpRate = LbpRate, startingStack = TLConverter.PrepareDecimal(StartingStack)};
      }

      public override BLBaseBonusSetting Clone()
      {
         return new BLTicketBonusSetting(this);
      }

      private bool Equals(BLTicketBonusSetting other)
      {
         // Equality ignores LbpRate, StartingStack and the short info. Two settings that differ
         // only in those fields are therefore equal, and their hash codes still agree.
         return base.Equals(other) && Equals(TicketSettingsId, other.TicketSettingsId) && Expiration.Equals(other.Expiration);
      }

      public override bool Equals(object obj)
      {
         if (obj is null) return false;
         if (ReferenceEquals(this, obj)) return true;
         // The runtime types must match exactly, so an instance of another bonus-setting type is
         // never equal to this one.
         if (obj.GetType() != GetType()) return false;
         return Equals((BLTicketBonusSetting) obj);
      }

      public override int GetHashCode()
      {
         return base.GetHashCode();
      }
   }
}
