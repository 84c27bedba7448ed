/*
 * Holds a default privilege id, a form name and a tab name as plain read-write string properties
 * over private fields.
 */
using System.Windows.Forms;

namespace ZalroTor.Module.TT
{
    internal class DefaultPrivilegeSettingsInfo
    {
        private string _defaultPrivilegeId;
        private string _formName;
        private string _tabName;
        /// <summary>
        /// Each property stays null until set and accepts any string without checks.
        /// </summary>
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
