using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Accounting.AffiliateBalance;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Accounting.AffiliateExpenses;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Accounting.CasinoBalance;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Accounting.PlayersBalance;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Accounting.Summary;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Accounting.AgentsBalance;


namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Accounting
{
    /// <summary>
    /// Папка "Бухгалтерский учет"
    /// </summary>
    public class AccountingFolder : ReportFolder
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public AccountingFolder()
            : base("Accounting",
                   new ITreeConfigReportItem[]
                   {
                       new AccSummaryDescriptor(),
                       new AccCasinoBalanceDescriptor(),
                       new AccPlayersBalanceDescriptor(),
                       new ClansBalanceDescriptor(),
                       new ClansGamesBalanceDescriptor(),
                       new GamesAccountingDescriptor(),
                       new AccClubGamesBalanceDescriptor(),
                       new AccAffiliatesWebmasterPaymentsDescriptor(),
                       new AccAffiliateExpenseDescriptor(),
                       new AgentsBalanceDescriptor(),
                       new AgentsNestedBalanceDescriptor(),
                       new AgentsExpenseDescriptor(),
                       new SimulatorStrategiesExpenseDescriptor(),
                       new PrepaidCardsBalanceDescriptor()

                   }){}
    }

    /// <summary>
    /// Бухгалтерская информация
    /// </summary>
    public class AccSummaryDescriptor : ReportDescriptor
    {
        /// <summary>
        /// Имя открытого метода (Или любое уникальная строка для отчетов без бэкенда)
        /// </summary>
        public override string Title
        {
            // The title also serves as the report's unique key, as the inherited comment above
            // says. Keep it distinct from the other reports in this folder.
            get { return "Summary"; }
        }

        /// <summary>
        /// Показывать как карточку
        /// </summary>
        public override bool IsShowAsCard
        {
            // This is the only report in this file shown as a card instead of a list.
            get { return true; }
        }

        /// <summary>
        /// Id открываемого метода
        /// </summary>
        public override MethodId LoadingMethodId
        {
            // Each report in this folder loads through its own MethodIdCM constant. Pointing two
            // descriptors at one constant would make them load the same data.
            get { return MethodIdCM.GET_ACC_SUMMARY; }
        }

        /// <summary>
        /// Тип объекта, к которому привязан отчет (null если нет привязки к объекту)
        /// </summary>
        public override Type TargetObjectType
        {
            // BLAccSummary is the type the loaded data maps to, so it has to match what
            // GET_ACC_SUMMARY returns.
            get { return typeof(BLAccSummary); }
        }

        /// <summary>
        /// Тип бизнес-логики фильтра отчета
        /// </summary>
        public override Type FilterReportType
        {
            get
            {
                // Takes the general accounting filter. The other reports here each use a filter
                // fitted to their own data.
                return typeof (BLAccountingFilter);
            }
        }

        /// <summary>
        /// Разрешения на доступ к отчету
        /// </summary>
        public override PermissionsInfo PermissionsInfo
        {
            // The permission string matches the title with " (Server Explorer)" added. If a title
            // is renamed, this key stays as it is unless it is changed too.
            get { return new PermissionsInfo("Summary (Server Explorer)"); }
        }
    }

    /// <summary>
    /// Бухгалтерская информация
    /// </summary>
    public class AccCasinoBalanceDescriptor : ReportDescriptor
    {
        /// <summary>
        /// Имя открытого метода (Или любое уникальная строка для отчетов без бэкенда)
        /// </summary>
        public override string Title
        {
            // This report is called "House balance" on screen, while its class, method and types
            // say "Casino balance".
            get { return "House balance"; }

        }
        /// <summary>
        /// Id открываемого метода
        /// </summary>
        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_ACC_CASINO_BALANCE; }
        }

        /// <summary>
        /// Тип объекта, к которому привязан отчет (null если нет привязки к объекту)
        /// </summary>
        public override Type TargetObjectType
        {
            get
            {
                // BLAccCasinoBalance has to match what GET_ACC_CASINO_BALANCE returns.
                return typeof (BLAccCasinoBalance);
            }
        }

        /// <summary>
        /// Тип бизнес-логики фильтра отчета
        /// </summary>
        public override Type FilterReportType
        {
            get
            {
                // This filter is specific to the house balance report.
                return typeof(BLAccCasinoBalanceFilter);
            }
        }

        /// <summary>
        /// Разрешения на доступ к отчету
        /// </summary>
        public override PermissionsInfo PermissionsInfo
        {
            // The access key follows the same pattern of title plus " (Server Explorer)".
            get { return new PermissionsInfo("House balance (Server Explorer)"); }
        }
    }

    /// <summary>
    /// Бухгалтерская информация
    /// </summary>
    public class AccPlayersBalanceDescriptor : ReportDescriptor
    {
        /// <summary>
        /// Имя открытого метода (Или любое уникальная строка для отчетов без бэкенда)
        /// </summary>
        public override string Title
        {
            get { return "Players balance"; }

        }
        /// <summary>
        /// Id открываемого метода
        /// </summary>
        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_ACC_PLAYERS_BALANCE; }
        }

        /// <summary>
        /// Тип объекта, к которому привязан отчет (null если нет привязки к объекту)
        /// </summary>
        public override Type TargetObjectType
        {
            get
            {
                // The type name is singular (BLAccPlayerBalance) while the report is about
                // balances of many players.
                return typeof (BLAccPlayerBalance);
            }
        }

        /// <summary>
        /// Тип бизнес-логики фильтра отчета
        /// </summary>
        public override Type FilterReportType
        {
            get
            {
                // This players balance filter carries the "WithFace" variant.
                return typeof(BLPlayersBalanceWithFaceFilter);
            }
        }

        /// <summary>
        /// Разрешения на доступ к отчету
        /// </summary>
        public override PermissionsInfo PermissionsInfo
        {
            get { return new PermissionsInfo("Players balance (Server Explorer)"); }
        }
    }

    /// <summary>
    /// Бухгалтерская информация
    /// </summary>
    public class AgentsBalanceDescriptor : ReportDescriptor
    {
        /// <summary>
        /// Имя открытого метода (Или любое уникальная строка для отчетов без бэкенда)
        /// </summary>
        public override string Title
        {
            get { return "Agents balance"; }

        }
        /// <summary>
        /// Id открываемого метода
        /// </summary>
        public override MethodId LoadingMethodId
        {
            // The method constant has no ACC_ prefix, unlike the other reports in this file.
            get { return MethodIdCM.GET_AGENTS_BALANCE; }
        }

        /// <summary>
        /// Тип объекта, к которому привязан отчет (null если нет привязки к объекту)
        /// </summary>
        public override Type TargetObjectType
        {
            get
            {
                return typeof (BLAgentsBalance);
            }
        }

        /// <summary>
        /// Тип бизнес-логики фильтра отчета
        /// </summary>
        public override Type FilterReportType
        {
            get
            {
                // This report reuses the cash accounting filter in its "WithFace" variant rather
                // than an agent-specific filter.
                return typeof(BLCashAccountingWithFaceFilter);
            }
        }

        /// <summary>
        /// Разрешения на доступ к отчету
        /// </summary>
        public override PermissionsInfo PermissionsInfo
        {
            get { return new PermissionsInfo("Agents balance (Server Explorer)"); }
        }
    }

    /// <summary>
    /// Бухгалтерская информация
    /// </summary>
    public class AccClubGamesBalanceDescriptor : ReportDescriptor
    {
        /// <summary>
        /// Имя открытого метода (Или любое уникальная строка для отчетов без бэкенда)
        /// </summary>
        public override string Title
        {
            get { return "Club games balance"; }
        }

        /// <summary>
        /// Id открываемого метода
        /// </summary>
        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_ACC_CLUB_GAMES_BALANCE; }
        }

        /// <summary>
        /// Тип объекта, к которому привязан отчет (null если нет привязки к объекту)
        /// </summary>
        public override Type TargetObjectType
        {
            get
            {
                // The data and filter types here do not follow the BL prefix convention used by
                // the rest of the file.
                return typeof (ClubGamesBalanceReport);
            }
        }

        /// <summary>
        /// Тип бизнес-логики фильтра отчета
        /// </summary>
        public override Type FilterReportType
        {
            get
            {
                // The filter is tied to club game wallets.
                return typeof(ClubGameWalletAccountingReportFilter);
            }
        }

        /// <summary>
        /// Разрешения на доступ к отчету
        /// </summary>
        public override PermissionsInfo PermissionsInfo
        {
            get { return new PermissionsInfo("Club games balance (Server Explorer)"); }
        }
    }

    /// <summary>
    /// Бухгалтерская информация
    /// </summary>
    public class AccAffiliatesWebmasterPaymentsDescriptor : ReportDescriptor
    {
        /// <summary>
        /// Имя открытого метода (Или любое уникальная строка для отчетов без бэкенда)
        /// </summary>
        public override string Title
        {
            // The title reads "Affiliate balance" while the class and method refer to webmaster
            // payments.
            get { return "Affiliate balance"; }
        }

        /// <summary>
        /// Id открываемого метода
        /// </summary>
        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_ACC_AFF_WEBMASTER_PAYMENTS; }
        }

        /// <summary>
        /// Тип объекта, к которому привязан отчет (null если нет привязки к объекту)
        /// </summary>
        public override Type TargetObjectType
        {
            get
            {
                return typeof (BLAccAffiliatesWebmasterPayments);
            }
        }

        /// <summary>
        /// Тип бизнес-логики фильтра отчета
        /// </summary>
        public override Type FilterReportType
        {
            get
            {
                // Uses the plain cash accounting filter, without the "WithFace" variant that the
                // agents report uses.
                return typeof(BLCashAccountingFilter);
            }
        }

        /// <summary>
        /// Разрешения на доступ к отчету
        /// </summary>
        public override PermissionsInfo PermissionsInfo
        {
            get { return new PermissionsInfo("Affiliate balance (Server Explorer)"); }
        }
    }

    /// <summary>
    /// Бухгалтерская информация
    /// </summary>
    public class AccAffiliateExpenseDescriptor : ReportDescriptor
    {
        /// <summary>
        /// Имя открытого метода (Или любое уникальная строка для отчетов без бэкенда)
        /// </summary>
        public override string Title
        {
            // The title stays distinct from "Affiliate balance", which also serves as the report
            // key.
            get { return "Affiliate expenses"; }
        }

        /// <summary>
        /// Id открываемого метода
        /// </summary>
        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_ACC_AFFILIATE_EXPENSE; }
        }

        /// <summary>
        /// Тип объекта, к которому привязан отчет (null если нет привязки к объекту)
        /// </summary>
        public override Type TargetObjectType
        {
            get
            {
                return typeof (BLAccAffiliateExpense);
            }
        }

        /// <summary>
        /// Тип бизнес-логики фильтра отчета
        /// </summary>
        public override Type FilterReportType
        {
            get
            {
                // The filter is specific to webmasters, matching the webmaster namespace this
                // report's types come from.
                return typeof(BLWebmasterAccFilter);
            }
        }

        /// <summary>
        /// Разрешения на доступ к отчету
        /// </summary>
        public override PermissionsInfo PermissionsInfo
        {
            // Keep the permission key in step with the title "Affiliate expenses".
            get { return new PermissionsInfo("Affiliate expenses (Server Explorer)"); }
        }
    }
}
