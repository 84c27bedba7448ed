/*
 * Stores one school's record, including its name, id, contact details, head, academic year,
 * description and a count of morning periods, as read/write properties. Each property is backed by
 * its own private field, with no logic in between. The class is internal, so only code in the same
 * assembly can create or read these records. No values are filled in here, so callers must set
 * each one they need after construction.
 */
namespace ZalroTor.Module.TT
{
    /// <summary>
    /// Plain holder with no validation; string details stay null until assigned.
    /// </summary>
    internal class SchoolInfo
    {
        /// <summary>
        /// This field has no access modifier, which for a class member means private, so it is
        /// hidden like the other backing fields.
        /// </summary>
        string _academicYear;

        private string _address;

        private string _description;

        private string _emailId;

        private string _headmasterName;

        private int _morningPeriods;

        private string _schoolId;

        private string _phoneNo;

        private string _schoolName;

        private string _websiteAddress;

        /// <summary>
        /// The getter and setter pass the value straight through, so a null or empty string that is
        /// assigned comes back exactly as given, and the same holds for every property below.
        /// </summary>
        public string AcademicYear
        {
            get
            {
                return this._academicYear;
            }
            set
            {
                this._academicYear = value;
            }
        }

        public string Address
        {
            get
            {
                return this._address;
            }
            set
            {
                this._address = value;
            }
        }

        public string Description
        {
            get
            {
                return this._description;
            }
            set
            {
                this._description = value;
            }
        }

        public string EmailId
        {
            get
            {
                return this._emailId;
            }
            set
            {
                this._emailId = value;
            }
        }

        public string HeadmasterName
        {
            get
            {
                return this._headmasterName;
            }
            set
            {
                this._headmasterName = value;
            }
        }

        /// <summary>
        /// No range check is applied; a new instance reports 0, and negative values are stored
        /// unchanged.
        /// </summary>
        public int MorningPeriods
        {
            get
            {
                return this._morningPeriods;
            }
            set
            {
                this._morningPeriods = value;
            }
        }

        public string PhoneNo
        {
            get
            {
                return this._phoneNo;
            }
            set
            {
                this._phoneNo = value;
            }
        }

        /// <summary>
        /// This property reads and writes its field without the this. qualifier used elsewhere, and
        /// it behaves the same way.
        /// </summary>
        public string SchoolId
        {
            get
            {
                return _schoolId;
            }
            set
            {
                _schoolId = value;
            }
        }

        public string SchoolName
        {
            get
            {
                return this._schoolName;
            }
            set
            {
                this._schoolName = value;
            }
        }

        /// <summary>
        /// This value is kept separately from Address, so setting one leaves the other unchanged.
        /// </summary>
        public string WebsiteAddress
        {
            get
            {
                return this._websiteAddress;
            }
            set
            {
                this._websiteAddress = value;
            }
        }
    }
}
