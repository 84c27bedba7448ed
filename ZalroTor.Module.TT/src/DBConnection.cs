/*
 * Builds SQL Server connection strings from server, database, authentication and credential
 * settings read from an ini file, and keeps one shared SqlConnection opened from them. LoadIniFile
 * sets the values through properties that write into a private SqlDBHandle. GetSqlConnectionString
 * turns those values back into a string. GetConnection closes the shared connection if it is open
 * and opens a new one from that string. Because the connection field is static, every DBConnection
 * instance shares it, so GetConnection on any instance replaces it for all.
 */
using System.Data;
using System.Data.SqlClient;


namespace ZalroTor.Module.TT
{
    /// <summary>
    /// Connection settings kept as public fields; the ConnectionString getter reads Server, DBName,
    /// SqlAuthenticationType, Login and Password only.
    /// </summary>
    public struct SqlDBHandle
    {
         public string Server;
        public string DBName;
        public string DBNameHR;
        public string DBNameTT;
        public SqlAuthenticationType SqlAuthenticationType;
        public string Login;
        public string Password;

        public string ConnectionString
        {
            get {
                // With no database name, "User Instance=False" takes the place of the initial
                // catalog part, so no catalog is named in the string.
                string inisialCatalogOrUserInstance = string.IsNullOrEmpty(this.DBName) ? "User Instance=False" : string.Format("initial catalog={0}", this.DBName);
                
                // Win selects integrated security and ignores Login and Password; any other value
                // embeds them. Example: Server "srv", DBName "School", Win gives "data
                // source=srv;Pooling=false;integrated security=SSPI;initial catalog=School".
                if (this.SqlAuthenticationType == ZalroTor.Module.TT.SqlAuthenticationType.Win)
                    return string.Format("data source={0};Pooling=false;integrated security=SSPI;{1}", this.Server, inisialCatalogOrUserInstance);
                else
                    return string.Format("data source={0};Pooling=false;user id={1};password={2};{3};Persist Security Info=true", new object[] { this.Server, this.Login, this.Password, inisialCatalogOrUserInstance });
            }
        }
    }
    
    
    public class DBConnection
    {
        const string SqlDBNameKey = "[]SqlDbName";
        const string ServerKey = "[]Server";
        const string SqlAuthenticationTypeKey = "[]SqlAuthenticationType";
        const string LoginKey = "[]Login";
        const string PasswordKey = "[]Password";
        /// <summary>
        /// The properties below read and assign fields of this struct field directly, so each
        /// setter changes the stored settings and not a copy.
        /// </summary>
        SqlDBHandle SqlDBHandle;

        /// <summary>
        /// Static, so one connection is shared by all instances; it starts unopened with no
        /// connection string until GetConnection replaces it.
        /// </summary>
        protected static System.Data.SqlClient.SqlConnection sqlcon = new System.Data.SqlClient.SqlConnection();

        public DBConnection()
        {
        }

      
        /// <summary>
        /// Closes and disposes only an open connection; a closed one is left as it is, and the
        /// field keeps referring to the disposed object until GetConnection assigns a new one.
        /// </summary>
        public void CloseSchool()
        {
            if(sqlcon.State == System.Data.ConnectionState.Open)
            {
                sqlcon.Close();
                sqlcon.Dispose();
            }
        }
        public string SqlDBName
        {
            get { return this.SqlDBHandle.DBName; }
            set { this.SqlDBHandle.DBName = value; }
        }
        public string Server
        {
            get { return this.SqlDBHandle.Server; }
            set { this.SqlDBHandle.Server = value; }
        }

        public SqlAuthenticationType SqlAuthenticationType
        {
            get { return this.SqlDBHandle.SqlAuthenticationType; }
            set { this.SqlDBHandle.SqlAuthenticationType = value; }
        }
        public string Login
        {
            get { return this.SqlDBHandle.Login; }
            set { this.SqlDBHandle.Login = value; }
        }
        public string Password
        {
            get { return this.SqlDBHandle.Password; }
            set { this.SqlDBHandle.Password = value; }
        }
     
        /// <summary>
        /// Each key's value goes through the matching property into SqlDBHandle, so
        /// GetSqlConnectionString() sees them afterwards.
        /// </summary>
        public void LoadIniFile(IniFile iniFile)
        {
            this.SqlDBName = iniFile.Get<string>(SqlDBNameKey);

            this.Server = iniFile.Get<string>(ServerKey);
            this.SqlAuthenticationType = iniFile.Get<SqlAuthenticationType>(SqlAuthenticationTypeKey);
            this.Login = iniFile.Get<string>(LoginKey);
            this.Password = iniFile.Get<string>(PasswordKey);
        }

        /// <summary>
        /// Same shape as SqlDBHandle.ConnectionString, but the database name comes from the
        /// argument and Pooling=false is left out, so SqlClient's default pooling applies to
        /// connections made from this string.
        /// </summary>
        public string GetSqlConnectionString(string DBName)
        {
            string inisialCatalogOrUserInstance = string.IsNullOrEmpty(DBName) ? "User Instance=False" : string.Format("initial catalog={0}", DBName);
            
            if (this.SqlAuthenticationType == SqlAuthenticationType.Win)
                return string.Format("data source={0};integrated security=SSPI;{1}", this.Server, inisialCatalogOrUserInstance);
            else
                return string.Format("data source={0};user id={1};password={2};{3};Persist Security Info=true", this.Server, this.Login, this.Password, inisialCatalogOrUserInstance);
        }
        /// <summary>
        /// Uses the database name held in SqlDBHandle, as set by SqlDBName or LoadIniFile.
        /// </summary>
        public string GetSqlConnectionString()
        {
            return this.SqlDBHandle.ConnectionString;
        }
        /// <summary>
        /// If Open throws, sqlcon already refers to the new, unopened connection, since the
        /// assignment happens before Open.
        /// </summary>
        public void GetConnection()
        {
            if (sqlcon.State == ConnectionState.Open)
            {
                sqlcon.Close();
            }
            string strSqlConnection = GetSqlConnectionString();
            sqlcon = new SqlConnection(strSqlConnection);
            sqlcon.Open();

        }

   


    }


   
}
