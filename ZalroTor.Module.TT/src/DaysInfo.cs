/*
 * Carries a day's code, id and name as plain strings. The properties only pass values through to
 * their fields, with no checks on null or format.
 */
namespace ZalroTor.Module.TT
{
    class DaysInfo
    {
        private string _dayCode;

        public string DayCode
        {
            get { return _dayCode; }
            set { _dayCode = value; }
        }
        private string _dayId;

        public string DayId
        {
            get { return _dayId; }
            set { _dayId = value; }
        }
        private string _dayName;

        public string DayName
        {
            get { return _dayName; }
            set { _dayName = value; }
        }
    }
}
