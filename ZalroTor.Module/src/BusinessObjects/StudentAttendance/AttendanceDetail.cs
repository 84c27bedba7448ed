/*
 * Persistent record of one student's attendance within an AttendanceMaster, linked through a
 * two-way XPO association. It holds separate morning and evening marks and derives a day fraction
 * from them. It can also point at a leave application.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Base.General;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Xpo;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using System.ComponentModel;

namespace ZalroTor.Module.BusinessObjects.StudentAttendance
{
    [DefaultClassOptions]
    [NavigationItem(false)]
    [DefaultProperty("StudentName")]
    public class AttendanceDetail : BaseObject
    {
        private AttendanceMaster _AttendanceId;
        private StudentSection _StudentName;
        private StudentLeaveApplication _LeaveID;
        protected DevExpress.ExpressApp.IObjectSpace ObjectSpace { get; set; }
        public AttendanceDetail(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction() {
            base.AfterConstruction();
        }

        /// <summary>
        /// A master must be set before saving. The association name has to match the one on the
        /// collection side in AttendanceMaster for XPO to pair the two ends.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for AttendanceDetail.AttendanceId", DefaultContexts.Save)]
        [Association("AttendanceDetailReferenceStudentAttendance")]
        public AttendanceMaster AttendanceId {
            get
            {
                return _AttendanceId;
            }
            set
            {
                // SetPropertyValue stores the value and raises the change notification that XPO
                // and bound editors rely on.
                SetPropertyValue("AttendanceId", ref _AttendanceId, value);
            }
        }
        public StudentSection StudentName {
            get
            {
                return _StudentName;
            }
            set
            {
                SetPropertyValue("StudentName", ref _StudentName, value);
            }
        }

        public eAttendance Morning { get; set; }
        public eAttendance Evening { get; set; }
        /// <summary>
        /// Computed on every read from the two marks, and has no setter. Example: Morning = P and
        /// Evening not P gives 0.5; both P gives 1.0. Any value other than P adds nothing.
        /// </summary>
        public double Attendance {
            get {
                double value = 0;
                if (Morning == eAttendance.P) value += 0.5;
                if (Evening == eAttendance.P) value += 0.5;
                return value;
            }
        }
        public StudentLeaveApplication LeaveID {
            get
            {
                return _LeaveID;
            }
            set
            {
                SetPropertyValue("LeaveID", ref _LeaveID, value);
            }
        }
    }
}
