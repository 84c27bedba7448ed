/*
 * Holds one timetable entry as plain get/set properties with no validation or logic. It stores ids
 * for the allotment, bifurcation master, combined master, day, division, lab division, subject,
 * teacher and the timetable row itself, plus a period number, a description and two flags. Values
 * are only stored and returned, so rules about which ids must be set together are not enforced
 * here.
 */
namespace ZalroTor.Module.TT
{
    class TimeTableInfo
    {
        string _allotmentId;

        public string AllotmentId
        {
            get { return _allotmentId; }
            set { _allotmentId = value; }
        }
        string _bifurcationMasterId;

        public string BifurcationMasterId
        {
            get { return _bifurcationMasterId; }
            set { _bifurcationMasterId = value; }
        }
        /// <summary>
        /// Block and Lock default to false and PeriodNo to 0 when not set, while every string id
        /// starts as null.
        /// </summary>
        bool _block;

        public bool Block
        {
            get { return _block; }
            set { _block = value; }
        }
        string _combinedMasterId;

        public string CombinedMasterId
        {
            get { return _combinedMasterId; }
            set { _combinedMasterId = value; }
        }
        string _dayId;

        public string DayId
        {
            get { return _dayId; }
            set { _dayId = value; }
        }
        string _description;

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        string _divisionId;

        public string DivisionId
        {
            get { return _divisionId; }
            set { _divisionId = value; }
        }
        string _labDivisionId;

        public string LabDivisionId
        {
            get { return _labDivisionId; }
            set { _labDivisionId = value; }
        }
        bool _lock;

        public bool Lock
        {
            get { return _lock; }
            set { _lock = value; }
        }
        /// <summary>
        /// PeriodNo is an int, so an entry with no period assigned cannot be told apart from period
        /// 0.
        /// </summary>
        int _periodNo;

        public int PeriodNo
        {
            get { return _periodNo; }
            set { _periodNo = value; }
        }
        string _subjectId;

        public string SubjectId
        {
            get { return _subjectId; }
            set { _subjectId = value; }
        }
        string _teacherId;

        public string TeacherId
        {
            get { return _teacherId; }
            set { _teacherId = value; }
        }
        string _timetableId;

        public string TimetableId
        {
            get { return _timetableId; }
            set { _timetableId = value; }
        }
    }
}
