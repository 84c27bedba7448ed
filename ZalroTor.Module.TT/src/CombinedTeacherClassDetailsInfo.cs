/*
 * Groups the string identifiers that tie a combined master record to one division, subject and
 * teacher, along with a free-text description. Each property only reads and writes its own backing
 * field, with no validation, so null or empty values pass through unchanged.
 */
namespace ZalroTor.Module.TT
{
    /// <summary>
    /// It is declared without an access modifier, so it is internal to its assembly.
    /// </summary>
    class CombinedTeacherClassDetailsInfo
    {
        private string _combinedDetailsId;

        public string CombinedDetailsId
        {
            get { return _combinedDetailsId; }
            set { _combinedDetailsId = value; }
        }
        private string _combinedMasterId;

        public string CombinedMasterId
        {
            get { return _combinedMasterId; }
            set { _combinedMasterId = value; }
        }
        private string _description;

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        private string  _divisionId;

        public string  DivisionId
        {
            get { return _divisionId; }
            set { _divisionId = value; }
        }
        private string _subjectId;

        public string SubjectId
        {
            get { return _subjectId; }
            set { _subjectId = value; }
        }
        private string _teacherId;

        public string TeacherId
        {
            get { return _teacherId; }
            set { _teacherId = value; }
        }
    }
}
