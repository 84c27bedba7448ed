/*
 * Holds four settable values for one record: a string master id, a string division id and two
 * integer period counts, with no logic or validation, so unset values stay at null for the strings
 * and zero for the integers.
 */
namespace ZalroTor.Module.TT
{
    class LabBifurcationMasterInfo
    {
        private string _bifurcationMasterId;
        private int _continuousPeriods;
        private string _divisionId;
        private int _noOfPeriods;
        public string BifurcationMasterId
        {
            get { return _bifurcationMasterId; }
            set { _bifurcationMasterId = value; }
        }
        public int ContinuousPeriods
        {
            get { return _continuousPeriods; }
            set { _continuousPeriods = value; }
        }
        public string DivisionId
        {
            get { return _divisionId; }
            set { _divisionId = value; }
        }
        public int NoOfPeriods
        {
            get { return _noOfPeriods; }
            set { _noOfPeriods = value; }
        }
    }
}
