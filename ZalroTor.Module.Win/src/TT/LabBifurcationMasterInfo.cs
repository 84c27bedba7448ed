/*
 * Holds one lab bifurcation master row as plain get/set properties: string ids plus two int period
 * counts that default to 0. LabBifurcationMasterSP fills it in View and reads it in Add and Edit,
 * but never reads SchoolId or AcademicYearId.
 */
namespace ZalroTor.Module.TT
{
    class LabBifurcationMasterInfo
    {
        private string _bifurcationMasterId;
        private int _continuousPeriods;
        private string _divisionId;
        private int _noOfPeriods;
        private string _schoolId;
        private string _academicYearId;

        public string BifurcationMasterId { get => _bifurcationMasterId; set => _bifurcationMasterId = value; }
        public int ContinuousPeriods { get => _continuousPeriods; set => _continuousPeriods = value; }
        public string DivisionId { get => _divisionId; set => _divisionId = value; }
        public int NoOfPeriods { get => _noOfPeriods; set => _noOfPeriods = value; }
        public string SchoolId { get => _schoolId; set => _schoolId = value; }
        public string AcademicYearId { get => _academicYearId; set => _academicYearId = value; }
    }
}
