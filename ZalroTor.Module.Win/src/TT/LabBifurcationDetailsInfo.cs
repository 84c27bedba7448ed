/*
 * Holds one bifurcation detail entry as a mutable data object. It has six string properties, and
 * each passes straight through to its own private field with no validation or conversion. Values
 * such as BifurcationMasterId and TeacherId are stored as plain strings, and nothing here checks
 * them against any other record.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Editors;
using DevExpress.Xpo;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.TT
{
    internal class LabBifurcationDetailsInfo
    {
        private string _bifurcationDetailsId;
        private string _bifurcationMasterId;
        private string _description;
        private string _labDivisionId;
        private string _subjectId;
        private string _teacherId;

        public string BifurcationDetailsId
        {
            get { return _bifurcationDetailsId; }
            set { _bifurcationDetailsId = value; }
        }

        public string BifurcationMasterId
        {
            get { return _bifurcationMasterId; }
            set { _bifurcationMasterId = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public string LabDivisionId
        {
            get { return _labDivisionId; }
            set { _labDivisionId = value; }
        }

        public string SubjectId
        {
            get { return _subjectId; }
            set { _subjectId = value; }
        }

        public string TeacherId
        {
            get { return _teacherId; }
            set { _teacherId = value; }
        }

        /// <summary>
        /// All six properties stay null after this constructor until a caller sets them.
        /// </summary>
        public LabBifurcationDetailsInfo()
        {
        }
    }
}
