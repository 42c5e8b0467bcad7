/*
 * Wraps a birthday as a DateTime and converts it to and from the TBirthday transport object
 * through CreateTransport. Building from a TBirthday with an impossible date, such as month 13 or
 * 30 February, makes the DateTime constructor throw ArgumentOutOfRangeException.
 */
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PersonalInfo
{
    internal class BLBirthday : ITransportable<TBirthday>
    {
        private readonly System.DateTime date;

        public BLBirthday(TBirthday birthday)
        {
            date = new System.DateTime(birthday.year, birthday.month, birthday.day);
        }

        public BLBirthday(System.DateTime date)
        {
            this.date = date;
        }
        
        public System.DateTime Date => date;

        public TBirthday CreateTransport()
        {
            // Only the date parts are copied, so any time of day in the wrapped DateTime is
            // dropped.
            return new TBirthday
            {
                day = date.Day,
                month = date.Month,
                year = date.Year
            };
        }
    }
}
