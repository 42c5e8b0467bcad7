/*
 * Builds the display text for one bonus setting: a bonus caption chosen by the setting's bonus
 * type, and a lock caption. Both are computed once in the constructor from the setting and the
 * lookup data in BonusSettingsData. GetBonus compares the type id with each known type in turn,
 * casts the setting to the matching subclass and appends wording for that type, using AppendAmount
 * for amount-based types. The GetLocked overloads narrow down step by step: from a setting, to its
 * lock and expiration fields, to plain values. ToString joins the two captions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Ticket;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Setting;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.CaptionData;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Tournament;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.CaptionData;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.BaseAmount;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.FlatAmount;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.GameBonus;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PercentOfDeposit;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.UpgradeCompPointsLevel;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PartOfLbp;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.OfflinePrize;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PlayerGroup;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PrizePool;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.RandomPrize;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common
{
    internal class BonusSettingDescription
    {
        /// <summary>
        /// Lookup data used to turn ids into text: bonus type ids, pocket types and names,
        /// comp-point levels, the localized text comparer, the format provider and expiration
        /// units.
        /// </summary>
        private readonly BonusSettingsData bean;

        public BonusSettingDescription(BLBaseBonusSetting bonusSetting, BonusSettingsData bean)
        {
            BonusSetting = bonusSetting;
            this.bean = bean;

            // Bonus and Locked keep the text built at construction time, while IsLocked reads the
            // setting each time it is called.
            Bonus = GetBonus();
            Locked = GetLocked();
        }

        public BLBaseBonusSetting BonusSetting { get; }

        public string Bonus { get; }

        public bool IsLocked => BonusSetting.LockSettings.Locked;

        public string Locked { get; }

        private string GetBonus()
        {
            var sb = new StringBuilder();

            var bonusTypeId = BonusSetting.BonusType;
            var bonusTypes = bean.BonusSettingTypes;

            // Each branch casts BonusSetting to the class for its type id, so a setting whose
            // runtime class does not match its BonusType throws InvalidCastException.
            if (bonusTypeId.Equals(bonusTypes.FlatAmount))
            {
                var setting = (BLFlatAmountBonusSetting) BonusSetting;

                AppendAmount(sb, setting);
                
                var gameBonusSettings = BonusSetting.GameBonusSettings;
                if (gameBonusSettings != null && gameBonusSettings.Descriptions.Any())
                {
                    // Of the localized descriptions, the first in LocalizedTextComparer order is
                    // appended in quotes after the amount.
                    var text = gameBonusSettings.Descriptions.OrderBy(desc => desc, bean.LocalizedTextComparer).First().Value;
                    sb.Append(" '" + text + "'");
                }
            }
            else if (bonusTypeId.Equals(bonusTypes.PercentOfDeposit))
            {
                var setting = (BLPercentOfDepositBonusSetting) BonusSetting;

                // The N format uses the current culture with two decimals, so a DepositPercent of
                // 12.5 gives "12.50% of deposit".
                sb.Append($"{setting.DepositPercent:N}% of deposit");
                // Cash deposits get no suffix; any other pocket adds " in " and the pocket's name.
                if (!bean.PromoWalletPocketTypes.Cash.Equals(setting.DepositPercentType)) {
                    sb.Append(" in " + bean.PromoWalletPocketTypeNames[setting.DepositPercentType]);
                }
            }
            else if (bonusTypeId.Equals(bonusTypes.TicketToSettings))
            {
                var setting = (BLTicketBonusSetting) BonusSetting;

                // Without short info, the raw settings id is shown instead, e.g. "Ticket to #42".
                if (setting.TournamentSettingsShortInfo != null)
                {
                    var info = setting.TournamentSettingsShortInfo;
                    sb.Append("Ticket to ");
                    sb.Append(TournamentSettingsCaptionDataRichFormatter.Format(
                        info.TournamentSettingsCaptionData,
                        bean.FormatProvider
                    ));
                }
                else {
                    sb.Append($"Ticket to #{setting.TicketSettingsId}");
                }
            }
            else if (bonusTypeId.Equals(bonusTypes.TicketToTournament))
            {
                var setting = (BLSpecificTicketBonusSetting) BonusSetting;

                if (setting.TournamentShortInfo != null)
                {
                    var info = setting.TournamentShortInfo;
                    sb.Append("Ticket to ");
                    sb.Append(TournamentCaptionDataRichFormatter.Format(info.TournamentCaptionData, bean.FormatProvider));
                }
                else {
                    sb.Append($"Ticket to #{setting.TicketTournamentId}");
                }
            }
            else if (bonusTypeId.Equals(bonusTypes.UpgradeCpLevel))
            {
                var setting = (BLUpgradeCpLevelBonusSetting) BonusSetting;

                // The target level id is resolved through CompPointLevels, and the level object
                // found there is interpolated into the text.
                var level = bean.CompPointLevels[setting.UpgradeCpLevel];
                
                sb.Append($"Change level to '{level}'");
            }
            else if (bonusTypeId.Equals(bonusTypes.FlatAmountProportionalToLbp))
            {
                var setting = (BLPartOfLbpBonusSetting) BonusSetting;
                // AppendAmount returns the same builder so the suffix can be chained; a cash
                // amount of 5 gives "5 for each 1 LBP".
                AppendAmount(sb, setting).Append(" for each 1 LBP");
            }
            else if (bonusTypeId.Equals(bonusTypes.OfflinePrize))
            {
                var setting = (BLOfflinePrizeBonusSetting) BonusSetting;
                sb.Append("Offline prize '" + setting.Comment + "'");
            }
            else if (bonusTypeId.Equals(bonusTypes.PrizePoolProportionalToLbp))
            {
                var setting = (BLPrizePoolProportionalToLbpBonusSetting) BonusSetting;
                
                AppendAmount(sb, setting).Append(" proportional to LBP");
            }
            else if (bonusTypeId.Equals(bonusTypes.PrizePoolEqually))
            {
                var setting = (BLPrizePoolEquallyBonusSetting) BonusSetting;
                
                AppendAmount(sb, setting).Append(" equally");
            }
            else if (bonusTypeId.Equals(bonusTypes.IncludeToGroup) ||
                     bonusTypeId.Equals(bonusTypes.ExcludeFromGroup))
            {
                var setting = (BLPlayerGroupBonusSetting) BonusSetting;

                // A deleted group's caption is wrapped in <s> and </s> markup, e.g. "<s>Include to
                // 'VIP'</s>".
                var deleted = setting.Group.Status == PlayerGroupStatus.Deleted;
                if (deleted) {
                    sb.Append("<s>");
                }
                
                sb.Append(bonusTypeId.Equals(bonusTypes.IncludeToGroup) ? "Include to " : "Exclude from ");
                sb.Append("'" + setting.Group.Name + "'");

                if (deleted) {
                    sb.Append("</s>");
                }
            }
            else if (bonusTypeId.Equals(bonusTypes.RandomPrize))
            {
                var setting = (BLRandomPrizeBonusSetting) BonusSetting;
                // The title is the first of the localized names in LocalizedTextComparer order.
                var title = setting.Names.OrderBy(item => item, bean.LocalizedTextComparer).First().Value;
                
                sb.Append("Random prize '" + title + "'");
            }
            else {
                // Any type id not matched above makes construction fail with a TorsatraException.
                throw new TorsatraException("Unsuuported type: " + bonusTypeId);
            }

            return sb.ToString();
        }

        private StringBuilder AppendAmount(StringBuilder builder, BLBaseAmountBonusSetting setting)
        {
            // With no amount nothing is appended, so the text can begin with a pocket name or with
            // the caller's suffix.
            if (setting.Amount.HasValue) {
                builder.Append(setting.Amount.Value.ToString(bean.FormatProvider));
            }
                
            // A non-cash pocket adds a space and the pocket's name, e.g. "5 Bonus"; cash adds
            // nothing.
            if (!bean.PromoWalletPocketTypes.Cash.Equals(setting.AmountType)) {
                builder.Append(" " + bean.PromoWalletPocketTypeNames[setting.AmountType]);
            }

            return builder;
        }

        private string GetLocked()
        {
            return GetLocked(BonusSetting, bean);
        }
        
        /// <summary>
        /// Reads the lock flag and expiration fields from any setting, so callers get the same
        /// caption without creating a description.
        /// </summary>
        public static string GetLocked(BLBaseBonusSetting bonusSetting, BonusSettingsData bean)
        {
            var lockSettings = bonusSetting.LockSettings;
            var expiration = lockSettings.Expiration;

            return GetLocked(lockSettings.Locked,
                expiration.ExpirationDate,
                expiration.ExpirationPeriod,
                expiration.ExpirationPeriodUnit,
                bean.ExpirationPeriodUnits
            );
        }

        private static string GetLocked(bool locked, DateTime? expirationDate,  int? expirationPeriod, BLBaseGUID expirationPeriodUnitId, IDictionary<BLBaseGUID, string> expirationPeriodUnits)
        {
            // A null unit id stays null, which the last overload treats as having no period to
            // show.
            string expirationPeriodUnit = expirationPeriodUnitId == null
                ? null
                : expirationPeriodUnits[expirationPeriodUnitId];
            return GetLocked(
                locked,
                expirationDate,
                expirationPeriod,
                expirationPeriodUnit
            );
        }

        
        public static string GetLocked(bool locked, DateTime? expirationDate,  int? expirationPeriod, string expirationPeriodUnit)
        {
            // Unlocked settings give an empty string, which ToString checks to leave out the
            // parentheses.
            if (!locked) {
                return string.Empty;
            }

            var sb = new StringBuilder();
            
            sb.Append("Locked");
            // With an expiration date set, the date is shown and any period is ignored. The period
            // branch runs only when the date is null and a unit is present.
            if (expirationDate != null || expirationPeriodUnit != null)
            {
                sb.Append(", expire ");
                if (expirationDate != null)
                {
                    var expiration = expirationDate.Value;
                    // The year is printed only when it differs from the current local year. The
                    // value is formatted as stored and labelled UTC, with no time-zone conversion.
                    var dateFormat = expiration.Date.Year == DateTime.Now.Year ? "dd MMM HH:mm" : "dd MMM yyyy HH:mm";
                    sb.Append(expiration.ToString(dateFormat));
                    sb.Append(" UTC");
                }
                else {
                    // The unit name is lowercased, and the period is formatted with N0, so 3 and
                    // "Days" give "Locked, expire after 3 days".
                    var period = expirationPeriodUnit.ToLower();
                    sb.Append($"after {expirationPeriod:N0} {period}");
                }
            }

            return sb.ToString();
        }

        public override string ToString()
        {
            // A locked setting reads, for example, "Offline prize 'Mug' (Locked)"; an unlocked one
            // is just the bonus caption.
            if (!string.IsNullOrEmpty(Locked)) {
                return Bonus + " (" + Locked + ")";
            }
            return Bonus;
        }
    }
}
