/*
 * Holds one school's id, name and path as plain strings. The properties only store and return
 * their fields, so each value is null until set and is never checked.
 */
namespace ZalroTor.Module.TT
{
    class SchoolPathInfo
    {
        private string _schoolId;
        private string _schoolName;
        private string _schoolPath;

        public string SchoolId
        {
            set { _schoolId = value; }
            get { return _schoolId; }
        }

        public string SchoolName
        {
            set { _schoolName = value; }
            get { return _schoolName; }
        }

        public string SchoolPath
        {
            set { _schoolPath = value; }
            get { return _schoolPath; }
        }
    }
}
