/*
 * Holds one day's id, name and code as strings. DaysSP fills it from the Day Id, Day Name and Day
 * Code columns and sends it back to its procedures.
 */
namespace ZalroTor.Module.TT
{
    class DaysInfo
    {
        private string _dayCode;
        private string _dayId;
        private string _dayName;

        public string DayCode
        {
            get { return _dayCode; }
            set { _dayCode = value; }
        }
        public string DayId
        {
            get { return _dayId; }
            set { _dayId = value; }
        }
        public string DayName
        {
            get { return _dayName; }
            set { _dayName = value; }
        }	
	
    }
}
