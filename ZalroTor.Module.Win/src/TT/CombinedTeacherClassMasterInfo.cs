/*
 * Carries a combined master's string id, integer period count (0 until set), and school and
 * academic-year ids as plain settable properties.
 */
namespace ZalroTor.Module.TT
{
   class CombinedTeacherClassMasterInfo
    {
       private string _combinedMasterId;

       private int _noOfPeriods;

        public string CombinedMasterId
        {
            get { return _combinedMasterId; }
            set { _combinedMasterId = value; }
        }
        public int NoOfPeriods
        {
            get { return _noOfPeriods; }
            set { _noOfPeriods = value; }
        }	

    public string SchoolId { get; set; }

    public string AcademicYearId { get; set; }
    }
}
