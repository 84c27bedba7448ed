/*
 * Holds one timetable entry as a plain property bag of string identifiers, a period number, a
 * description and two boolean flags, each readable and writable with no checks, so any validation
 * happens wherever the object is filled or read.
 */
namespace ZalroTor.Module.TT
{
    /// <summary>
    /// With no access modifier the class is internal, so only code in the same assembly can use it.
    /// </summary>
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
        /// Block and Lock both default to false, and nothing here ties one to the other.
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
        /// PeriodNo defaults to 0 and accepts any int, including negatives.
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
        /// <summary>
        /// These auto-properties act like the others, and every string property starts null.
        /// </summary>
        public string SchoolId { get; set; }
        public string AcademicYearId { get; set; }
        /// <summary>
        /// The empty constructor leaves every field at its default.
        /// </summary>
        public TimeTableInfo()
        { }
    }
}
