/*
 * Carries a login's password, username and user type. Username and type are stored in static
 * fields, so setting them through any instance changes what every instance returns; the password
 * belongs to each instance alone.
 */
namespace ZalroTor.Module.TT
{
    class UserLoginInfo
    {
        private string _password;
        public static string _username;
        public static string _usertype;

        public string Password
        {
            set { _password = value; }
            get { return _password; }
        }

        public string Username
        {
            set { _username = value; }
            get { return _username; }
        }

        public string Usertype
        {
            set { _usertype = value; }
            get { return _usertype; }
        }
    }
}
