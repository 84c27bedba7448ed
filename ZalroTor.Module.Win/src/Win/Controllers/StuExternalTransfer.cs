/*
 * Copies one student record from another branch's SQL Server database into the current school as a
 * new application and admission. A button on StudentMaster detail views appears only when the
 * current school's Settings row has ExternalDataImport set. When the button runs, a dialog
 * collects the source branch, source admission number, target class and new admission number. The
 * source row is then read with a direct SQL query. The handler then finds or creates the matching
 * lookup entries and address, creates an imported StudentApplication, and finally a StudentMaster
 * for the current academic year. Any exception ends up as a message, and the wait form and
 * connection are closed in the finally block.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Win.Core;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using DevExpress.Utils;
using DevExpress.XtraSplashScreen;
using DevExpress.Data.Filtering;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.Utils;

namespace ZalroTor.Module.Win.Controllers
{
    /// <summary>
    /// Works only on detail views. It owns a single action whose visibility is recomputed by
    /// UpdateView whenever the view or its selection changes.
    /// </summary>
    public class StuExternalTransfer : ViewController
    {
        /// <summary>
        /// The single action this controller adds. UpdateView switches it on and off through its
        /// "ObjectType" Active item, and SA_Admission_Execute does the import.
        /// </summary>
        private SimpleAction SA_Admission;
        private IContainer components = null;
   
        /// <summary>
        /// InitializeComponent must run before RegisterActions so that the container passed in
        /// already exists.
        /// </summary>
        public StuExternalTransfer()
        {
            InitializeComponent();
            RegisterActions(components);
            TargetViewType = ViewType.DetailView;

            // Creating the action with this controller as owner adds it to the controller's
            // Actions. It is shown in the View category as an image-only button.
            SA_Admission = new SimpleAction(this, "External Transfer", DevExpress.Persistent.Base.PredefinedCategory.View);
            SA_Admission.Caption = "External Transfer";
            SA_Admission.ImageName = "BO_Category";
            SA_Admission.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.Image;
            SA_Admission.Execute += new SimpleActionExecuteEventHandler(SA_Admission_Execute);
        }
        /// <summary>
        /// Recomputes whether the action is available, exactly as the other event handlers do.
        /// </summary>
        private void SA_Admission_Activated(object sender, System.EventArgs e)
        {
            UpdateView();
        }
        /// <summary>
        /// Changes to objects of other types are ignored. Only a StudentMaster change can affect
        /// the result of UpdateView.
        /// </summary>
        private void ObjectSpace_ObjectChanged(object sender, ObjectChangedEventArgs e)
        {
            if (e.Object is StudentMaster)
            {
                UpdateView();
            }
        }
        private void ListView_CurrentObjectChanged(object sender, EventArgs e)
        {
            UpdateView();
        }
        /// <summary>
        /// Subscribes to selection changes before the first evaluation, so the action state is
        /// correct both right after activation and on every later selection change.
        /// </summary>
        protected override void OnActivated()
        {
            base.OnActivated();
            View.SelectionChanged += new EventHandler(View_SelectionChanged);
            UpdateView();
        }

        private void View_SelectionChanged(object sender, EventArgs e)
        {
            UpdateView();
        }

        /// <summary>
        /// XAF keeps an action active only while every item in its Active list is true. Forcing
        /// "ObjectType" to false first means the action stays hidden unless every check below
        /// passes.
        /// </summary>
        private void UpdateView()
        {           
            SA_Admission.Active.SetItemValue("ObjectType", false);
            if (View.ObjectTypeInfo.Type == typeof(StudentMaster))
            {
                // CurrentUserSchoolId() is a criteria function that resolves the logged-in user's
                // school. The Settings lookup below is keyed on this school.
                School currschool = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));

                // If no Settings row exists for the school, or ExternalDataImport is false, the
                // action stays hidden. For a StudentMaster view with the flag set, the item
                // becomes true.
                Settings querySetting = ObjectSpace.FindObject<Settings>(CriteriaOperator.Parse("SchoolId = ?", currschool));
                if (querySetting != null)
                    if (querySetting.ExternalDataImport)
                        SA_Admission.Active.SetItemValue("ObjectType", View.ObjectTypeInfo.Type == typeof(StudentMaster));

            }
           
        }
        

        /// <summary>
        /// The whole flow runs inside one try block. A failure at any step (missing year, bad date,
        /// unknown title, connection error) is reported as a message. Lookup entries and the
        /// address are committed before the application is built, so they remain saved even when a
        /// later step returns or throws.
        /// </summary>
        private void SA_Admission_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            // Created unopened so that the finally block can always test its State, even if an
            // exception happens before a real connection is made.
            SqlConnection conn = new SqlConnection();
            try
            {
                // The current academic year. It stamps the new number's suffix and is stored as
                // the application's year and as both year fields of the new StudentMaster. If it
                // is missing, the next line throws and the catch shows the message.
                AcademicYearMaster query = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));

                StudExternalTransfer_frm frm = new StudExternalTransfer_frm();
                                                              
                // Builds the year suffix from the last two digits of each year. For example,
                // StartYear 2023 and EndYear 2024 give "/23-24". A year with fewer than four
                // digits makes Substring throw.
                frm.EYear.Text = "/" + query.StartYear.ToString().Substring(2, 2) + "-" + query.EndYear.ToString().Substring(2, 2);

                // Nothing at all happens unless the dialog is closed with OK.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    Session uow = ((XPObjectSpace)(ObjectSpace)).Session;
                    String currNewNo = "";

                    // The wait form stays visible during the remote query and all the local
                    // lookups. It is closed only in the finally block, which also covers the early
                    // returns.
                    SplashScreenManager.ShowForm(typeof(WaitForm1));

                    School currschool = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid=CurrentUserSchoolId()"));

                    // Captions.GlobalUserName is matched against UserAccess. A null result is
                    // stored as-is in UserInput on the new master.
                    UserAccess curUserAcc = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", Captions.GlobalUserName));
                    DataLocation currDataLoc = ObjectSpace.FindObject<DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()"));
                    StudentMaster curStudent = (StudentMaster)View.CurrentObject;

                    DataView Dv;

                    // The connection created at the start was never opened, so this branch always
                    // runs. It replaces conn with one pointing at the branch chosen in the dialog.
                    if (conn.State == ConnectionState.Closed)
                    {
                        // MultipleActiveResultSets lets more than one result set be open on this
                        // single connection at the same time.
                        string connectionString = string.Format("Data source = {0}; Initial Catalog = {1}; Persist Security Info = True; Password = {2}; User ID = {3}; MultipleActiveResultSets=True", frm.objSchoolBranch.ServerName, frm.objSchoolBranch.DBName, frm.objSchoolBranch.SaPwd, "sa");
                        conn = new SqlConnection(connectionString);
                        conn.Open();
                    }

                    // Reads the source student by admission number. Each scalar subquery turns a
                    // foreign-key Oid into its Description or street text, so the values can be
                    // matched by text against this database, where the Oids differ. Single quotes
                    // in the typed number are doubled so they stay inside the SQL string literal.
                    Dv = frm.OpenView("select a.ApplicationNo,ApplicationDate,Title,FirstName,lastname "
                        + " ,birthday,a.Email,a.MobileNo, b.Email as Mast_Email,b.MobileNo as Mast_MobileNo "
                        + " ,Gender=(select Description from constantinfo where oid=Gender) "
                        + " ,Commstreet=(select street from BaseAddress where Oid=CommunicationAddress) "
                        + " ,CommArea=(select description from erpmaster x join BaseAddress y on x.oid=y.Area where y.Oid=CommunicationAddress) "
                        + " ,CommCity=(select description from erpmaster x join BaseAddress y on x.oid=y.City where y.Oid=CommunicationAddress) "
                        + " ,CommDistrict=(select description from erpmaster x join BaseAddress y on x.oid=y.District where y.Oid=CommunicationAddress) "
                        + " ,CommState=(select description from erpmaster x join BaseAddress y on x.oid=y.State  where y.Oid=CommunicationAddress) "
                        + " ,CommzipCode=(select ZipPostal from BaseAddress where Oid=CommunicationAddress) "
                        + " ,admissionno ,AdmnDate "
                        + " ,BloodGroup = (select Description from constantinfo where oid=BloodGroup) "
                        + " ,Nationality =(select Description from ERPMaster where oid=Nationality) "
                        + " ,Religion =(select Description from ERPMaster where oid=Religion) "
                        + " ,Community =(select Description from ERPMaster where oid=Community) "
                        + " ,Caste = (select Description from ERPMaster where oid=caste) " 
                        + " ,MotherTongue = (select Description from ERPMaster where oid=MotherTongue) "
                        + " ,fathername,MotherName ,FatherOccupation,MotherOccupation,FatherMobileNo,MotherMobileNo "
                        + " ,FatherIncome,MotherIncome,FatherQualification,MotherQualification  "
                        + " ,IndentificationMark1,IndentificationMark2,EMIS,AadharNo  "
                        + " from studentApplication a  join studentmaster b on b.Applicationno=a.oid "
                        + " where admissionNo='" + frm.txtAdmnNo.Text.Replace("'", "''") + "'",conn);

                    // An admission number with no match in the source leaves the handler silently;
                    // no message is shown. Only the first row is used when several match.
                    if (Dv.Count > 0)
                    {
                        

                        // Finds a lookup entry by master type and description, and creates one
                        // only when the source text is non-empty. A DBNull column reads as empty,
                        // so no entry is created and BaseArea stays null.
                        ERPMaster BaseArea = ObjectSpace.FindObject<ERPMaster>(CriteriaOperator.Parse("MasterName=? and Description=?", ERPMaster.ERPMasterName.Area, Dv[0].Row["CommArea"].ToString()));
                        if ((BaseArea == null) && (Dv[0].Row["CommArea"].ToString() != null) && (Dv[0].Row["CommArea"].ToString() != ""))
                        {
                            BaseArea = ObjectSpace.CreateObject<ERPMaster>();
                            BaseArea.MasterName = ERPMaster.ERPMasterName.Area;
                            BaseArea.Description = Dv[0].Row["CommArea"].ToString();
                            // ShortName holds at most the first five characters. For example,
                            // "Chennai" becomes "Chenn", while "Pune" stays "Pune".
                            BaseArea.ShortName = Dv[0].Row["CommArea"].ToString().Substring(0, Dv[0].Row["CommArea"].ToString().Length > 5 ? 5 : Dv[0].Row["CommArea"].ToString().Length);
                            BaseArea.Save();
                        }
                       
                        ERPMaster Basecity = ObjectSpace.FindObject<ERPMaster>(CriteriaOperator.Parse("MasterName=? and Description=?", ERPMaster.ERPMasterName.City, Dv[0].Row["CommCity"].ToString()));
                        if ((Basecity == null) && (Dv[0].Row["CommCity"].ToString() != null) && (Dv[0].Row["CommCity"].ToString().Length > 0))
                        {
                            Basecity = ObjectSpace.CreateObject<ERPMaster>();
                            Basecity.MasterName = ERPMaster.ERPMasterName.City;
                            Basecity.Description = Dv[0].Row["CommCity"].ToString();
                            Basecity.ShortName = Dv[0].Row["CommCity"].ToString().Substring(0, Dv[0].Row["CommCity"].ToString().Length > 5 ? 5 : Dv[0].Row["CommCity"].ToString().Length);
                            Basecity.Save();
                        }
                        // City is the only lookup with a fallback. An empty source city maps to a
                        // shared "-" entry, created once if absent, so Basecity is never null
                        // after this block.
                        if (Basecity == null)
                        {
                            Basecity = ObjectSpace.FindObject<ERPMaster>(CriteriaOperator.Parse("MasterName=? and Description=?", ERPMaster.ERPMasterName.City, "-"));
                            if (Basecity == null)
                            {
                                Basecity = ObjectSpace.CreateObject<ERPMaster>();
                                Basecity.MasterName = ERPMaster.ERPMasterName.City;
                                Basecity.Description = "-";
                                Basecity.ShortName = "-";
                                Basecity.Save();
                            }
                        }


                        // District, state, nationality, religion, community, caste and mother
                        // tongue follow the same find-or-create rule without a fallback. Each
                        // stays null when its source column is empty or DBNull.
                        ERPMaster BaseDistrict = ObjectSpace.FindObject<ERPMaster>(CriteriaOperator.Parse("MasterName=? and Description=?", ERPMaster.ERPMasterName.District, Dv[0].Row["CommDistrict"].ToString()));
                        if ((BaseDistrict == null) && (Dv[0].Row["CommDistrict"].ToString() != null) && (Dv[0].Row["CommDistrict"].ToString().Length > 0))
                        {
                            BaseDistrict = ObjectSpace.CreateObject<ERPMaster>();
                            BaseDistrict.MasterName = ERPMaster.ERPMasterName.District;
                            BaseDistrict.Description = Dv[0].Row["CommDistrict"].ToString();
                            BaseDistrict.ShortName = Dv[0].Row["CommDistrict"].ToString().Substring(0, Dv[0].Row["CommDistrict"].ToString().Length > 5 ? 5 : Dv[0].Row["CommDistrict"].ToString().Length);
                            BaseDistrict.Save();
                        }
                        ERPMaster BaseState = ObjectSpace.FindObject<ERPMaster>(CriteriaOperator.Parse("MasterName=? and Description=?", ERPMaster.ERPMasterName.State, Dv[0].Row["CommState"].ToString()));
                        if ((BaseState == null) && (Dv[0].Row["CommState"].ToString() != null) && (Dv[0].Row["CommState"].ToString().Length > 0))
                        {
                            BaseState = ObjectSpace.CreateObject<ERPMaster>();
                            BaseState.MasterName =  ERPMaster.ERPMasterName.State;
                            BaseState.Description = Dv[0].Row["CommState"].ToString();
                            BaseState.ShortName = Dv[0].Row["CommState"].ToString().Substring(0, Dv[0].Row["CommState"].ToString().Length > 5 ? 5 : Dv[0].Row["CommState"].ToString().Length);
                            BaseState.Save();
                        }

                        ERPMaster Basenat = ObjectSpace.FindObject<ERPMaster>(CriteriaOperator.Parse("MasterName=? and Description=?", ERPMaster.ERPMasterName.Nationality, Dv[0].Row["Nationality"].ToString()));
                        if ((Basenat == null) && (Dv[0].Row["Nationality"].ToString() != null) && (Dv[0].Row["Nationality"].ToString().Length > 0))
                        {
                            Basenat = ObjectSpace.CreateObject<ERPMaster>();
                            Basenat.MasterName = ERPMaster.ERPMasterName.Nationality;
                            Basenat.Description = Dv[0].Row["Nationality"].ToString();
                            Basenat.ShortName = Dv[0].Row["Nationality"].ToString().Substring(0, Dv[0].Row["Nationality"].ToString().Length > 5 ? 5 : Dv[0].Row["Nationality"].ToString().Length);
                            Basenat.Save();
                        }

                        ERPMaster Basereli = ObjectSpace.FindObject<ERPMaster>(CriteriaOperator.Parse("MasterName=? and Description=?", ERPMaster.ERPMasterName.Religion, Dv[0].Row["Religion"].ToString()));
                        if ((Basereli == null) && (Dv[0].Row["Religion"].ToString() != null) && (Dv[0].Row["Religion"].ToString().Length > 0))
                        {
                            Basereli = ObjectSpace.CreateObject<ERPMaster>();
                            Basereli.MasterName = ERPMaster.ERPMasterName.Religion;
                            Basereli.Description = Dv[0].Row["Religion"].ToString();
                            Basereli.ShortName = Dv[0].Row["Religion"].ToString().Substring(0, Dv[0].Row["Religion"].ToString().Length > 5 ? 5 : Dv[0].Row["Religion"].ToString().Length);
                            Basereli.Save();
                        }

                        ERPMaster Basecom = ObjectSpace.FindObject<ERPMaster>(CriteriaOperator.Parse("MasterName=? and Description=?", ERPMaster.ERPMasterName.Community, Dv[0].Row["Community"].ToString()));
                        if ((Basecom == null) && (Dv[0].Row["Community"].ToString() != null) && (Dv[0].Row["Community"].ToString().Length > 0))
                        {
                            Basecom = ObjectSpace.CreateObject<ERPMaster>();
                            Basecom.MasterName = ERPMaster.ERPMasterName.Community;
                            Basecom.Description = Dv[0].Row["Community"].ToString();
                            Basecom.ShortName = Dv[0].Row["Community"].ToString().Substring(0, Dv[0].Row["Community"].ToString().Length > 5 ? 5 : Dv[0].Row["Community"].ToString().Length);
                            Basecom.Save();
                        }

                        ERPMaster Basecas = ObjectSpace.FindObject<ERPMaster>(CriteriaOperator.Parse("MasterName=? and Description=?", ERPMaster.ERPMasterName.Caste, Dv[0].Row["Caste"].ToString()));
                        if ((Basecas == null) && (Dv[0].Row["Caste"].ToString() != null) && (Dv[0].Row["Caste"].ToString().Length > 0))
                        {
                            Basecas = ObjectSpace.CreateObject<ERPMaster>();
                            Basecas.MasterName = ERPMaster.ERPMasterName.Caste;
                            Basecas.Description = Dv[0].Row["Caste"].ToString();
                            Basecas.ShortName = Dv[0].Row["Caste"].ToString().Substring(0, Dv[0].Row["Caste"].ToString().Length > 5 ? 5 : Dv[0].Row["Caste"].ToString().Length);
                            Basecas.Save();
                        }

                        ERPMaster Basemot = ObjectSpace.FindObject<ERPMaster>(CriteriaOperator.Parse("MasterName=? and Description=?", ERPMaster.ERPMasterName.MotherTongue, Dv[0].Row["MotherTongue"].ToString()));
                        if ((Basemot == null) && (Dv[0].Row["MotherTongue"].ToString() != null) && (Dv[0].Row["MotherTongue"].ToString().Length > 0))
                        {
                            Basemot = ObjectSpace.CreateObject<ERPMaster>();
                            Basemot.MasterName = ERPMaster.ERPMasterName.MotherTongue;
                            Basemot.Description = Dv[0].Row["MotherTongue"].ToString();
                            Basemot.ShortName = Dv[0].Row["MotherTongue"].ToString().Substring(0, Dv[0].Row["MotherTongue"].ToString().Length > 5 ? 5 : Dv[0].Row["MotherTongue"].ToString().Length);
                            Basemot.Save();
                        }

                        // Saves every lookup entry created above in one commit, before any address
                        // or application refers to them.
                        ObjectSpace.CommitChanges();
                      
                        BaseAddress BaseAdd = ObjectSpace.CreateObject<BaseAddress>();
                     
                          // Because the "-" fallback leaves Basecity set, this test passes here.
                          // The address is then looked up by street, area and city.
                          if(!(BaseArea==null && Dv[0].Row["Commstreet"].ToString()=="")||(Basecity!=null))
                          {
                        
                            // An existing address with the same street, area and city is reused.
                            // Only a miss creates a new one, which also takes the state, district
                            // and postal code.
                            BaseAdd = ObjectSpace.FindObject<BaseAddress>(CriteriaOperator.Parse("Street=? and Area=? and City=?",Dv[0].Row["Commstreet"].ToString(),BaseArea,Basecity));
                            if (BaseAdd == null)
                            {
                                BaseAdd = ObjectSpace.CreateObject<BaseAddress>();

                                BaseAdd.Street = Dv[0].Row["Commstreet"].ToString();
                                BaseAdd.Area = BaseArea;
                                BaseAdd.City = Basecity;
                                BaseAdd.State = BaseState;
                                BaseAdd.District = BaseDistrict;
                                BaseAdd.ZipPostal = Dv[0].Row["CommzipCode"].ToString();
                                BaseAdd.Save();
                            }
                        }
                         ObjectSpace.CommitChanges();

                        // Gender and blood group are matched by their description text within
                        // their constant type. A text with no match gives null.
                        ConstantInfo Gender = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName=? and Description=?", ConstantInfo.ConstantName.Gender,Dv[0].Row["Gender"].ToString()));
                        ConstantInfo BloodGroup = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName=? and Description=?", ConstantInfo.ConstantName.BloodGroup,Dv[0].Row["BloodGroup"].ToString()));

                        // The class picked in the dialog is matched by name within the current
                        // school only.
                        ClassMaster ClassApplied = ObjectSpace.FindObject<ClassMaster>(CriteriaOperator.Parse("ClassName=? and SchoolId=?", frm.cboClassName.SelectedItem, currschool));
                        // The source branch is found by the school name picked in the dialog. It
                        // is part of the key that detects earlier imports.
                        SchoolBranch importFrom = ObjectSpace.FindObject<SchoolBranch>(CriteriaOperator.Parse("SchoolName = ?", frm.cboExDB.SelectedItem));

                        // The new admission number is the typed number plus the year suffix. For
                        // example, "1045" and "/23-24" give "1045/23-24". It is used both as
                        // ApplicationNo and as AdmissionNo.
                        currNewNo = frm.txtNewAdmnNo.Text + frm.EYear.Text;

                        StudentApplication curApplication = ObjectSpace.FindObject<StudentApplication>(CriteriaOperator.Parse("ImportType=? and ImportAdmissionNo=? and ImportFrom=?  ", eImportType.Internal, Dv[0].Row["admissionno"].ToString(),importFrom));

                        if (curApplication == null)
                        {
                            //Application Already
                            StudentApplication curApplicationNew = ObjectSpace.FindObject<StudentApplication>(CriteriaOperator.Parse("ApplicationNo=? ", currNewNo));

                            // A different application already holds the new number, so the handler
                            // stops. The return still runs the finally block, which closes the
                            // wait form and the connection.
                            if (curApplicationNew != null)
                            {
                                Messaging.DefaultMessaging.Show("Exists", "Application/Admission No. Already Exists" + currNewNo);
                                return;
                            }


                            curApplication = ObjectSpace.CreateObject<StudentApplication>();
                            curApplication.ApplicationNo = currNewNo;
                            // Convert.ToDateTime parses the text with the current culture. An
                            // empty or unparsable date throws, and the catch reports it.
                            curApplication.ApplicationDate = Convert.ToDateTime(Dv[0].Row["ApplicationDate"].ToString());
                            // Enum.Parse accepts either a StudTitle member name or its numeric
                            // value. Any other text throws ArgumentException.
                            curApplication.Title = (StudTitle)Enum.Parse(typeof(StudTitle), Dv[0].Row["Title"].ToString());
                            curApplication.FirstName = Dv[0].Row["FirstName"].ToString();
                            curApplication.LastName = Dv[0].Row["lastname"].ToString();
                            curApplication.Birthday = Convert.ToDateTime(Dv[0].Row["birthday"].ToString());
                            curApplication.ClassApplied = ClassApplied;
                            curApplication.Email = Dv[0].Row["Email"].ToString();
                            curApplication.MobileNo = Dv[0].Row["MobileNo"].ToString();

                            curApplication.Gender = Gender;

                            curApplication.DataInput = currDataLoc;
                            curApplication.CommunicationAddress = BaseAdd;

                            curApplication.ImportType = eImportType.Internal;
                            curApplication.ImportAdmissionNo = Dv[0].Row["admissionno"].ToString();
                            curApplication.ImportFrom = importFrom;
                            curApplication.AcademicYearId = query;
                            curApplication.SchoolId = currschool;
                            curApplication.Save();
                        }
                        else
                        {
                            // A repeat import that gives the same new number falls through and
                            // reuses the application, so a missing StudentMaster can still be
                            // created. A different number is refused.
                            if (curApplication.ApplicationNo != currNewNo)
                            {
                                Messaging.DefaultMessaging.Show("Exists", "Same Student Already Import with Admission/Application No." + curApplication.ApplicationNo);
                                return;
                            }

                        }


                        // At most one StudentMaster is created per application and academic year.
                        // If one already exists, the handler only reports it.
                        StudentMaster curMaster = ObjectSpace.FindObject<StudentMaster>(CriteriaOperator.Parse("ApplicationNo=? and CurrentAcademicYear=? ", curApplication, query));
                        if (curMaster == null)
                        {
                            Sequence fc = ObjectSpace.FindObject<Sequence>(CriteriaOperator.Parse("ModelName = 'StudentMaster' and SchoolId = ?",curApplication.SchoolId));
                            curMaster = ObjectSpace.CreateObject<StudentMaster>();
                            curMaster.AdmissionNo = currNewNo;
                            // The admission date is the moment of import, not the source AdmnDate.
                            // Email and mobile come from the source master columns, aliased with
                            // the Mast_ prefix to keep them apart from the application's own
                            // columns.
                            curMaster.AdmnDate = DateTime.Now;
                            curMaster.ApplicationNo = curApplication;
                            curMaster.ClassJoined = curApplication.ClassApplied;
                            curMaster.AcademicYearJoined = query;
                            curMaster.CurrentAcademicYear = query;
                            curMaster.SchoolId = curApplication.SchoolId;
                            curMaster.DataInput = currDataLoc;
                            curMaster.UserInput = curUserAcc;
                            curMaster.Email = Dv[0].Row["Mast_Email"].ToString();
                            curMaster.MobileNo = Dv[0].Row["Mast_MobileNo"].ToString();
                            curMaster.Save();

                            // Commits the application and the master together. After this, the
                            // success message reports the new number.
                            ObjectSpace.CommitChanges();
                            Messaging.DefaultMessaging.Show("Sucess", "New Student  ( Admission No : "+ currNewNo +")  Sucessfully Generated...!");

                        }
                        else
                        {
                            Messaging.DefaultMessaging.Show("Exists", "Student  ( Admission No : " + currNewNo + ")  Already Exists...!");
                        }


                        // Reloads the view's object space so the newly committed records are
                        // picked up. This runs whether the student was created or already existed.
                        View.ObjectSpace.Refresh();
                    }
                }

            }
            catch(Exception ex)
            {
                Messaging.DefaultMessaging.Show("Information", ex.Message);
            }
            finally
            {
                // CloseForm is called only when the default splash manager is set, so it runs only
                // when a wait form is active.
                if (SplashScreenManager.Default != null)
                    SplashScreenManager.CloseForm();

                // Only a connection that actually opened needs closing. The unopened one created
                // at the start is skipped.
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                    conn.Dispose();
                }
            }
        }

        /// <summary>
        /// Disposes the component container that holds the registered components, then lets the
        /// base controller release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the container that the constructor passes to RegisterActions.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
