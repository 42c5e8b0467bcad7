using System;
using System.Security.Permissions;
using System.Text.RegularExpressions;
using TransportLayer = Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.BizLogic {
    /// <summary>
    /// Базовый класс описывающий формат GUID
    /// </summary>
    [Serializable]
    public class BLBaseGUID : ITransportable, IComparable, IComparable<BLBaseGUID>, ICloneable {
        /// <summary>
        /// A 128-bit id held as two signed 64-bit halves. The pair (-1, -1) marks the empty guid.
        /// </summary>
        private const int MAX_GUID_LENGTH = 32;

        /// <summary>
        /// Пустой GUID
        /// </summary>
        public static readonly BLBaseGUID EmptyGuid = new BLBaseGUID(-1, -1);

        private const long EMPTY_HI = -1;
        private const long EMPTY_LOW = -1;

        /// <summary>
        /// Старший разряд GUID
        /// </summary>
        private readonly long hiLong;

        /// <summary>
        /// Младший разряд GUID
        /// </summary>
        private readonly long lowLong;

        /// <summary>
        /// Конструктор создает пустой гуид
        /// </summary>
        public BLBaseGUID() : this(EMPTY_HI, EMPTY_LOW) {
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="hi">Старший разряд GUID</param>
        /// <param name="low">Младший разряд GUID</param>
        public BLBaseGUID(long hi, long low) {
            hiLong = hi;
            lowLong = low;
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="guid">Транспортное представление гуида</param>
        public BLBaseGUID(TransportLayer.TGuid guid) : this(guid.value) {
        }

        /// <summary>
        /// Конструктор-копирования
        /// </summary>
        /// <param name="guid">Копируемый GUID</param>
        public BLBaseGUID(BLBaseGUID guid) : this(guid.Hi, guid.Low) {
        }

        /// <summary>
        /// Конструктор, принимающий как значение строку guid, причем она может быть presented или listed 
        /// форматом. Пример корректной строки: "1f87088-fb649a48"
        /// </summary>
        /// <param name="guidString">Строка guid для анализа</param>
        public BLBaseGUID(string guidString) {
            if (string.IsNullOrEmpty(guidString)) {
                throw new ArgumentNullException("guidString");
            }
            string hiValue, lowValue;


            int hypenPosition = guidString.IndexOf("-");
            int length = guidString.Length;

            // In hyphen form each side is parsed on its own. "1f87088-fb649a48" gives hi 0x1f87088
            // and low 0xfb649a48.
            if (hypenPosition != -1) {
                hiValue = guidString.Substring(0, hypenPosition);
                lowValue = guidString.Substring(hypenPosition + 1);
            } else {
                if (length > MAX_GUID_LENGTH) {
                    throw new TorsatraException("Guid's length can't be greater than 32");
                }

                // Up to 16 digits fill only the low half, and hi becomes 0.
                if (length <= 16) {    
                    hiValue = "0";    
                    lowValue = guidString.Substring(0, length);
                }
                else{
                    // The last 16 digits form the low half and the rest form the hi half. With 20
                    // digits, the first 4 go to hi.
                    hiValue = guidString.Substring(0, length - 16);
                    lowValue = guidString.Substring(length - 16);
                }  
            }

            // A full 16-digit half with its top bit set parses as a negative value, so
            // "ffffffffffffffff" gives -1. Non-hex text throws FormatException, and more than 16
            // digits on one side throws OverflowException.
            hiLong = Convert.ToInt64(hiValue, 16);
            lowLong = Convert.ToInt64(lowValue, 16);
        }

        /// <summary>
        /// Пытается преобразовать строку в гуид
        /// </summary>
        /// <param name="s">Cтрока</param>
        /// <param name="result">Результат операции</param>
        /// <returns>Возвращает true если преобразование успешно, иначе false</returns>
        public static bool TryParse(string s, out BLBaseGUID result) {
            // The regex is stricter than the constructor. Without a hyphen it requires exactly 32
            // digits, while the constructor accepts 1 to 32.
            if (IsCorrectGuid(s)) {
				result = new BLBaseGUID(s);
				return true;
			}
			else {
				// Failure yields EmptyGuid, never null.
				result = BLBaseGUID.EmptyGuid;
				return false;
			}
        }

        public static bool IsCorrectGuid(string guidString) {
            if (string.IsNullOrEmpty(guidString)) {
                return false;
            }
            var regEx = new Regex(@"^([\da-fA-F]{1,16}-[\da-fA-F]{1,16})$|^([\da-fA-F]{32})$");
            return regEx.Match(guidString).Success;
        }

        /// <summary>
        /// Возвращает транспортное представление GUIDa
        /// </summary>
        /// <returns>Транспортное представление GUIDa</returns>
        public TransportLayer.TGuid GetGuid() {
            return GetGuid(true);
        }

        public TransportLayer.TGuid GetGuid(bool checkEmpty) {
            // An empty guid becomes null, so callers can omit it. GetGuidWithoutEmptyCheck instead
            // sends a TGuid whose value is the empty string from ToShortString.
            if (checkEmpty && IsEmpty)
                return null;
            return new TransportLayer.TGuid{value = ToShortString()};
        }

        public TransportLayer.TGuid GetGuidWithoutEmptyCheck() {
            return GetGuid(false);
        }

        /// <summary>
        /// Проверяет, на пустоту объекта
        /// </summary>
        public bool IsEmpty => hiLong == EMPTY_HI && lowLong == EMPTY_LOW;

        /// <summary>
        /// Проверяет, что текущий объект равен другому объекту
        /// </summary>
        /// <param name="obj">Объект для сравнения</param>
        /// <returns>Результат сравнения</returns>
        public override bool Equals(object obj) {
            BLBaseGUID guid2Compare = obj as BLBaseGUID;
            if (guid2Compare == null) {
                return false;
            }
            return (lowLong == guid2Compare.Low) && (hiLong == guid2Compare.Hi);
        }

        /// <summary>
        /// Возвращает хэшкод данного объекта
        /// </summary>
        /// <returns>Хэшкод клаccа</returns>
        public override int GetHashCode() {
            // Equal guids give equal hashes because both halves are XORed.
            return lowLong.GetHashCode() ^ hiLong.GetHashCode();
        }

        /// <summary>
        /// Возвращает клон объекта
        /// </summary>
        /// <returns>Клон объекта</returns>
        public object Clone() {
            return new BLBaseGUID(this);
        }

        public string ToLongString() {
            // Always 32 lowercase, zero-padded digits. Negative halves print as their
            // two's-complement form, and the result parses back through the no-hyphen branch.
            return hiLong.ToString("x16") + lowLong.ToString("x16");
        }

        /// <summary>
        /// Возвращает строковое представление объекта
        /// </summary>
        /// <returns>Строковое представление объекта</returns>
        public override string ToString() {
            return ToShortString();
        }

        /// <summary>
        /// Gives hyphen form with leading zeros trimmed, for example hi 0x1f87088 and low
        /// 0xfb649a48 give "1f87088-fb649a48". The result parses back to the same value.
        /// </summary>
        public string ToShortString() {
            if (IsEmpty) {
                return string.Empty;
            }
            string shiHi = GetStringFromLong(hiLong);
            string shiLow = GetStringFromLong(lowLong);
            return shiHi + "-" + shiLow;
        }

		private static string GetStringFromLong(
			  long input)
		{
			// Trimming "0000000000000000" would leave nothing, so zero is kept as "0". This keeps
			// at least one digit per side, as IsCorrectGuid requires.
			if (input == 0)
				return "0";
			return input.ToString("x16").TrimStart('0');
		}

        /// <summary>
        /// Старший разряд GUID
        /// </summary>
        public long Hi => hiLong;

        /// <summary>
        /// Младший разряд GUID
        /// </summary>
        public long Low => lowLong;

        public virtual object GetTransport()
        {
            return GetGuid();
        }

        /// <summary>
        /// Производит сравнивание текущего объекта с переданным
        /// </summary>
        /// <param name="other">Объект, с которым производиться сравнение</param>
        /// <returns>Результат сравнения</returns>
        public int CompareTo(BLBaseGUID other) {
            // A null other sorts first. The halves compare as signed values, so a hi with its top
            // bit set sorts before one without.
            if (other == null) {
                return 1;
            }
            var firstResult = hiLong.CompareTo(other.hiLong);
            if (firstResult != 0) {
                return firstResult;
            }
            return lowLong.CompareTo(other.lowLong);
        }

        int IComparable.CompareTo(object obj) {
            // Any argument that is not a BLBaseGUID throws InvalidCastException. A null argument
            // gives 1.
            return CompareTo(((BLBaseGUID) obj));
        }
    }
}
