/*
 * Carries six string values as a mutable record whose properties read and write their backing
 * fields directly, with no checks, so any value, null included, is stored and returned unchanged.
 */
namespace ZalroTor.Module.TT {
    /// <summary>
    /// With no access modifier this class is internal, so it is usable only within its own
    /// assembly.
    /// </summary>
    class CombinedTeacherClassDetailsInfo {
        /// <summary>
        /// Each field stays null until its property is set.
        /// </summary>
        string _combinedDetailsId;
        string _combinedMasterId;
        string _description;
        string _divisionId;
        string _subjectId;
        string _teacherId;

        public string CombinedDetailsId {
            get { return _combinedDetailsId; }
            set { _combinedDetailsId = value; }
        }
        public string CombinedMasterId {
            get { return _combinedMasterId; }
            set { _combinedMasterId = value; }
        }
        public string Description {
            get { return _description; }
            set { _description = value; }
        }
        public string DivisionId {
            get { return _divisionId; }
            set { _divisionId = value; }
        }
        public string SubjectId {
            get { return _subjectId; }
            set { _subjectId = value; }
        }
        public string TeacherId {
            get { return _teacherId; }
            set { _teacherId = value; }
        }
    }
}
