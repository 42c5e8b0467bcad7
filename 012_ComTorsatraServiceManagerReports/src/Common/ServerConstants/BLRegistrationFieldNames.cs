using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary> 
    /// Имена полей регистрации
    /// </summary>
    public class BLRegistrationFieldNames
    {
        /// <summary>
        /// Copies the field name strings as sent by the server; no check is made, so a missing
        /// transport value leaves the property null.
        /// </summary>
        public BLRegistrationFieldNames(TNameRegistrationFields transport)
        {
            // The names are read once here; the properties have no setters, so any new
            // registration field must be added both here and as a property.
            Address = transport.ADDRESS;
            Birthday = transport.BIRTHDAY;
            CampaignName = transport.CAMPAIGN_NAME;
            City = transport.CITY;
            // ConfirmPassword and Password hold only the names of the fields, not any entered
            // values.
            ConfirmPassword = transport.CONFIRM_PASSWORD;
            Country = transport.COUNTRY;
            Email = transport.EMAIL;
            FirstName = transport.FIRST_NAME;
            LastName = transport.LAST_NAME;
            Login = transport.LOGIN;
            NickName = transport.NICKNAME;
            Password = transport.PASSWORD;
            Phone = transport.PHONE;
            // RevenuePercent is a field name string like the rest, not a number.
            RevenuePercent = transport.REVENUE_PERCENT;
            SecretQuestion = transport.SECRET_QUESTION;
            State = transport.STATE;
            Url = transport.URL;
            Zip = transport.ZIP;
            // PreferredCurrency, Ssn, Sex and ReceiveNews follow the same copy, with the transport
            // names in upper case.
            PreferredCurrency = transport.PREFERRED_CURRENCY;
            Ssn = transport.SSN;
            Sex = transport.SEX;
            ReceiveNews = transport.RECEIVE_NEWS;
        }

        /// <summary>
        /// Получить адрес
        /// </summary>
        public string Address { get; }

        /// <summary>
        /// Дата рождения
        /// </summary>
        public string Birthday { get; }

        /// <summary>
        /// Название кампании
        /// </summary>
        public string CampaignName { get; }

        /// <summary>
        /// Город
        /// </summary>
        public string City { get; }

        /// <summary>
        /// Подтвержденный пароль
        /// </summary>
        public string ConfirmPassword { get; }

        /// <summary>
        /// Страна
        /// </summary>
        public string Country { get; }

        /// <summary>
        /// Email
        /// </summary>
        public string Email { get; }

        /// <summary>
        /// Имя
        /// </summary>
        public string FirstName { get; }

        /// <summary>
        /// Фамилия
        /// </summary>
        public string LastName { get; }

        /// <summary>
        /// Логин
        /// </summary>
        public string Login { get; }

        /// <summary>
        /// Псевдоним
        /// </summary>
        public string NickName { get; }

        /// <summary>
        /// Пароль
        /// </summary>
        public string Password { get; }

        /// <summary>
        /// Телефон
        /// </summary>
        public string Phone { get; }

        /// <summary>
        /// Процент Доходов
        /// </summary>
        public string RevenuePercent { get; }

        /// <summary>
        /// Секретный вопрос
        /// </summary>
        public string SecretQuestion { get; }

        /// <summary>
        /// Регион
        /// </summary>
        public string State { get; }

        /// <summary>
        /// Сайт
        /// </summary>
        public string Url { get; }

        /// <summary>
        /// Индекс
        /// </summary>
        public string Zip { get; }

        /// <summary>
        /// Предпочитаемая Валюта
        /// </summary>
        public string PreferredCurrency { get; }

        /// <summary>
        /// Номер
        /// </summary>
        public string Ssn { get; }

        /// <summary>
        /// Пол
        /// </summary>
        public string Sex { get; }

        /// <summary>
        /// Получать новости
        /// </summary>
        public string ReceiveNews { get; }
    }
}
