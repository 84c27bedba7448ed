/*
 * Holds one allotment record as a mutable set of string identifiers, period counts, a description
 * and a flag, each exposed through a plain get/set property over its own private field. No
 * property validates, derives or links values, so callers keep the record consistent.
 */
namespace ZalroTor.Module.TT {
    /// <summary>
    /// With no access modifier this class is internal to its assembly; a new instance starts with
    /// every string null, every count zero and Charge false.
    /// </summary>
    class AllotmentInfo {
        # region fields
        string _allotmentId;
        string _bifurcationDetailsId;
        bool _charge;
        string _combinedDetailsId;
        int _continousPeriods;
        string _description;
        string _divisionId;
        string _labDivisionId;
        int _noOfPeriods;
        int _remainingPeriods;
        string _subjectId;
        string _teacherId;
        # endregion
        # region properties
        public string AllotmentId {
            get { return this._allotmentId; }
            set { this._allotmentId = value; }
        }

        public string BifurcationDetailsId {
            get { return this._bifurcationDetailsId; }
            set { this._bifurcationDetailsId = value; }
        }

        public bool Charge {
            get { return this._charge; }
            set { this._charge = value; }
        }

        public string CombinedDetailsId {
            get { return this._combinedDetailsId; }
            set { this._combinedDetailsId = value; }
        }

        /// <summary>
        /// ContinousPeriods is not checked against NoOfPeriods, so 3 with NoOfPeriods 2 is kept as
        /// given.
        /// </summary>
        public int ContinousPeriods {
            get { return this._continousPeriods; }
            set { this._continousPeriods = value; }
        }

        public string Description {
            get { return this._description; }
            set { this._description = value; }
        }

        public string DivisionId {
            get { return this._divisionId; }
            set { this._divisionId = value; }
        }

        public string LabDivisionId {
            get { return this._labDivisionId; }
            set { this._labDivisionId = value; }
        }

        public int NoOfPeriods {
            get { return this._noOfPeriods; }
            set { this._noOfPeriods = value; }
        }

        /// <summary>
        /// RemainingPeriods is stored apart from NoOfPeriods; setting either never changes the
        /// other, and negative values are accepted.
        /// </summary>
        public int RemainingPeriods {
            get { return this._remainingPeriods; }
            set { this._remainingPeriods = value; }
        }

        public string SubjectId {
            get { return this._subjectId; }
            set { this._subjectId = value; }
        }

        /// <summary>
        /// Every id is stored as given, with no lookup, so an empty or unknown id is kept.
        /// </summary>
        public string TeacherId {
            get { return this._teacherId; }
            set { this._teacherId = value; }
        }
        
        #endregion
    }
}
