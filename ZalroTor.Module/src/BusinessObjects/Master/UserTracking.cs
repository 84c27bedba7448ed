/*
 * Records user sessions. Each UserTracking holds one login: the user, the login time, the machine
 * name, the IP and the logout time. It owns UserTrackingDetails rows describing the modules opened
 * during that session, and the school and academic year it belongs to. MyShowViewStrategy, a
 * multi-window show strategy, writes the logout time with a direct SQL update when the application
 * exits. It takes the session's Oid from the text of Captions.UTOid and then lets the normal exit
 * go on.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Model;
using ZalroTor.Module.Utils;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Win;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using System.Windows.Forms;

namespace ZalroTor.Module.BusinessObjects.Master
{
    [DefaultClassOptions]
    [NavigationItem("Settings")]
    [System.ComponentModel.DisplayName("User Tracking")]
    [System.ComponentModel.DefaultPropertyAttribute("UserName")]
    public class UserTracking : BaseObject, IAcademicYearDependent, ISchoolDependent
    {
        public UserTracking(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {

            base.AfterConstruction();
        }
        /// <summary>
        /// Required on save and hidden in both views, so it must be set by code before saving.
        /// </summary>
        [RuleRequiredField]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        }

        /// <summary>
        /// Required on save and hidden like SchoolId.
        /// </summary>
        [RuleRequiredField]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public AcademicYearMaster AcademicYearId
        {
            get { return GetPropertyValue<AcademicYearMaster>("AcademicYearId"); }
            set { SetPropertyValue<AcademicYearMaster>("AcademicYearId", value); }
        }

        /// <summary>
        /// Read-only in the UI; this and the fields below are plain auto-properties with no change
        /// notice.
        /// </summary>
        [ModelDefault("AllowEdit", "false")]
        public UserAccess LoginUser { get; set; }

        [ModelDefault("AllowEdit", "false")]
        public DateTime LoginDateTime { get; set; }

        [ModelDefault("AllowEdit", "false")]
        public string SystemName { get; set; }

        [ModelDefault("AllowEdit", "false")]
        public string IP { get; set; }

        /// <summary>
        /// Filled by MyShowViewStrategy at exit through SQL, not through this object.
        /// </summary>
        [ModelDefault("AllowEdit", "false")]
        public DateTime LogoutDateTime { get; set; }

        /// <summary>
        /// Aggregated: details are deleted together with their session. The association name
        /// matches the one on UserTrackingDetails.UserTracking.
        /// </summary>
        [Aggregated, Association("UserTrackingDetailReferenceUserTracking", typeof(UserTrackingDetails))]
        public XPCollection<UserTrackingDetails> Details
        {
            get
            {
                return GetCollection<UserTrackingDetails>("Details");
            }
        }

    }

    /// <summary>
    /// One module opened during a tracked session, with open and close times and a description.
    /// </summary>
    public class UserTrackingDetails : BaseObject
    {
        public UserTrackingDetails(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {

            base.AfterConstruction();
        }
        UserTracking objUserTracking;

        /// <summary>
        /// Back-reference of the Details collection. It is required on save, so a detail can't be
        /// saved without its session.
        /// </summary>
        [ModelDefault("AllowEdit", "false")]
        [Association("UserTrackingDetailReferenceUserTracking"), RuleRequiredField]
        public UserTracking UserTracking
        {
            get { return objUserTracking; }
            // The change notice is raised under the name "UserTracking".
            set { SetPropertyValue<UserTracking>("UserTracking", ref objUserTracking, value); }
        }

        [ModelDefault("AllowEdit", "false")]
        public string ModuleName { get; set; }

        [ModelDefault("AllowEdit", "false")]
        public string ModuleType { get; set; }

        [ModelDefault("AllowEdit", "false")]
        public DateTime ModuleOpenDateTime { get; set; }

        [ModelDefault("AllowEdit", "false")]
        public DateTime ModuleCloseDateTime { get; set; }

        [ModelDefault("AllowEdit", "false")]
        public string Description { get; set; }

    }

    /// <summary>
    /// Window strategy that records the logout time before the application closes.
    /// </summary>
    public class MyShowViewStrategy : ShowInMultipleWindowsStrategy
    {
        public MyShowViewStrategy(XafApplication app)
            : base(app)
        {
        }


        protected override void ExitApplication()
        {
            // Takes the text between the first '(' and ')' of UTOid. For "Name(G)", replacing ')'
            // gives "Name(G ", splitting on '(' gives "Name" and "G ", and trimming gives "G".
            // Text with no '(' throws on GetValue(1), and text that isn't a Guid makes the Guid
            // constructor throw.
            Guid UT = new Guid(Captions.UTOid.ToString().Replace(')', ' ').Split('(').GetValue(1).ToString().Trim());
            // The time is written in the ISO 8601 form yyyy-MM-ddTHH:mm:ss, which the database reads
            // the same whatever the machine's culture or the server's date format.
            Func.ExecuteQuery("Update UserTracking set LogoutDateTime = '" + DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "' where " + " Oid = '" + UT.ToString() + "'");
            // Runs only after the update; if the update throws, the base exit isn't reached.
            base.ExitApplication();
        }
    }
}
