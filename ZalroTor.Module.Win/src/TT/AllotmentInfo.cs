/*
 * Holds one allotment record as a mutable bag of string ids, period counts and a flag, with no
 * logic of its own; every setter stores its value unchanged, so callers must fill and check the
 * fields themselves.
 */
namespace ZalroTor.Module.TT {
    /// <summary>
    /// No access modifier is given, so the class is internal and visible only inside its own
    /// assembly.
    /// </summary>
    class AllotmentInfo {
        private string _allotmentId;

        public string AllotmentId {
            get { return _allotmentId; }
            // Null or empty ids are accepted as given, with no validation.
            set {
                _allotmentId = value;
            }
        }

        private string _bifurcationDetailsId;

        public string BifurcationDetailsId {
            get { return _bifurcationDetailsId; }
            set { _bifurcationDetailsId = value; }
        }

        private bool _charge;

        /// <summary>
        /// Until set, Charge is false, the int counts are 0 and the string ids are null.
        /// </summary>
        public bool Charge {
            get { return _charge; }
            set { _charge = value; }
        }

        private string _combinedDetailsId;

        public string CombinedDetailsId {
            get { return _combinedDetailsId; }
            set { _combinedDetailsId = value; }
        }

        private int _continousPeriods;

        public int ContinousPeriods {
            get { return _continousPeriods; }
            set { _continousPeriods = value; }
        }

        private string _description;

        public string Description {
            get { return _description; }
            set { _description = value; }
        }

        private string _divisionId;

        public string DivisionId {
            get { return _divisionId; }
            set { _divisionId = value; }
        }


        private string _labDivisionId;

        public string LabDivisionId {
            get { return _labDivisionId; }
            set { _labDivisionId = value; }
        }



        private int _noOfPeriods;

        public int NoOfPeriods {
            get { return _noOfPeriods; }
            set { _noOfPeriods = value; }
        }

        private int _remainingPeriods;

        /// <summary>
        /// Nothing links RemainingPeriods to NoOfPeriods; each is set on its own, so keeping them
        /// consistent is up to the caller.
        /// </summary>
        public int RemainingPeriods {
            get { return _remainingPeriods; }
            set { _remainingPeriods = value; }
        }

        private string _subjectId;

        public string SubjectId {
            get { return _subjectId; }
            set { _subjectId = value; }
        }

        private string _teacherId;

        public string TeacherId {
            get { return _teacherId; }
            set { _teacherId = value; }
        }

        /// <summary>
        /// These auto-properties behave exactly like the hand-written ones above.
        /// </summary>
        public string SchoolId { get; set; }

        public string AcademicYearId { get; set; }
    }
}
