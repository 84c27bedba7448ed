/*
 * Stores one user privilege as four string properties: a user name, a privilege id, a form name
 * and a tab name; the properties only store values and check nothing.
 */
namespace ZalroTor.Module.TT
{
    class UserPrivilegeInfo
    {
        string _formName;

        public string FormName
        {
            get { return _formName; }
            set { _formName = value; }
        }
        string _privilegeId;

        public string PrivilegeId
        {
            get { return _privilegeId; }
            set { _privilegeId = value; }
        }
        string _tabName;

        public string TabName
        {
            get { return _tabName; }
            set { _tabName = value; }
        }
        string _userName;

        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }
    }
}
