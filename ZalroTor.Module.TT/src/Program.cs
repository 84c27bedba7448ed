/*
 * Starts the timetable application: it takes a customer code from the first command-line argument,
 * loads connection settings from an ini file, works out the main and timetable database names,
 * applies a DevExpress skin, copies master data from the main database into the timetable tables,
 * and then runs the MDI form. LoadMaster first adds the OId and other columns, then inserts only
 * source rows whose Oid is not yet present, so a later start adds only new rows. Later inserts
 * look up ids from rows inserted earlier, so the statements must run in this order.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.TT
{
    static class Program
    {

        /// <summary>
        /// Count of Elapsed events seen by OnTimedEvent; it starts at 0.
        /// </summary>
        private static int Time = 0;

        private static System.Timers.Timer aTimer;

     
        [STAThread]
        static void Main()
        {
            // GetCommandLineArgs puts the executable path at index 0, so Count() > 1 means at
            // least one real argument and the customer code is cmd[1].
            string[] cmd = Environment.GetCommandLineArgs();
            if (cmd.Count() > 1)
            {
                // The argument is converted to int and cast to the enum; the check compares the
                // name of the value returned by GetEnumValue with "Demo". A non-numeric argument
                // makes Convert.ToInt32 throw before this comparison.
                if (Customer.GetEnumValue((Customer.CustomerName)Convert.ToInt32(cmd[1])).ToString() == "Demo")
                {
                    XtraMessageBox.Show("Invalid Customer ID " + cmd[1] + ". \n\n Please contact system administrator for furthur assitance", "ZalroTor-School TimeTable", MessageBoxButtons.OK);
                    Application.Exit();
                    // Application.Exit runs before any message loop has started, so this return is
                    // what ends Main.
                    return;
                }
                else
                {
                    // Stored in Captions for the rest of the application; the line below turns it
                    // into the company name through the enum description.
                    Captions.CompanyCode = Convert.ToInt32(cmd[1]);

                }
            }
            else
            {
                // Without a customer code the tool does not run; it starts ZalroTor.Win.exe from
                // its own folder and exits.
                System.Diagnostics.Process.Start(System.IO.Path.Combine(Application.StartupPath, "ZalroTor.Win.exe"));
                Application.Exit();
                return;
            }

            Captions.CompanyName=Customer.GetEnumDescription((Customer.CustomerName)Convert.ToInt32(Captions.CompanyCode)); 

            IniFile iniFile = new IniFile();
            // When the file is missing, a message is shown and startup continues, so LoadIniFile
            // below reads from an IniFile that was never loaded.
            if (System.IO.File.Exists(Captions.iniFilePath))
                iniFile.Load(Captions.iniFilePath);
            else
            {
                XtraMessageBox.Show("Config Not Available ?. \n\n Please contact system administrator for furthur assitance", "ZalroTor-School TimeTable", MessageBoxButtons.OK);
            }
            DBConnection modConnection = new DBConnection();
            modConnection.LoadIniFile(iniFile);
            // Copies the settings into static Captions members so other code can reach them
            // without a DBConnection.
            Captions.Server = modConnection.Server;
            Captions.Pwd = modConnection.Password;
            Captions.UID = modConnection.Login;
            Captions.StrDBNameMain = modConnection.SqlDBName;
            // The timetable database name defaults to the main name plus "_TT" only when StrDBName
            // is the empty string; a null or preset value is kept. Example: main "School" gives
            // "School_TT".
            if (Captions.StrDBName=="")
                Captions.StrDBName = modConnection.SqlDBName+"_TT";

            // Visual styles and the text rendering default must be set before the first window is
            // created, which is why they come before LoadMaster and Run.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            DevExpress.UserSkins.BonusSkins.Register();
            DevExpress.Skins.SkinManager.EnableFormSkins();
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("The Asphalt World");


            // Runs before the main form, so the master data copy happens on every start before the
            // UI appears.
            LoadMaster();
           
            Application.Run(new MDITalviRioTimeTable());
        }

        /// <summary>
        /// The 120 passed to the constructor is overwritten by the Interval below, so ticks come
        /// every 1000 ms; AutoReset keeps them repeating until OnTimedEvent stops the timer.
        /// </summary>
        private static void SetTimer()
        {
            aTimer = new System.Timers.Timer(120);

            // Hook up the Elapsed event for the timer. 
            aTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimedEvent);
            // Set the Interval to 1 seconds (1000 milliseconds).
            aTimer.Interval = 1000;
            aTimer.AutoReset = true;
            // Enable the timer
            aTimer.Enabled = true;
        }

        /// <summary>
        /// Time is checked before it is incremented, so the branch runs on the second Elapsed
        /// event, about two seconds after SetTimer. It then stops and disposes the timer, closes
        /// the splash form and runs the main form.
        /// </summary>
        private static void OnTimedEvent(Object source, System.Timers.ElapsedEventArgs e)
        {
            if (Time == 1)
            {
                aTimer.Stop();
                aTimer.Dispose();
                DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                Application.Run(new MDITalviRioTimeTable());

            }
            Time = Time + 1;
        }


        private static void LoadMaster()
        {
            string sqlExec = "";
            // DBConnections, not the DBConnection class above, executes every statement in this
            // method.
            DBConnections conn = new DBConnections();

            // Any exception that reaches the empty catch skips the statements after the one that
            // threw, and startup goes on to the main form.
            try
            {
                // These add the Code, OId and IsActive columns that the inserts below fill and
                // that their "Oid not in" filters read.
                conn.ExecuteNonQuery("Alter TABLE tbl_school add Code nchar(10) null");
                conn.ExecuteNonQuery("Alter TABLE tbl_School_Path add OId uniqueidentifier null");
                conn.ExecuteNonQuery("Alter TABLE tbl_school add OId uniqueidentifier null");
                conn.ExecuteNonQuery("Alter TABLE tbl_room_category add OId uniqueidentifier null");
                conn.ExecuteNonQuery("Alter TABLE tbl_room add OId uniqueidentifier null");
                conn.ExecuteNonQuery("Alter TABLE tbl_division add OId uniqueidentifier null");
                conn.ExecuteNonQuery("Alter TABLE tbl_subject add OId uniqueidentifier null");
                conn.ExecuteNonQuery("Alter TABLE tbl_teacher add OId uniqueidentifier null");
                conn.ExecuteNonQuery("Alter TABLE tbl_user_login add OId uniqueidentifier null");
                conn.ExecuteNonQuery("Alter TABLE tbl_user_login add IsActive bit null");

                // The subqueries exclude NULL Oids because NOT IN against a set that contains NULL
                // matches no rows, which would stop every insert.
                sqlExec = "INSERT INTO tbl_School_Path(School_ID,School_Path,School_Name,Oid) select SID ,CID,FullName,a.Oid  from "
                        + Captions.StrDBNameMain + ".dbo.School a,"
                        + Captions.StrDBNameMain + ".dbo.Organization b where a.oid=b.Oid  and  a.oid not in (select Oid from tbl_School_Path where Oid is not null)";
               
                        conn.ExecuteNonQuery(sqlExec);

                // Only users flagged TimeTableUser = 1 are inserted, each with usertype 'Admin'
                // and the stored password from SecuritySystemUser.
                sqlExec = "INSERT INTO tbl_user_login(username,password,usertype,Oid,IsActive) SELECT  b.UserName, b.StoredPassword,'Admin',a.Oid,b.IsActive  FROM "
                          + Captions.StrDBNameMain + ".dbo.UserAccess a INNER JOIN  "
                          + Captions.StrDBNameMain + ".dbo.SecuritySystemUser b ON a.Oid = b.Oid  where a.TimeTableUser = 1 and a.oid not in (select Oid from tbl_user_login where Oid is not null)";

                conn.ExecuteNonQuery(sqlExec);

                // This update has no TimeTableUser filter; IsActive follows the main database and
                // is 0 for rows matched by Oid whose user is not flagged TimeTableUser.
                sqlExec = "Update tbl_user_login set  password = p.pwd, usertype =p.ad , IsActive = p.act from (select b.StoredPassword as pwd,'Admin' as ad ,case when a.TimeTableUser = 1 then b.IsActive else 0 end as act,a.Oid FROM "
                   + Captions.StrDBNameMain + ".dbo.UserAccess a INNER JOIN  "
                   + Captions.StrDBNameMain + ".dbo.SecuritySystemUser b ON a.Oid = b.Oid)p  where p.Oid = tbl_user_login.Oid "; 


                conn.ExecuteNonQuery(sqlExec);

                // tbl_school.Oid holds an academic year's Oid, so each year not yet copied gives
                // one pass of the loop below.
                sqlExec = "Select * from "+ Captions.StrDBNameMain + ".dbo.AcademicYearMaster where Oid not in (select Oid from tbl_school where Oid is not null)";

                SqlDataReader sqlrdryear = conn.ExecuteQuery(sqlExec);

                while (sqlrdryear.Read())
                {
                    // Doubling single quotes keeps the values intact inside the quoted SQL
                    // literals built below.
                    string AcademicYear = sqlrdryear["AcademicYear"].ToString().Replace("'", "''");
                    string yid = sqlrdryear["Oid"].ToString().Replace("'", "''");

                    SchoolSP schoolsp = new SchoolSP();
                    // Fetched again on every pass, so each year's insert uses the value computed
                    // after the previous insert.
                    string maxschool = schoolsp.MaxOfSchoolId();


                    // The joins over School, Organization, Party and Address have no year filter,
                    // so each year inserts a row for every matched school, named "FullName
                    // (year)", with 4 morning periods and the year's Oid.
                    sqlExec = "INSERT INTO tbl_school(school_id,Code,school_name,address,phoneno,headmaster_name,email_id,academic_year,morning_periods,website_address,description,Oid ) select "
                            + maxschool + " ,CID,FullName +  ' (" + AcademicYear + ")',Street + City + StateProvince as FullAddress,'-','-',Email,'"
                            + AcademicYear + "',4,Website,description,'" + yid + "' from "
                            + Captions.StrDBNameMain + ".dbo.School a,"
                            + Captions.StrDBNameMain + ".dbo.Organization b,"
                            + Captions.StrDBNameMain + ".dbo.Party c ,"
                            + Captions.StrDBNameMain + ".dbo.Address d where a.oid=b.Oid and b.Oid = c.Oid and c.Address1= d.oid";
                    
                    conn.ExecuteNonQuery(sqlExec);

                }
                sqlrdryear.Close();

                // Ids continue after the highest existing id, in Description order over the rows
                // this statement inserts.
                sqlExec = " Insert into tbl_room_category (room_category_id,room_category_name,editable,description,Oid) " 
                        + " select (select isnull(max(cast(room_category_id as int)),0) from tbl_room_category) + ROW_NUMBER()OVER(ORDER BY Description),Description,editable,Description,Oid from "
                        + Captions.StrDBNameMain + ".dbo.ERPMaster where MasterName = 67 and Oid not in (select Oid from tbl_room_category where Oid is not null)";

                // Example: with a highest id of 5 and three new categories, the rows get ids 6, 7
                // and 8.
                conn.ExecuteNonQuery(sqlExec);

                // room_category_id is looked up by the class's RoomCategory Oid, so categories
                // must be inserted first; a class with no matching category gets NULL.
                sqlExec = " INSERT INTO tbl_room(room_id,room_category_id,room_name,description,OID) "
                        + " select (select isnull(max(cast(room_id as int)),0) from tbl_room) + ROW_NUMBER()OVER(ORDER BY ClassName),(select room_category_id from tbl_room_category where Oid = a.RoomCategory) ,ClassName,ClassNameInWords ,Oid from "
                        + Captions.StrDBNameMain + ".dbo.ClassMaster a Where Oid not in (select Oid from tbl_room where Oid is not null)";

                conn.ExecuteNonQuery(sqlExec);

                // room_id and the name come from the room whose Oid is ClassID, so rooms must be
                // inserted first. Example: room "V" with section "A" is named "V-A".
                sqlExec = " INSERT INTO tbl_division (division_id, room_id, division_name, order_no, description ,Oid) "
                        + " select (select isnull(max(cast(division_id as int)),0) from tbl_division) + ROW_NUMBER()OVER(ORDER BY Oid),(select room_id from tbl_room where Oid = a.ClassID) ,(select room_name from tbl_room where Oid = a.ClassID)  + '-' + a.SectionName  ,a.OrderNo ,a.SectionName ,Oid from "
                        + Captions.StrDBNameMain + ".dbo.SectionMaster a Where Oid not in (select Oid from tbl_division where Oid is not null)";

                conn.ExecuteNonQuery(sqlExec);

                // Same id numbering as the tables above, continued from the highest subject_id and
                // ordered by Oid.
                sqlExec = " INSERT INTO tbl_subject(subject_id,subject_code,subject_name,priority,subject_colour,description,Oid) "
                        + " select (select isnull(max(cast(subject_id as int)),0) from tbl_subject) + ROW_NUMBER()OVER(ORDER BY Oid),SubjectCode,SubjectName,Priority,ColourCode,description,Oid from "
                        + Captions.StrDBNameMain + ".dbo.SubjectMaster a  Where Oid not in (select Oid from tbl_subject where Oid is not null)";

                conn.ExecuteNonQuery(sqlExec);

                // Gender text comes from ConstantInfo by Oid; a NULL MaxPeriods or StaffOrder
                // becomes 0 and a NULL Description becomes '-'.
                sqlExec = " INSERT INTO tbl_teacher(teacher_id,teacher_code,teacher_name,max_periods,order_no,gender,address,phoneno,email_id,teacher_colour,description,Oid) "
                         + " select (select isnull(max(cast(teacher_id as int)),0) from tbl_teacher) + ROW_NUMBER()OVER(ORDER BY a.Oid) ,a.StaffCode,b.FirstName + ' '+  b.MiddleName + ' '+ b.LastName,isnull(a.MaxPeriods,0),"
                         + " isnull(a.StaffOrder,0),(select Description from "
                         + Captions.StrDBNameMain + ".dbo.ConstantInfo where Oid = b.Gender)  ,'-',b.PhoneNo,b.EmailId,a.ColourCode,isnull(a.Description,'-') ,a.Oid from "
                         + Captions.StrDBNameMain + ".dbo.StaffMaster a,"
                         + Captions.StrDBNameMain + ".dbo.StaffApplication b  where a.ApplicationNo = b.Oid and a.Oid not in (select Oid from tbl_teacher where Oid is not null) ";

                conn.ExecuteNonQuery(sqlExec);

                // DATENAME(weekday, n) treats n as a date n days after the base date, a Monday, so
                // day_id 1 is Monday and day_id 7 is Sunday. day_code is the first three letters,
                // and the names follow the session language.
                for (int day_id = 0; day_id < 7; day_id++)
                {
                    // Only missing day ids are inserted, so existing rows keep their names.
                    if (!conn.ExecuteQuery("select * from tbl_days where day_id = " + (day_id + 1)).HasRows)
                    {
                        sqlExec = "insert into tbl_days ([day_id],[day_name],[day_code]) select " + (day_id + 1) + " ,DATENAME(weekday," + day_id
                                + "),substring(DATENAME(weekday," + day_id + "),1,3)";

                        conn.ExecuteNonQuery(sqlExec);
                    }
                }

            }
            catch (System.Exception)
            { }


        }
    }
}
