/*
 * Holds one lab bifurcation detail record as six string properties: its own id, a master id, a
 * teacher, a subject, a lab division and a description. Each property is a plain get/set over a
 * private backing field, so null or empty values pass through unchanged.
 */
namespace ZalroTor.Module.TT
{
    /// <summary>
    /// Declared with no access modifier, so the class is internal and usable only inside this
    /// assembly.
    /// </summary>
    class LabBifurcationDetailsInfo
    {
        
        private string _bifurcationDetailsId;
        public string BifurcationDetailsId
        {
            get { return _bifurcationDetailsId; }
            set { _bifurcationDetailsId = value; }
        }

        private string _bifurcationMasterId;
        public string BifurcationMasterId
        {
            get { return _bifurcationMasterId; }
            set { _bifurcationMasterId = value; }
        }

        private string _teacherId;
        public string TeacherId
        {
            get { return _teacherId; }
            set { _teacherId = value; }
        }

        private string _subjectId;
        public string SubjectId
        {
            get { return _subjectId; }
            set { _subjectId = value; }
        }

        private string _description;
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        private string _labDivisionId;
        public string LabDivisionId
        {
            get { return _labDivisionId; }
            set { _labDivisionId = value; }
        }


    }
}
