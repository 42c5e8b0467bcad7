/*
 * Turns the transport view of an active players list filter into display values once, in the
 * constructor, and hands them out as label and value pairs through Properties. Date ranges,
 * wallets, dictionary-backed lists, countries, flags and faces go through the base view's
 * formatting helpers; the address and contact fields are copied as sent. The visible column ids
 * are kept apart so the details form can list them through IPlayerVisibleColumnsFilterView.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.ActivePlayersList
{
    /// <summary>
    /// Read-only list of the active players list filter a report was requested with; the visible
    /// columns are listed apart by the details form.
    /// </summary>
    internal class BLActivePlayersListFilterView : BLBaseReportFilterView, IPlayerVisibleColumnsFilterView
    {
        private readonly string registrationDate;
        private readonly string lastLoginDate;
        private readonly string balanceDate;
        /// <summary>
        /// Each list-valued field holds whatever the matching base formatter returns, null
        /// included, and is passed through Properties unchanged.
        /// </summary>
        private readonly (bool, IReadOnlyList<string>)? wallets;
        private readonly (bool, IReadOnlyList<string>)? statuses;
        private readonly (bool, IReadOnlyList<string>)? vipLevels;
        private readonly (bool, IReadOnlyList<string>)? sexes;
        private readonly (bool, IReadOnlyList<string>)? birthdayMonths;
        private readonly (bool, IReadOnlyList<string>)? countries;
        private readonly string receiveNews;
        private readonly string trusted;
        private readonly (bool, IReadOnlyList<string>)? faces;
        private readonly string city;
        private readonly string state;
        private readonly string zipCode;
        private readonly string phone;
        private readonly string email;

        public BLActivePlayersListFilterView(TActivePlayersListFilterView transport, IServer server) : base(transport, server)
        {
            registrationDate = FormatDateRange(transport.registrationDate);
            lastLoginDate = FormatDateRange(transport.lastLoginDate);
            balanceDate = FormatDate(transport.balanceDate);
            wallets = FormatWallets(transport.wallets, transport.allWallets);
            // The string passed to FormatDictionary names which dictionary the selected ids are
            // looked up in; statuses, sexes and birthday months each use a different one, while
            // VIP levels go through FormatArray.
            statuses = FormatDictionary("SYNTH_ACTIVE_PLAYER_STATUS", transport.statuses, transport.allStatuses);
            vipLevels = FormatArray(transport.vipLevels, transport.allVipLevels);
            sexes = FormatDictionary("DYID_PLAYER_SEXTYPE", transport.sexes, transport.allSexes);
            birthdayMonths = FormatDictionary("DYID_MONTHS", transport.birthdayMonths, transport.allBirthdayMonths);
            countries = FormatCountries(transport.countries, transport.allCountries);
            receiveNews = FormatBool("Yes", "No", transport.receiveNews);
            trusted = FormatBool("Yes", "No", transport.trusted);
            faces = FormatFaces(transport.faces, transport.allFaces);
            // Free-text fields are kept exactly as the transport gives them, null included.
            city = transport.city;
            state = transport.state;
            zipCode = transport.zipCode;
            phone = transport.phone;
            email = transport.email;
            // Converted once to GUIDs and left out of Properties.
            VisibleColumnIds = TLConverterBase.GetGUIDsList(transport.visibleColumns);
        }

        public IReadOnlyList<BLBaseGUID> VisibleColumnIds { get; }

        /// <summary>
        /// A new list is built on each read, in display order, which differs from field order:
        /// State comes before City, and Receive news and Trusted follow E-mail.
        /// </summary>
        public override IReadOnlyList<(string, object)> Properties =>
            new List<(string, object)>
            {
                ("Registration date", registrationDate),
                ("Last login date", lastLoginDate),
                ("Balance date", balanceDate),
                ("Currency", wallets),
                ("Status", statuses),
                ("VIP level", vipLevels),
                ("Sex", sexes),
                ("Birthday month", birthdayMonths),
                ("Country", countries),
                ("State", state),
                ("City", city),
                ("ZIP code", zipCode),
                ("Phone", phone),
                ("E-mail", email),
                ("Receive news", receiveNews),
                ("Trusted", trusted),
                ("Face", faces),
            };
    }
}
