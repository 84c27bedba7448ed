/*
 * Gathers one school's details into the object that SchoolSPForPDB sends to and fills from its
 * stored procedures. These are name, address, contacts, academic year, morning period count and
 * description. Each property is a plain pass-through, except that the school id lives in a static
 * field.
 */
namespace ZalroTor.Module.TT
{
    class SchoolInfo
    {
        /// <summary>
        /// Because this field is static and public, one value is shared by every SchoolInfo
        /// instance and by any code that touches the field directly.
        /// </summary>
        static public string _schoolId;
        private string _academicYear;
        private string _address;
        private string _description;
        private string _emailId;
        private string _headmasterName;
        private int _morningPeriods;
        private string _phoneNo;
        private string _schoolName;
        private string _websiteAddress;

        public string AcademicYear
        {
            get { return _academicYear; }
            set { _academicYear = value; }
        }

        public string Address
        {
            get { return _address; }
            set { _address = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public string EmailId
        {
            get { return _emailId; }
            set { _emailId = value; }
        }

        public string HeadmasterName
        {
            get { return _headmasterName; }
            set { _headmasterName = value; }
        }


        /// <summary>
        /// An int, so an object whose count was never set reports 0 rather than null.
        /// </summary>
        public int MorningPeriods
        {
            get { return _morningPeriods; }
            set { _morningPeriods = value; }
        }

        public string PhoneNo
        {
            get { return _phoneNo; }
            set { _phoneNo = value; }
        }

        /// <summary>
        /// Unlike the other properties, this one reads and writes the static field. Two objects
        /// built for different schools will both report whichever id was assigned last.
        /// </summary>
        public string SchoolId
        {
            get { return _schoolId; }
            set { _schoolId = value; }
        }

        public string SchoolName
        {
            get { return _schoolName; }
            set { _schoolName = value; }
        }

        public string WebsiteAddress
        {
            get { return _websiteAddress; }
            set { _websiteAddress = value; }
        }
    }
}
