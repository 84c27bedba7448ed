/*
 * Defines one subject's score line inside a progress entry, hidden from navigation. Each line
 * records the subject, its teacher, a score value, a numeric mark and a grade string.
 */
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.DB;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.Utils;
using DevExpress.ExpressApp.Security;
using DevExpress.Persistent.BaseImpl;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using MySql.Data.MySqlClient;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Model;

namespace ZalroTor.Module.BusinessObjects.Scholastic
{
    [DefaultClassOptions]
    [NavigationItem(false)]
    public class SubjectScore: BaseObject
    {
        protected IObjectSpace ObjectSpace { get; set; }
        public SubjectScore(Session session)
            : base(session)
        {
        }
        /// <summary>
        /// The reference uses a backing field set through SetPropertyValue, which raises the change
        /// notification XPO relies on to keep the ProgressEntryReferenceSubjectScore association in
        /// step.
        /// </summary>
        private ProgressEntry objProgressEntry;
        [Association("ProgressEntryReferenceSubjectScore")]
        public ProgressEntry ProgressEntry
        {
            get { return objProgressEntry; }
            set { SetPropertyValue("ProgressEntry", ref objProgressEntry, value); }
        }
        public SectionSubject SubjectName { get; set; }
        public StaffClassSubjectHandling SubjectTeacher { get; set; }
        public eScore Score { get; set; }
        /// <summary>
        /// Mark, Score and Grade are set independently of each other; nothing in this class derives
        /// the grade from the mark.
        /// </summary>
        [ModelDefault("EditMask", "{0:f}")]
        public double Mark { get; set; }
        public string Grade { get; set; }
    }
}
