using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    /// <summary>Структура, представляющая собой фишки.</summary>
    /// <remarks>Структура несет в себе, для тключаемого модуля, только мысль считать фишки как decimal, но разным цветом.</remarks>
    internal struct Chips : ITransportable<TChips>, System.IComparable, System.IComparable<Chips>, System.IEquatable<Chips>, System.IFormattable
    {
        /// <summary>Атрибут, представляющий собой неизменяемое значение.</summary>
        private readonly decimal instanceValue;

        #region Constructors

        /// <summary>Конструктор.</summary>
        /// <param name="decimalValue">Значение value.</param>
        public Chips(decimal decimalValue) => instanceValue = decimalValue;

        /// <summary>Конструктор.</summary>
        /// <param name="tDecimal">Передаваемый в конструктор параметр tDecimal.</param>
        public Chips(TDecimal tDecimal) => instanceValue = TLConverter.GetDecimal(tDecimal);

        /// <summary>Конструктор.</summary>
        /// <param name="chips">Передаваемый в конструктор параметр chips.</param>
        public Chips(TChips chips) => instanceValue = chips == null ? default : TLConverter.GetDecimal(chips.value);

        #endregion Constructors

        /// <summary>Свойство, хранящее неизменяемое значение.</summary>
        public decimal Value => instanceValue;

        #region TLConverter

        /// <summary>Метод, позволяющий создавать TLClass.</summary>
        /// <returns>Возвращает сконвертированный из бизнес-класса в класс сервер-клиент объект класса фишки.</returns>
        public TChips CreateTransport()
            => new TChips
            {
                value = TLConverter.PrepareDecimal(instanceValue)
            };

        /// <summary>Метод, позволяющий создавать TLClass для массива.</summary>
        /// <param name="ChipsCollection">Коллекция ChipsCollection.</param>
        /// <returns>Возвращает сконвертированный из бизнес-класса в класс сервер-клиент объект класса фишки для массива.</returns>
        public static TChips[] CreateTransportArray(ICollection<Chips> ChipsCollection)
        {
            // Copies each element in enumeration order, so the returned array keeps the order of
            // the collection.
            IList<TChips> arrayChips = new List<TChips>();
            foreach(var item in ChipsCollection)
            {
                arrayChips.Add(item.CreateTransport());
            }
            return arrayChips.ToArray();
        }
        #endregion TLConverter


        /// <summary>Метод, необходимый для клонирования фишек.</summary>
        /// <returns>Возвращает новый экземпляр структуры Chips.</returns>
        public Chips Clone() => new Chips(instanceValue);

        #region IComparable Members

        /// <summary>Метод с логикой сравнения значений фиш.</summary>
        /// <param name="other">Особый экземпляр.</param>
        /// <returns>Возвращает результат сравнения - 1 или -1 (0 если равны).</returns>
        public int CompareTo(Chips other) => instanceValue.CompareTo(other.instanceValue);

        /// <summary>Метод с логикой сравнения значения фиш и введенного значения value.</summary>
        /// <param name="value">Введенное значение.</param>
        /// <returns>Возвращает результат сравнения - 1 или -1 (0 если равны).</returns>
        public int CompareTo(object value) => value is Chips chips ? CompareTo(chips) : instanceValue.CompareTo(value);

        /// <summary>Метод, проверяющий равенство двух значений.</summary>
        /// <param name="other">Особый экземпляр.</param>
        /// <returns>Возвращает true, если значения равны.</returns>
        public bool Equals(Chips other) => instanceValue.Equals(other.instanceValue);

        /// <summary>Метод, проверяющий равенство значения фиш и введенного значения.</summary>
        /// <param name="value">Введенное значение.</param>
        /// <returns>Возвращает true, если значения равны.</returns>
        public override bool Equals(object value) => value is Chips chips ? Equals(chips) : instanceValue.Equals(value);

        /// <summary>Метод, возвращающий хеш-код значения.</summary>
        /// <returns>Возвращает HashCode хранимого значения.</returns>
        public override int GetHashCode() => instanceValue.GetHashCode();
        #endregion IComparable Members

        #region Implement Operators

        /// <summary>Метод, возвращающий копию значения.</summary>
        /// <param name="value">Значение, вводимое в структуру.</param>
        /// <returns>Возвращает новый экземпляр с тем же значением.</returns>
        public static Chips operator +(Chips value) => new Chips(value.instanceValue);

        /// <summary>Метод, возвращающий значение с противоположным знаком.</summary>
        /// <param name="value">Значение, вводимое в структуру.</param>
        /// <returns>Возвращает новый экземпляр с противоположным знаком.</returns>
        public static Chips operator -(Chips value) => new Chips(decimal.Negate(value.instanceValue));

        /// <summary>Метод, создающий новый экземпляр действительно подсчитанного введенного значения.</summary>
        /// <param name="value">Значение, вводимое в структуру.</param>
        /// <returns>Инкрементирует экземпляр и возвращает новый корректный подсчитанный экземпляр хранимого значения.</returns>
        public static Chips operator ++(Chips value) => new Chips(decimal.Add(value.instanceValue, decimal.One));

        /// <summary>Метод, уменьшающий значение на единицу.</summary>
        /// <param name="value">Значение, вводимое в структуру.</param>
        /// <returns>Декрементирует экземпляр и возвращает новый экземпляр.</returns>
        public static Chips operator --(Chips value) => new Chips(decimal.Subtract(value.instanceValue, decimal.One));

        /// <summary>Метод, позволяющий сложить два экземпляра введенных значений для возможности вывода в корректной форме.</summary>
        /// <param name="d1">Экземпляр, задающий сумму данного значения.</param>
        /// <param name="d2">Экземпляр, задающий сумму другого значения.</param>
        /// <returns>Возвращает экземпляр с рассчитанной корректной суммой двух значений.</returns>
        public static Chips operator +(Chips d1, Chips d2) => new Chips(decimal.Add(d1.Value, d2.Value));

        /// <summary>Метод, позволяющий вычесть введенное значение d2 с помощью экземпляра d1 для возможности вывода в корректной форме.</summary>
        /// <param name="d1">Экземпляр, задающий вычитаемое значение.</param>
        /// <param name="d2">Экземпляр, задающий вычитание данного значения.</param>
        /// <returns>Возвращает экземпляр с рассчитанной корректной разностью двух значений.</returns>
        public static Chips operator -(Chips d1, Chips d2) => new Chips(decimal.Subtract(d1.Value, d2.Value));

        /// <summary>Метод, позволяющий умножить два экземпляра введенных значений для возможности вывода в корректной форме.</summary>
        /// <param name="d1">Экземпляр, задающий синхронизируемое значение.</param>
        /// <param name="d2">Экземпляр, с помощью которого происходит синхронизация.</param>
        /// <returns>Возвращает экземпляр с рассчитанным корректным произведением двух значений.</returns>
        public static Chips operator *(Chips d1, Chips d2) => new Chips(decimal.Multiply(d1.Value, d2.Value));

        /// <summary>Метод, позволяющий найти частное двух экземпляров введенных значений для возможности вывода в корректной форме.</summary>
        /// <param name="d1">Экземпляр, задающий образуемое значение.</param>
        /// <param name="d2">Экземпляр, с помощью которого происходит разделение.</param>
        /// <returns>Возвращает экземпляр с рассчитанным корректным значением частного.</returns>
        public static Chips operator /(Chips d1, Chips d2)
        {
            // Dividing by zero returns default, which equals ZERO (a value of 0), instead of
            // throwing DivideByZeroException. For example, 5 / 0 gives 0.
            if (d2.Value == decimal.Zero) return default(Chips);
            // The decimal division may still throw OverflowException if the quotient is out of
            // decimal range.
            return new Chips(decimal.Divide(d1.Value, d2.Value));
        }

        /// <summary>Метод, позволяющий найти остаток деления двух экземпляров введенных значений для возможности вывода в корректной форме.</summary>
        /// <param name="d1">Экземпляр, задающий образуемое значение.</param>
        /// <param name="d2">Экземпляр, с помощью которого происходит разделение.</param>
        /// <returns>Возвращает экземпляр с рассчитанным корректным значением остатка от деления.</returns>
        public static Chips operator %(Chips d1, Chips d2) => new Chips(decimal.Remainder(d1.Value, d2.Value));

        /// <summary>Метод позволит сравнить два экземпляра введенных значений для возможности вывода соответствующего примененному сравнению результата.</summary>
        /// <param name="d1">Равенство первого экземпляра.</param>
        /// <param name="d2">Равенство второго экземпляра.</param>
        /// <returns>Возвращает значение типа bool (true или false) корректной равнозначности двух экземпляров.</returns>
        public static bool operator ==(Chips d1, Chips d2) => decimal.Compare(d1.Value, d2.Value) == 0;

        /// <summary>Метод позволит сравнить два экземпляра введенных значений для возможности вывода соответствующего примененному сравнению результата.</summary>
        /// <param name="d1">Неравенство первого экземпляра.</param>
        /// <param name="d2">Неравенство второго экземпляра.</param>
        /// <returns>Возвращает значение типа bool (true или false) корректной неравнозначности двух экземпляров.</returns>
        public static bool operator !=(Chips d1, Chips d2) => decimal.Compare(d1.Value, d2.Value) != 0;

        /// <summary>Метод позволит сравнить два экземпляра введенных значений для возможности вывода соответствующего примененному сравнению результата.</summary>
        /// <param name="d1">Первый экземпляр, который нужно сравнить.</param>
        /// <param name="d2">Второй экземпляр, который нужно сравнить.</param>
        /// <returns>Возвращает значение (true или false) сравнения двух экземпляров.</returns>
        public static bool operator <(Chips d1, Chips d2) => decimal.Compare(d1.Value, d2.Value) < 0;

        /// <summary>Метод позволит сравнить два экземпляра введенных значений для возможности вывода соответствующего примененному сравнению результата.</summary>
        /// <param name="d1">Первый экземпляр, который нужно сравнить.</param>
        /// <param name="d2">Второй экземпляр, который нужно сравнить.</param>
        /// <returns>Возвращает значение (true или false) сравнения двух экземпляров.</returns>
        public static bool operator <=(Chips d1, Chips d2) => decimal.Compare(d1.Value, d2.Value) <= 0;

        /// <summary>Метод позволит сравнить два экземпляра введенных значений для возможности вывода соответствующего примененному сравнению результата.</summary>
        /// <param name="d1">Первый экземпляр, который нужно сравнить.</param>
        /// <param name="d2">Второй экземпляр, который нужно сравнить.</param>
        /// <returns>Возвращает значение (true или false) сравнения двух экземпляров.</returns>
        public static bool operator >(Chips d1, Chips d2) => decimal.Compare(d1.Value, d2.Value) > 0;

        /// <summary>Метод позволит сравнить два экземпляра введенных значений для возможности вывода соответствующего примененному сравнению результата.</summary>
        /// <param name="d1">Первый экземпляр, который нужно сравнить.</param>
        /// <param name="d2">Второй экземпляр, который нужно сравнить.</param>
        /// <returns>Возвращает значение (true или false) сравнения двух экземпляров.</returns>
        public static bool operator >=(Chips d1, Chips d2) => decimal.Compare(d1.Value, d2.Value) >= 0;

        /// <summary>Метод, который изменит тип введенного значения на более удобный для вывода.</summary>
        /// <returns>Возвращает строку со вставленным корректным типом.</returns>
        public override string ToString() => ToString(null, null);

        /// <summary>Метод, который изменит тип введенного значения на более удобный для вывода.</summary>
        /// <param name="format">Строка формата.</param>
        /// <returns>Возвращает строку со вставленным корректным типом.</returns>
        public string ToString(string format) => ToString(format, null);

        /// <summary>Метод, который изменит тип введенного значения на более удобный для вывода.</summary>
        /// <param name="provider">Провайдер формата (разделитель - запятая или точка и т.д.).</param>
        /// <returns>Возвращает строку со вставленным корректным типом.</returns>
        public string ToString(System.IFormatProvider provider) => ToString(null, provider);

        /// <summary>Метод, который изменит тип введенного значения на более удобный для вывода.</summary>
        /// <param name="format">Строка формата.</param>
        /// <param name="provider">Провайдер формата (разделитель - запятая или точка и т.д.).</param>
        /// <returns>Возвращает строку со вставленным корректным типом.</returns>
        public string ToString(string format, System.IFormatProvider provider) => instanceValue.ToString(format, provider);

        #endregion Implement Operators

        #region Static Members

        /// <summary>Константа, определяющая единственное нулевое значение, для всех экземпляров структуры, избавляющее от его необходимости создания повторяющихся инициализированных нулевых значений.</summary>
        public static readonly Chips ZERO = new Chips(decimal.Zero);
        #endregion Static Members
    }
}
