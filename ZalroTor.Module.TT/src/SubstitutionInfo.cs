/*
 * Describes one substitution: the teacher on leave, the teacher assigned in their place, the
 * division, period number and date, plus an id and a description. Each property is a plain
 * pass-through to its field with no validation.
 */
using System;

namespace ZalroTor.Module.TT
{
    class SubstitutionInfo
    {
        private string _assignTeacherId;

        public string AssignTeacherId
        {
            get { return _assignTeacherId; }
            set { _assignTeacherId = value; }
        }
        private string _description;

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        private string _divisionId;

        public string DivisionId
        {
            get { return _divisionId; }
            set { _divisionId = value; }
        }
        private string _leaveTeacherId;

        public string LeaveTeacherId
        {
            get { return _leaveTeacherId; }
            set { _leaveTeacherId = value; }
        }
        /// <summary>
        /// As an int, an unset period number reads as 0.
        /// </summary>
        private int _periodNo;

        public int PeriodNo
        {
            get { return _periodNo; }
            set { _periodNo = value; }
        }
        /// <summary>
        /// DateTime is a value type, so an unset date is DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _substitutionDate;

        public DateTime SubstitutionDate
        {
            get { return _substitutionDate; }
            set { _substitutionDate = value; }
        }
        private string _substitutionId;

        public string SubstitutionId
        {
            get { return _substitutionId; }
            set { _substitutionId = value; }
        }
    }
}
