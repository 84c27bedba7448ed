/*
 * Holds a combined master identifier and a period count as plain get/set properties over backing
 * fields, with no validation or defaults beyond the type defaults.
 */
namespace ZalroTor.Module.TT
{
    class CombinedTeacherClassMasterInfo
    {
        private string _combinedMasterId;
        public string CombinedMasterId
        {
            get { return _combinedMasterId; }
            set { _combinedMasterId = value; }
        }

        private int _noOfPeriods;
        public int NoOfPeriods
        {
            get { return _noOfPeriods; }
            set { _noOfPeriods = value; }
        }
    }
}
