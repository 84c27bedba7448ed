/*
 * Holds one substitution record as mutable properties, each a plain get/set over its own backing
 * field with no checks, so null, empty or out-of-range values are stored as given.
 */
using System;

namespace ZalroTor.Module.TT
{
    /// <summary>
    /// With no access modifier the class is internal, so only code in the same assembly can use it.
    /// </summary>
    class SubstitutionInfo
    {
        /// <summary>
        /// String fields start as null until a caller sets them.
        /// </summary>
        string _assignTeacherId;
        public string AssignTeacherId
        {
            get
            {
                return _assignTeacherId;
            }
            set
            {
                _assignTeacherId = value;
            }
        }

        string _description;
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
            }
        }

        string _divisionId;
        public string DivisionId
        {
            get
            {
                return _divisionId;
            }
            set
            {
                _divisionId = value;
            }
        }

        string _leaveTeacherId;
        public string LeaveTeacherId
        {
            get
            {
                return _leaveTeacherId;
            }
            set
            {
                _leaveTeacherId = value;
            }
        }
        /// <summary>
        /// An unset period reads as 0; negative numbers are accepted too.
        /// </summary>
        int _periodNo;
        public int PeriodNo
        {
            get
            {
                return _periodNo;
            }
            set
            {
                _periodNo = value;
            }
        }

        /// <summary>
        /// DateTime is a value type, so an unset date reads as DateTime.MinValue rather than null.
        /// </summary>
        DateTime _substitutionDate;
        public DateTime SubstitutionDate
        {
            get
            {
                return _substitutionDate;
            }
            set
            {
                _substitutionDate = value;
            }
        }

        /// <summary>
        /// Nothing here generates or checks this id.
        /// </summary>
        string _substitutionId;
        public string SubstitutionId
        {
            get
            {
                return _substitutionId;
            }
            set
            {
                _substitutionId = value;
            }
        }

    }
}
