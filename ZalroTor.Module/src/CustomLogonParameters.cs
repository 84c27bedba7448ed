/*
 * Holds the values typed on the logon screen: a school, academic and finance years, a user picked
 * from a list or typed by name, a password and a photo shown for the chosen user. The lookup lists
 * are loaded on first use from the ObjectSpace, so it must be assigned before any list or the User
 * field is touched. Setters chain into each other: changing the school filters the user list, and
 * changing the year clears the chosen user. The remembered user name and the year texts are saved
 * and restored through the settings storage between sessions.
 */
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Utils;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
using System;
using System.ComponentModel;
using System.Drawing;
using ZalroTor.Module.BusinessObjects.Master;
namespace ZalroTor.Module {
    [NonPersistent]
    [ModelDefault("Caption", "Log On AcadmeyX - School V4.0")]
    public class CustomLogonParameters : ICustomObjectSerialize {
        public CustomLogonParameters() {
        }

        /// <summary>
        /// Flags read by the Appearance rules on LoginAs and User; the defaults hide the LoginAs
        /// list and show the typed User field.
        /// </summary>
        bool HideLogin = true; bool Hideuser = false;
        private readonly XPDelayedProperty picture0Delayed = new XPDelayedProperty();

        private ZalroTor.Module.BusinessObjects.Master.School school;
        [DataSourceProperty("AvailableSchools")]
        [ImmediatePostData]
        public ZalroTor.Module.BusinessObjects.Master.School School {
            get {
                // Reading School also sets the flags: for any customer id other than these four it
                // shows the LoginAs list and hides the User field, and it does this every time the
                // getter runs.
                if ((Captions.Customer_PID == "107") || (Captions.Customer_PID == "108") || (Captions.Customer_PID == "109")|| (Captions.Customer_PID == "124"))
                {

                }
                else 
                {
                    HideLogin = false; Hideuser = true;
                }
                return school;
            }
            set {
                // Only a change from one school to another clears the user; the first assignment
                // onto an empty school keeps the current user, which LoginAs relies on when it
                // fills in the user's school.
                if ((!Object.ReferenceEquals(school, value)) && (school != null)) LoginAs = null;
                school = value; 
                RefreshAvailableUsers();
            }
        }
        [Browsable(false)]
        public IObjectSpace ObjectSpace { get; set; }
        private XPCollection<ZalroTor.Module.BusinessObjects.Master.AcademicYearMaster> availableAcademicYear;
        [Browsable(false)]
        public XPCollection<ZalroTor.Module.BusinessObjects.Master.AcademicYearMaster> AvailableAcademicYear {
            // Loaded once and cached until Reset; AllowNone stops the bound editor from adding or
            // removing items.
            get {
                if (availableAcademicYear == null) {
                    availableAcademicYear = ObjectSpace.GetObjects<ZalroTor.Module.BusinessObjects.Master.AcademicYearMaster>() as XPCollection<ZalroTor.Module.BusinessObjects.Master.AcademicYearMaster>;
                    availableAcademicYear.BindingBehavior = CollectionBindingBehavior.AllowNone;
                }
                return availableAcademicYear;
            }
        }
        private XPCollection<ZalroTor.Module.BusinessObjects.Master.FinanceYearMaster> availableFinalcialYear;
        [Browsable(false)]
        public XPCollection<ZalroTor.Module.BusinessObjects.Master.FinanceYearMaster> AvailableFinanceYear {
            get {
                if (availableFinalcialYear == null) {
                    availableFinalcialYear = ObjectSpace.GetObjects<ZalroTor.Module.BusinessObjects.Master.FinanceYearMaster>() as XPCollection<ZalroTor.Module.BusinessObjects.Master.FinanceYearMaster>;
                    availableFinalcialYear.BindingBehavior = CollectionBindingBehavior.AllowNone;
                }
                return availableFinalcialYear;
            }
        }
        private XPCollection<ZalroTor.Module.BusinessObjects.Master.School> availableSchools;
        [Browsable(false)]
        public XPCollection<ZalroTor.Module.BusinessObjects.Master.School> AvailableSchools {
            get {
                if (availableSchools == null) {
                    availableSchools = ObjectSpace.GetObjects<ZalroTor.Module.BusinessObjects.Master.School>() as XPCollection<ZalroTor.Module.BusinessObjects.Master.School>;
                    availableSchools.BindingBehavior = CollectionBindingBehavior.AllowNone;
                }
                return availableSchools;
            }
        }
        private ZalroTor.Module.BusinessObjects.Master.AcademicYearMaster academicyear;
        [DataSourceProperty("AvailableAcademicYear")]
        [ImmediatePostData]
        public ZalroTor.Module.BusinessObjects.Master.AcademicYearMaster AcademicYear {
            get { return academicyear; }
            set {
                // A new year always clears both the chosen and the typed user, so callers that
                // want to keep the user must assign it again after the year.
                academicyear = value; LoginAs = null; User = null;
                // Academic mirrors the year's text because only that string is written to the
                // settings storage and later used to find the year again.
                if(academicyear != null ){  Academic = academicyear.AcademicYear; }
                else {  Academic = string.Empty; }
            }
        }

        private ZalroTor.Module.BusinessObjects.Master.FinanceYearMaster financeYear;
        [DataSourceProperty("AvailableFinanceYear")]
        [ImmediatePostData]
        public ZalroTor.Module.BusinessObjects.Master.FinanceYearMaster FinanceYear
        {
            get { return financeYear; }
            set {
                financeYear = value;
                if (financeYear != null)
                { Financial = financeYear.FinanceYear; }
                else { Financial = string.Empty; }
            }
        }
        ZalroTor.Module.BusinessObjects.Master.UserAccess username;
        XPCollection<ZalroTor.Module.BusinessObjects.Master.UserAccess> availableUsers;
        [ImmediatePostData]
        [LookupEditorMode(LookupEditorMode.AllItems)]
        [Appearance("CustomLogonParameters.LoginAs", Visibility = ViewItemVisibility.Hide, Criteria = "HideLogin = 'True'")]
        [DataSourceProperty("AvailableUsers")]
        public ZalroTor.Module.BusinessObjects.Master.UserAccess LoginAs {
            get { return username; }
            set {
                username = value;
                // The placeholder image is set first and replaced only when the user has staff
                // with a photo, so clearing the user also resets the picture.
                Photo = Properties.Resources.NoImage;
                if (username != null) { UserName = username.UserName;
                    if (username.StaffName != null) if (username.StaffName.Photo != null) Photo =username.StaffName.Photo;
                    // Filling an empty School runs RefreshAvailableUsers; the user field is
                    // already stored at this point, so a user of that school stays in the filtered
                    // list and is not cleared.
                    if (School == null) {
                        School=username.School;
                    }
                }
                else { UserName = string.Empty; };
            }
        }
        [ModelDefault("AllowEdit", "False")]
        [Delayed("picture0Delayed"), ValueConverter(typeof(ImageValueConverter))]
        public Image Photo
        {
            get
            {
                return (Image)(picture0Delayed.Value);
            }
            set
            {
                picture0Delayed.Value = value;
            }
        }
        private string objuser;
        [ImmediatePostData]
        [Appearance("CustomLogonParameters.User", Visibility = ViewItemVisibility.Hide, Criteria = "Hideuser = 'True'")]
        public string User
        {
            get { return objuser; }
            set {
                objuser = value;
                // Any typed text first drops the current choice, so a name with no matching
                // UserAccess leaves LoginAs empty.
                LoginAs = null;

                if (!string.IsNullOrEmpty(objuser))
                {
                    // Matches the typed text exactly against UserAccess.UserName in the current
                    // ObjectSpace.
                    UserAccess user = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("UserName =?", objuser));
                    if (user != null) { LoginAs = user; };
                }
            }
        }
        [PasswordPropertyText(true)]
        public string Password { get; set; }
        /// <summary>
        /// Filters the user list by the selected school, or shows all users when no school is set.
        /// Does nothing until AvailableUsers has built the list. If the current user is not in the
        /// filtered list, it is cleared; for example, a user of school A is dropped when school B
        /// is selected.
        /// </summary>
        void RefreshAvailableUsers() {
            if (availableUsers == null) {
                return;
            }
            if(School == null) {
                availableUsers.Criteria = null;
            } else {
                availableUsers.Criteria = new BinaryOperator("School", School);
            }
            if( username != null && availableUsers.IndexOf(username) == -1) {
                LoginAs = null;
            }
        }
        [Browsable(false)]
        public XPCollection<ZalroTor.Module.BusinessObjects.Master.UserAccess> AvailableUsers {
            get {
                if (availableUsers == null) {
                    // The filter is applied right after loading so a school chosen before the list
                    // was built still narrows it.
                    availableUsers = ObjectSpace.GetObjects<ZalroTor.Module.BusinessObjects.Master.UserAccess>() as XPCollection<ZalroTor.Module.BusinessObjects.Master.UserAccess>;
                    availableUsers.BindingBehavior = CollectionBindingBehavior.AllowNone;
                    RefreshAvailableUsers();
                }
                return availableUsers;
            }
        }
        [Browsable(false)]
        public string UserName { get; set;  }
        [Browsable(false)]
        public string Academic { get; set; }
        [Browsable(false)]
        public string Financial { get; set; }
        public void Reset() {
            // The ObjectSpace and cached lists are dropped before the properties, so the School
            // setter's refresh finds no list and returns early, and clearing the year and user
            // never reaches the database.
            ObjectSpace = null;
            Photo = null;
            availableSchools = null;
            availableUsers = null;
            availableAcademicYear = null;
            availableFinalcialYear = null;
            School = null;
            AcademicYear = null;
            FinanceYear = null;
            // Clearing LoginAs also puts the placeholder picture back, replacing the null set
            // above.
            LoginAs = null;
            Password = null;
        }
        public void ReadPropertyValues(SettingsStorage storage) {
            // The stored user name is looked up again in the current ObjectSpace; a name with no
            // match gives null.
            UserAccess u_id= ObjectSpace.FindObject<UserAccess>(new BinaryOperator("UserName", storage.LoadOption(string.Empty,"UserName")));
            // For these three customer ids the stored user is not preselected in the list.
            if ((Captions.Customer_PID == "107")||(Captions.Customer_PID == "108") || (Captions.Customer_PID == "109"))
            {

            }
            else{
            LoginAs = u_id;
            }

            if ((u_id != null) || (LoginAs != null)) { School = u_id.School; };
            if ((Captions.Customer_PID == "107") || (Captions.Customer_PID == "108") || (Captions.Customer_PID == "109"))
            {

            }
            else 
            {

            // Restores the year by its stored text, which clears the user as a side effect of the
            // AcademicYear setter.
            AcademicYear = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.AcademicYearMaster>(new BinaryOperator("AcademicYear", storage.LoadOption(string.Empty, "Academic")));
            if (AcademicYear != null) { AcademicYear = AcademicYear; };
            // Assigned again here because setting AcademicYear just cleared it.
            LoginAs = u_id;
            // Restores the finance year by its stored text; a missing or unknown text leaves it
            // null and Financial empty.
            FinanceYear = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.FinanceYearMaster>(new BinaryOperator("FinanceYear", storage.LoadOption(string.Empty, "Financial")));
            if (FinanceYear != null) { FinanceYear = FinanceYear; };   
            }
        }
        /// <summary>
        /// Only the user name and the two year texts are saved; the password, school and photo are
        /// not, and ReadPropertyValues rebuilds the school from the stored user.
        /// </summary>
        public void WritePropertyValues(SettingsStorage storage) {
            storage.SaveOption(string.Empty, "UserName", UserName);
            storage.SaveOption(string.Empty,"Academic",Academic);
            storage.SaveOption(string.Empty, "Financial", Financial);
        }
    }
}
