/*
 * Holds a default privilege entry as three strings: its id, a form name and a tab name. Each is
 * exposed through a plain getter and setter with no checks.
 */
namespace ZalroTor.Module.TT
{
    class DefaultPrivilegeSettingsInfo
    {
        private string _defaultPrivilegeId;
        private string _formName;
        private string _tabName; 	

	
        public string DefaultPrivilegeId
        {
            get { return _defaultPrivilegeId; }
            set { _defaultPrivilegeId = value; }
        }
        public string FormName
        {
            get { return _formName; }
            set { _formName = value; }
        }
        public string TabName
        {
            get { return _tabName; }
            set { _tabName = value; }
        }
    }
}
