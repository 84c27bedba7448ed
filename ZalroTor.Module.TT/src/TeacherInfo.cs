namespace ZalroTor.Module.TT
{
    /// <summary>
    /// Plain data holder for a teacher; MaxPeriods and OrderNo are integers and the other fields are
    /// strings.
    /// </summary>
    class TeacherInfo
    {
        private string _address;

        public string Address
        {
            get { return _address; }
            set { _address = value; }
        }
        private string _description;

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        private string _emailId;

        public string EmailId
        {
            get { return _emailId; }
            set { _emailId = value; }
        }
        private string _gender;

        public string Gender
        {
            get { return _gender; }
            set { _gender = value; }
        }
        private int _maxPeriods;

        public int MaxPeriods
        {
            get { return _maxPeriods; }
            set { _maxPeriods = value; }
        }
        private int _orderNo;

        public int OrderNo
        {
            get { return _orderNo; }
            set { _orderNo = value; }
        }
        private string _phoneno;

        public string Phoneno
        {
            get { return _phoneno; }
            set { _phoneno = value; }
        }
        private string _teacherCode;

        public string TeacherCode
        {
            get { return _teacherCode; }
            set { _teacherCode = value; }
        }
        private string _teacherColour;

        public string TeacherColour
        {
            get { return _teacherColour; }
            set { _teacherColour = value; }
        }
        private string _teacherId;

        public string TeacherId
        {
            get { return _teacherId; }
            set { _teacherId = value; }
        }
        private string _teacherName;

        public string TeacherName
        {
            get { return _teacherName; }
            set { _teacherName = value; }
        }
    }
}
