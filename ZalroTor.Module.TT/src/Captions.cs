/*
 * Keeps process-wide settings in static fields that every caller shares, and applies a SQL script
 * from disk through DBConnections. Update reads the whole script, splits it into batches at lines
 * holding only GO, and runs them in file order. If the file is missing, it does nothing.
 */
using System;

using System.Windows.Forms;
using System.Data.SqlClient;

using System.Drawing.Printing;
using System.IO;
using Microsoft.SqlServer.Management.Common;

namespace ZalroTor.Module.TT
{
    class Captions
    {

        /// <summary>
        /// Also used as the caption of the error box that Update shows.
        /// </summary>
        public static string Product_Version = "TT Version 3.2 ";
        public static string iniFilePath = "ZalroTor.ini";
        public static string Server = "";
        public static string StrDBNameMain = "";
        public static string StrDBName = "";
        public static string StrDBpath = "";
        public static string StrDBfullpath = ""; 
        public static string DB_Version = "";
        public static string UID = "";
        public static string Pwd = "";
        public static string CompanyName = "";
        public static string CompanyShortName = "";
        public static string Product_Msg = "";

        public static int CompanyCode = 0;
        public static int CompanyDBCode = 0;
        public static int CompanyDBID = 0;
        public static void Update()
        {
            // This is a relative name, so it is resolved against the process's current working
            // directory.
            string file = "ZalroTorHR.Sql";
            DBConnections con = new DBConnections();
            if (System.IO.File.Exists(file))
            {
                try
                {
                    string script = System.IO.File.ReadAllText(file);
                    // Matches GO alone on its own line, with LF or CRLF endings: "A\r\nGO\r\nB"
                    // splits into "A" and "B". A GO with spaces around it stays inside its batch.
                    System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("\\r{0,1}\\nGO\\r{0,1}\\n");
                    string[] cmds = regex.Split(script);
                    // Batches run in order; ExecuteNonQuery drops a failing batch's own error, so
                    // a SqlException here comes from opening the connection and is shown to the user.
                    for (int i = 0; i < cmds.Length; i++)
                        con.ExecuteNonQuery(cmds[i]);
                }
                catch (SqlException ex)
                {
                    // Only SqlException is caught here; a file-read error from ReadAllText reaches
                    // the caller.
                    MessageBox.Show(ex.Message, Product_Version, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            
        }
    }
}
