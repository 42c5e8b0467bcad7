/*
 * Builds a fixed catalogue of input validation rules, each a ValidityData pairing a mask with a
 * length, all created once during static initialization. Text rules use regular expressions with a
 * maximum length, and numeric rules use format patterns such as "###,##0;" with no length. A rule
 * created with a key other than EditMaskKeys.DEFAULT is also stored in a shared dictionary that
 * GetLocalValidityData reads; a rule without a key is reachable only through its property.
 * Registration follows field-initializer order and then the static constructor, so the dictionary
 * must exist first and each key may be added only once.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.Reports.Base {
    public class LocalValidityMasks {
        /// <summary>
        /// Used as both the repeat bound and the length for Chars255.
        /// </summary>
        public const int LONG_STRING_LENGTH = 255;
        public const int MEMO_STRING_LENGTH = 500;        

        /// <summary>
        /// Declared before every field that calls AddData or AddNumericData, because static
        /// initializers run top to bottom and an earlier caller would find this still null.
        /// Dictionary.Add throws on a repeated key, which would fail initialization of the whole
        /// type.
        /// </summary>
        private static readonly IDictionary<EditMaskKeys, ValidityData> data = new Dictionary<EditMaskKeys, ValidityData>();

        private static readonly ValidityData adminLogin = AddData(@".{2,200}", 200);
        private static readonly ValidityData adminName = AddData(@".{1,200}", 200);
        private static readonly ValidityData adminPassword = AddData(@".{1,100}", 100);
        /// <summary>
        /// Two characters: the first from 2–9 or T, J, Q, K, A, X, and the second from h, d, s, c,
        /// x.
        /// </summary>
        private static readonly ValidityData card = AddData("[2-9TJQKAX][hdscx]", 2);
        /// <summary>
        /// Same as Card, except that the digit range of the first character starts at 6.
        /// </summary>
        private static readonly ValidityData cardFrom6 = AddData("[6-9TJQKAX][hdscx]", 2);
        private static readonly ValidityData chars100 = AddData(EditMaskKeys.Chars100, FormatCharsMask(100), 100);
        private static readonly ValidityData chars255 = AddData(EditMaskKeys.Chars255, FormatCharsMask(LONG_STRING_LENGTH), LONG_STRING_LENGTH);
        private static readonly ValidityData chars256 = AddData(EditMaskKeys.Chars256, FormatCharsMask(256), 256);
        private static readonly ValidityData chars50 = AddData(FormatCharsMask(50), 50);
        /// <summary>
        /// FormatCharsMask(256, 3) yields "[^\x09-\x0D]{3,256}", so at least three characters are
        /// required.
        /// </summary>
        private static readonly ValidityData charsFrom3To256 = AddData(FormatCharsMask(256, 3), 256);
        private static readonly ValidityData depositRanges = AddData(@"[0-9,\-|\–]{1,255}", 256);
        public static ValidityData AdminLogin => adminLogin;
        public static ValidityData AdminName => adminName;
        public static ValidityData AdminPassword => adminPassword;
        public static ValidityData Card => card;
        public static ValidityData CardFrom6 => cardFrom6;
        public static ValidityData Chars100 => chars100;
        public static ValidityData Chars255 => chars255;
        public static ValidityData Chars256 => chars256;
        public static ValidityData Chars50 => chars50;
        public static ValidityData DepositRanges => depositRanges;
        public static ValidityData CharsFrom3To256 => charsFrom3To256;

        /// <summary>
        /// Rules made through this overload carry the DEFAULT key, so they are never registered in
        /// the lookup dictionary.
        /// </summary>
        private static ValidityData AddData(string mask, int length) {
            return AddData(EditMaskKeys.DEFAULT, mask, length);
        }

        private static ValidityData AddData(EditMaskKeys key, string mask, int length) {
            return AddData(data, key, mask, length);
        }

        /// <summary>
        /// Protected and takes the dictionary as a parameter, so derived classes can build rules
        /// into a dictionary of their own. A DEFAULT-keyed rule is returned but not stored.
        /// </summary>
        protected static ValidityData AddData(IDictionary<EditMaskKeys, ValidityData> dataDictionary, EditMaskKeys key, string mask, int length) {
            ValidityData ret = new ValidityData(mask, length);
            if (key != EditMaskKeys.DEFAULT)
            {
                dataDictionary.Add(key, ret);
            }
            return ret;
        }

        /// <summary>
        /// Doubled braces are literal braces in string.Format, so FormatCharsMask(100) gives
        /// "[^\x09-\x0D]{0,100}". The class excludes the control characters from tab through
        /// carriage return, so line breaks do not match.
        /// </summary>
        private static string FormatCharsMask(int length, int min = 0) {
            return string.Format(@"[^\x09-\x0D]{{{0},{1}}}", min, length);
        }

        public static ValidityData Integer6 => integer_6;
        public static ValidityData Integer8 => integer_8;
        public static ValidityData Integer9 => integer_9;
        /// <summary>
        /// Auto-property initializers run in the same top-to-bottom sequence as the fields.
        /// EMAIL_MASK is a const, so its position further down does not matter. This rule is
        /// registered under MailByParrern with length 48, while the Mail key gets the same mask
        /// with length 250.
        /// </summary>
        public static ValidityData Email { get; } = AddData(EditMaskKeys.MailByParrern, EMAIL_MASK, 48);
        public static ValidityData Integer9Signed => integer_9_signed;
        public static ValidityData FilterObjectName { get; } = AddData(EditMaskKeys.FilterObjectName, ".{1,254}", 254);
        public static ValidityData IntegerList5 => integer_list_5;

        public static ValidityData Integer5 => integer_5;

        public static ValidityData Integer4 => integer_4;

        public static ValidityData Ip => ip;

        public static ValidityData LimitSize16 => limitSize16;

        public static ValidityData Percent2 => percent_2;

        public static ValidityData Percent3 => percent_3;

        public static ValidityData Percent4 => percent_4;

        public static ValidityData Percent5 => percent_5;

        public static ValidityData Percent2_5 => percent2_5;

        public static ValidityData PermissionGroupName => permissionGroupName;

        public static ValidityData PromoCode => promoCode;

        public static ValidityData PromoCodeLike => promoCodeLike;

        public static ValidityData SeatsCount => seatsCount;

        public static ValidityData Percent => percent;

        public static ValidityData Letters2 => letters2;

        public static ValidityData Letters2Required => letters2Required;

        public static ValidityData Digits6IncludesZero => digits6IncludesZero;
        /// <summary>
        /// A first digit 1–9 followed by up to three digits, so 1 to 9999 with no leading zero.
        /// </summary>
        public static ValidityData Digits4 { get; } = AddData("[1-9]\\d{0,3}", 4);

        public static ValidityData Integer3 => integer_3;

        public static ValidityData Integer2 => integer_2;

        public static ValidityData UserIpRegion => userIpRegion;

        public static ValidityData Password { get; } = AddData(@".{1,15}", 15);
        /// <summary>
        /// Numeric rules take only a format pattern and no length.
        /// </summary>
        public static ValidityData WindfallMultiplier { get; } = AddNumericData(@"########,##0.###");

        public static ValidityData Currency1 => currency_1;

        public static ValidityData Currency3 => currency_3;

        public static ValidityData Currency4 => currency_4;

        public static ValidityData Currency4Signed => currency_4_signed;

        public static ValidityData CurrencyRate => currency_rate;

        public static ValidityData PositiveNumber => positiveNumber;

        public static ValidityData SimpleCurrencyMask => simpleCurrencyMask;

        public static ValidityData Comppoints => comppoints;

        public static ValidityData ExtendedCurrencyMask => extendedCurrencyMask;
        public static ValidityData Currency => currency;
        public static ValidityData CurrencySigned => currency_signed;
        public static ValidityData IntegerRange5 => integerRange_5;
        public static ValidityData Points => points;

        private static readonly ValidityData integer_6 = AddNumericData(@"###,##0;");
        private static readonly ValidityData integer_8 = AddNumericData(@"#####,##0;");
        private static readonly ValidityData integer_9 = AddNumericData(EditMaskKeys.Integer9, "######,##0;");
        /// <summary>
        /// Differs from Integer9 only by the missing trailing semicolon; the other "Signed" masks
        /// pair with their unsigned forms the same way.
        /// </summary>
        private static readonly ValidityData integer_9_signed = AddNumericData(EditMaskKeys.Integer9Signed, "######,##0");
        private const string EMAIL_MASK = @"[A-Za-z0-9_\.-]+@[A-Za-z0-9_-]+(\.[A-Za-z0-9-]+){1,}";
        /// <summary>
        /// A comma-separated list of numbers, each starting with 1–9 followed by up to five more
        /// digits, for example "12,7,300000".
        /// </summary>
        private static readonly ValidityData integer_list_5 = AddData(@"[1-9]\d{0,5}(,[1-9]\d{0,5})*", 0);

        /// <summary>
        /// Runs after every static field and auto-property initializer, so these registrations come
        /// last. Their return values are discarded, and these rules are reachable only through
        /// GetLocalValidityData.
        /// </summary>
        static LocalValidityMasks() {
            AddData(EditMaskKeys.HexRange, @"[\dA-Fa-f]{1,16}-?[\dA-Fa-f]{1,16}", 33);
            AddData(EditMaskKeys.Text50, ".{0,50}", 50);
            AddData(EditMaskKeys.Text248, ".{1,248}", 248);
            AddData(EditMaskKeys.Mail, EMAIL_MASK, 250);
            AddData(EditMaskKeys.Digits2, @"\d{0,2}", 2);
            AddData(EditMaskKeys.Digits9, @"\d{0,9}", 9);
            AddData(EditMaskKeys.Digits10, @"\d{0,10}", 10);
            AddData(EditMaskKeys.FirstName, ".{1,48}", 48);
            AddData(EditMaskKeys.LastName, ".{1,48}", 48);
            AddData(EditMaskKeys.Text100, ".{1,100}", 100);
            AddData(EditMaskKeys.Nickname, ".{1,48}", 48);
            // Each repetition must contain at least one digit, with digits, plus signs,
            // parentheses, spaces or hyphens around it.
            AddData(EditMaskKeys.Phone, @"([0-9\+)( -]*\d+[0-9\+)( -]*){1,20}", 20);
            AddData(EditMaskKeys.Text1024, ".{1,1024}", 1024);
            // The first octet is required and the other three are optional, so a partial address
            // such as "192.168." matches.
            AddData(EditMaskKeys.IpPart, @"([01]?\d\d?|2[0-4]\d|25[0-5])\.(([01]?\d\d?|2[0-4]\d|25[0-5])\.)?(([01]?\d\d?|2[0-4]\d|25[0-5])\.)?([01]?\d\d?|2[0-4]\d|25[0-5])?", 15);
            AddData(EditMaskKeys.Url, @"\s*https?://[^/^\\^\s]*/?\s*", 100);
            // An optional two-letter prefix with a hyphen, then up to nine digits; 2 + 1 + 9 gives
            // the length of 12.
            AddData(EditMaskKeys.PrefixedNumber, @"([A-Za-z]{2}-)?\d{0,9}", 12);
            AddNumericData(EditMaskKeys.Amount5, @"##,##0.00;");
            AddNumericData(EditMaskKeys.Long, @"#############,##0");
            AddNumericData(EditMaskKeys.Integer10, @"#######,##0;");
        }

        private static ValidityData AddNumericData(string mask) {
            return AddNumericData(EditMaskKeys.DEFAULT, mask);
        }

        private static ValidityData AddNumericData(EditMaskKeys key, string mask) {
            ValidityData ret = new ValidityData(mask);
            if (key != EditMaskKeys.DEFAULT) {
                data.Add(key, ret);
            }
            return ret;
        }

        /// <summary>
        /// Returns null for any key that was never registered, including DEFAULT.
        /// </summary>
        protected static ValidityData GetLocalValidityData(EditMaskKeys key) {
            if (!data.ContainsKey(key)) {
                return null;
            }
            return data[key];
        }

        /// <summary>
        /// Sets the lower bound of every {min,max} quantifier to 1 and keeps the template's length.
        /// The replacement is written "${1}1" because "$11" would refer to group 11. For example,
        /// promoCode's "[0-9a-zA-Z]{3,20}" becomes "[0-9a-zA-Z]{1,20}". The result is not
        /// registered in the dictionary.
        /// </summary>
        protected static ValidityData AddLikeData(ValidityData template) {
            return new ValidityData(Regex.Replace(template.RegExpMask, @"({)\d*(,\d*})", "${1}1$2"), template.Length);
        }

        /// <summary>
        /// Each octet alternative covers one range: [01]?\d\d? matches 0–199, 2[0-4]\d matches
        /// 200–249, and 25[0-5] matches 250–255.
        /// </summary>
        private static readonly ValidityData ip = AddData(@"([01]?\d\d?|2[0-4]\d|25[0-5])\.([01]?\d\d?|2[0-4]\d|25[0-5])\.([01]?\d\d?|2[0-4]\d|25[0-5])\.([01]?\d\d?|2[0-4]\d|25[0-5])", 15);
        private static readonly ValidityData limitSize16 = AddData(".{0,16}", 16);
        private static readonly ValidityData permissionGroupName = AddData(".{0,50}", 50);
        private static readonly ValidityData positiveNumber = AddData(@"\d+", 256);
        private static readonly ValidityData promoCode = AddData(@"[0-9a-zA-Z]{3,20}", 20);
        /// <summary>
        /// Must stay below promoCode, because it reads that field during initialization and would
        /// see null if placed above it.
        /// </summary>
        private static readonly ValidityData promoCodeLike = AddLikeData(promoCode);
        /// <summary>
        /// An alternation of a single digit 2–9 or the two characters "10".
        /// </summary>
        private static readonly ValidityData seatsCount = AddData(@"[2-9]|10", 2);
        private static readonly ValidityData comppoints = AddData(@"\d{1,9}", 9);

        private static readonly ValidityData percent = AddNumericData(@"##0.0;");
        private static readonly ValidityData percent_2 = AddNumericData(@"##0.00;");
        private static readonly ValidityData percent_3 = AddNumericData(@"##0.000;");
        private static readonly ValidityData percent_4 = AddNumericData(@"##0.0000;");
        private static readonly ValidityData percent_5 = AddNumericData(@"##0.00000;");
        private static readonly ValidityData percent2_5 = AddNumericData(@"#0.00000;");

        private static readonly ValidityData digits6IncludesZero = AddData(@"\d{0,6}", 6);

        private static readonly ValidityData letters2 = AddData(@"[A-Za-z]{0,2}", 2);
        private static readonly ValidityData letters2Required = AddData(@"[A-Za-z]{2}", 2);
        private static readonly ValidityData userIpRegion = AddData(@"[0-9a-zA-Z-]{3,6}", 6);
        /// <summary>
        /// One to five digits, optionally followed by a hyphen and one to five more; 5 + 1 + 5
        /// gives the length of 11.
        /// </summary>
        private static readonly ValidityData integerRange_5 = AddData(@"\d{1,5}(-\d{1,5})?", 11);

        private static readonly ValidityData currency_1 = AddNumericData(@"########,##0.0;");
        private static readonly ValidityData currency = AddNumericData(EditMaskKeys.Currency, @"########,##0.00;");
        private static readonly ValidityData currency_signed = AddNumericData(@"########,##0.00");
        private static readonly ValidityData currency_3 = AddNumericData(@"########,##0.000;");
        private static readonly ValidityData currency_4 = AddNumericData(@"########,##0.0000;");
        private static readonly ValidityData currency_4_signed = AddNumericData(@"########,##0.0000");
        private static readonly ValidityData currency_rate = AddNumericData(@"########,##0.00###;");

        private static readonly ValidityData simpleCurrencyMask = AddNumericData(@"########,##0.##");
        private static readonly ValidityData extendedCurrencyMask = AddNumericData(@"########,##0.####");

        private static readonly ValidityData integer_2 = AddNumericData(EditMaskKeys.Integer2, @"#0;");
        private static readonly ValidityData integer_3 = AddNumericData(EditMaskKeys.Integer3, @"##0;");
        private static readonly ValidityData integer_4 = AddNumericData(@"#,##0;");
        private static readonly ValidityData integer_5 = AddNumericData(EditMaskKeys.Integer5, @"##,##0;");
        private static readonly ValidityData points = AddNumericData(@"######,##0;");
    }
}
