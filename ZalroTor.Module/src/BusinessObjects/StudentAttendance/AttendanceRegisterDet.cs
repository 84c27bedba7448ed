/*
 * Stores one student's attendance for one month as a detail row under an AttendanceRegisterMast,
 * with one eAttend code per day in the columns D1 to D31. The totals Present, Absent, Leave,
 * HoliDay, NoDay and WorkingDays are computed on read and are not stored. Each total walks days 1
 * to DaysinMonth, reads the day column by its name "D" + i, and compares the value's text with
 * eAttend member names. A single code adds a whole day, and a combined two-part code adds half a
 * day to each total it belongs to. DaysinMonth comes from the master, so MasterID has to be set
 * before any total is read. Appearance rules lock fields according to two flags taken from
 * Captions, and lock the day columns that fall past the end of the month.
 */
using System.Linq;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp;
using System.Data.SqlClient;
using DevExpress.Xpo.DB;
using DevExpress.ExpressApp.ReportsV2;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.Win;
using DevExpress.ExpressApp.Web;
using DevExpress.Data.Linq.Helpers;
using DevExpress.Data.Linq;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid;
using DevExpress.Xpo.Logger.Transport;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.ExpressApp.PivotChart;
using DevExpress.ExpressApp.ConditionalAppearance;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using DevExpress.ExpressApp.SystemModule;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.Xpo.Logger;
using DevExpress.ExpressApp.Web.SystemModule;
using DevExpress.ExpressApp.Win.SystemModule;
using System.Reflection;
using System.Reflection.Emit;
using System.Xml.Xsl;
using DevExpress.Persistent.Validation;
using ZalroTor;
using System.Web;
using System.Security.Cryptography;
using System.Timers;
using ZalroTor.Module.BusinessObjects.StaffInfo;


namespace ZalroTor.Module.BusinessObjects.StudentAttendance
{
    [DefaultClassOptions]
    [NavigationItem(false)]
    [System.ComponentModel.DefaultProperty("StudentName")]

    public class AttendanceRegisterDet : BaseObject
    {
        protected IObjectSpace ObjectSpace { get; set; }
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool Admin { get; } = Captions.EditReceiptPayable;
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool Manual { get; } = Captions.Attend;
        public AttendanceRegisterDet(Session session)
            : base(session)
        {
            // This constructor is used when an object is loaded from a persistent storage.
            // Do not place any code here or place it only when the IsLoading property is false:
            // if (!IsLoading){
            //    It is now OK to place your initialization code here.
            // }
            // or as an alternative, move your initialization code into the AfterConstruction method.
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }


        protected override void OnLoaded()
        {
            base.OnLoaded();
        }

        /// <summary>
        /// Required on save, and the owning side of the master's detail collection. DaysinMonth and
        /// the StudentName lookup both read through this reference, so it should be set first.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for AttendanceRegisterD.MasterID", DefaultContexts.Save)]
        [Association("AttendanceDetReferenceAttendanceMast")]
        public AttendanceRegisterMast MasterID
        {
            get { return ObjMasterID; }
            set { SetPropertyValue("MasterID", ref ObjMasterID, value); }
        }
        private AttendanceRegisterMast ObjMasterID;

        /// <summary>
        /// The lookup lists only StudentSection rows whose class and section match the master's.
        /// With no master set, the lookup has nothing to match against.
        /// </summary>
        [DataSourceCriteria("ClassName = '@This.MasterID.ClassName' and SectionName = '@This.MasterID.SectionName'")]
        public StudentSection StudentName
        {
            get { return objStudentName; }
            set
            {
                SetPropertyValue("StudentName", ref objStudentName, value);
            }
        }
        private StudentSection objStudentName;

        /// <summary>
        /// Aliased to the master's day count, which bounds every total loop and decides whether D29
        /// to D31 are disabled.
        /// </summary>
        [PersistentAlias("MasterID.DaysinMonth")]
        public int DaysinMonth
        {
            // The alias result is unboxed straight to int, so it only works when MasterID is set
            // and the master's value evaluates to an int.
            get { object tempObject = EvaluateAlias("DaysinMonth"); return (int)tempObject; }
        }
        /// <summary>
        /// The number of days that are neither weekend, no-day nor holiday. Sa, Su and N each add
        /// one to temp, and the full HoliDay total is added to that. Example: with 30 days, 4 Sa, 4
        /// Su, 1 N, 2 H and 1 HP, temp is 9 and HoliDay is 2.5, so the result is 30 - 11.5 = 18.5.
        /// </summary>
        public double WorkingDays
        {

            get
            {
                double temp = 0;
                // Day columns past DaysinMonth are never read, so any value left in D29 to D31 of
                // a short month has no effect on the totals.
                for (int i = 1; i <= DaysinMonth; i++)
                {
                  
                  
                    // Compares by text, through ToString of both the stored value and the enum
                    // member. A day matches only when its name equals the member name exactly.
                    if (GetMemberValue("D" + i).ToString() == eAttend.Sa.ToString())
                    {
                        temp++;
                    }
                    else if (GetMemberValue("D" + i).ToString() == eAttend.Su.ToString())
                    {
                        temp++;
                    }
                    else if (GetMemberValue("D" + i).ToString() == eAttend.N.ToString())
                    {
                        temp++;
                    }
                }
                // HoliDay walks the whole month again inside this getter, so one read of
                // WorkingDays scans the day columns twice.
                return DaysinMonth - (temp + HoliDay);
            }
        }

        /// <summary>
        /// The lookup offers only ConstantInfo rows with constantName 121. The field is disabled
        /// when either Admin or Manual is false.
        /// </summary>
        [DataSourceCriteria("constantName in (121)")]
        [Appearance("Disable AttendanceRegisterDet.Term", Enabled = false, Criteria = "Admin= 'False' or Manual = 'False' ")]
        public ConstantInfo Term { get; set; }

        /// <summary>
        /// A stored value entered by hand. It stays apart from the computed Present total and is
        /// disabled under the same Admin/Manual rule as Term.
        /// </summary>
        [Appearance("Disable AttendanceRegisterDet.MPresent", Enabled = false, Criteria = "Admin= 'False' or Manual = 'False' ")]
        public double MPresent {get;set;}

        /// <summary>
        /// P and E each count one day. The mixed codes that pair a present-type part with another
        /// part count 0.5: HP, PH, AP, PA, LP, PL, EH, EP, EL, EA, HE, PE, LE and AE. Because the
        /// checks form an else-if chain, each day adds at most once. Example: 20 P, 2 HP and 1 A
        /// give 21.
        /// </summary>
        public double Present
        {

            get
            {
                double temp = 0;
                for (int i = 1; i <= DaysinMonth; i++)
                {
                    if (GetMemberValue("D" + i).ToString() == eAttend.P.ToString())
                    {
                        temp++;
                    }
                    else if (GetMemberValue("D" + i).ToString() == eAttend.E.ToString())
                    {
                        temp++;
                    }
                    else if (GetMemberValue("D" + i).ToString() == eAttend.HP.ToString())
                    {
                        temp = temp + 0.5;
                    }
                    else if (GetMemberValue("D" + i).ToString() == eAttend.PH.ToString())
                    {
                        temp = temp + 0.5;
                    }
                    else if (GetMemberValue("D" + i).ToString() == eAttend.AP.ToString())
                    {
                        temp = temp + 0.5;
                    }
                    else if (GetMemberValue("D" + i).ToString() == eAttend.PA.ToString())
                    {
                        temp = temp + 0.5;
                    }
                    else if (GetMemberValue("D" + i).ToString() == eAttend.LP.ToString())
                    {
                        temp = temp + 0.5;
                    }
                    else if (GetMemberValue("D" + i).ToString() == eAttend.PL.ToString())
                    {
                        temp = temp + 0.5;
                    }
                    else if (GetMemberValue("D" + i).ToString() == eAttend.EH.ToString())
                    {
                        temp = temp + 0.5;
                    }
                    else if (GetMemberValue("D" + i).ToString() == eAttend.EP.ToString())
                    {
                        temp = temp + 0.5;
                    }
                    else if (GetMemberValue("D" + i).ToString() == eAttend.EL.ToString())
                    {
                        temp = temp + 0.5;
                    }
                    else if (GetMemberValue("D" + i).ToString() == eAttend.EA.ToString())
                    {
                        temp = temp + 0.5;
                    }
                    else if (GetMemberValue("D" + i).ToString() == eAttend.HE.ToString())
                    {
                        temp = temp + 0.5;
                    }
                    else if (GetMemberValue("D" + i).ToString() == eAttend.PE.ToString())
                    {
                        temp = temp + 0.5;
                    }
                    else if (GetMemberValue("D" + i).ToString() == eAttend.LE.ToString())
                    {
                        temp = temp + 0.5;
                    }
                    else if (GetMemberValue("D" + i).ToString() == eAttend.AE.ToString())
                    {
                        temp = temp + 0.5;
                    }
                    else if (GetMemberValue("D" + i).ToString() == eAttend.LP.ToString())
                    {
                        temp = temp + 0.5;
                    }
                    else if (GetMemberValue("D" + i).ToString() == eAttend.PL.ToString())
                    {
                        temp = temp + 0.5;
                    }

                }
                return temp;
            }
        }
        /// <summary>
        /// A counts one day; PA, AP, EA and AE each count half. A half-absent code such as PA
        /// therefore also adds half to Present, so the two totals split that day between them.
        /// </summary>
        public double Absent
        {
            get
            {
                double temp = 0;
                for (int i = 1; i <= DaysinMonth; i++)
                {
                    if (GetMemberValue("D" + i).ToString() == eAttend.A.ToString())
                    {
                        temp++;
                    }
                    else if (GetMemberValue("D" + i).ToString() == eAttend.PA.ToString())
                    {
                        temp = temp + 0.5;
                    }
                    else if (GetMemberValue("D" + i).ToString() == eAttend.AP.ToString())
                    {
                        temp = temp + 0.5;
                    }
                    else if (GetMemberValue("D" + i).ToString() == eAttend.EA.ToString())
                    {
                        temp = temp + 0.5;
                    }
                    else if (GetMemberValue("D" + i).ToString() == eAttend.AE.ToString())
                    {
                        temp = temp + 0.5;
                    }
                }
                return temp;
            }
        }
        /// <summary>
        /// L counts one day; LH, LP, PL, EL and LE each count half. These mixed codes likewise add
        /// their other half to Present or HoliDay, for example LP adds 0.5 to Present and 0.5 here.
        /// </summary>
        public double Leave
        {
            get
            {
                double temp = 0;
                for (int i = 1; i <= DaysinMonth; i++)
                {
                    if (GetMemberValue("D" + i).ToString() == eAttend.L.ToString())
                    {
                        temp++;
                    }
                    else if (GetMemberValue("D" + i).ToString() == eAttend.LH.ToString())
                    {
                        temp = temp + 0.5;
                    }
                    else if (GetMemberValue("D" + i).ToString() == eAttend.LP.ToString())
                    {
                        temp = temp + 0.5;
                    }
                    else if (GetMemberValue("D" + i).ToString() == eAttend.PL.ToString())
                    {
                        temp = temp + 0.5;
                    }
                    else if (GetMemberValue("D" + i).ToString() == eAttend.EL.ToString())
                    {
                        temp = temp + 0.5;
                    }
                    else if (GetMemberValue("D" + i).ToString() == eAttend.LE.ToString())
                    {
                        temp = temp + 0.5;
                    }
                }
                return temp;
            }
        }
        /// <summary>
        /// H counts a full day; HP, PH, AH, EH, HE and LH count half. WorkingDays subtracts this total,
        /// so a half-holiday leaves half a working day.
        /// </summary>
        public double HoliDay
        {
            get
            {
                double temp = 0;
                for (int i = 1; i <= DaysinMonth; i++)
                {
                    if (GetMemberValue("D" + i).ToString() == eAttend.H.ToString())
                    {
                        temp++;
                    }
                    else if (GetMemberValue("D" + i).ToString() == eAttend.HP.ToString())
                    {
                        temp = temp + 0.5;
                    }
                    else if (GetMemberValue("D" + i).ToString() == eAttend.PH.ToString())
                    {
                        temp = temp + 0.5;
                    }
                    else if (GetMemberValue("D" + i).ToString() == eAttend.AH.ToString())
                    {
                        temp = temp + 0.5;
                    }
                    else if (GetMemberValue("D" + i).ToString() == eAttend.EH.ToString())
                    {
                        temp = temp + 0.5;
                    }
                    else if (GetMemberValue("D" + i).ToString() == eAttend.HE.ToString())
                    {
                        temp = temp + 0.5;
                    }
                    else if (GetMemberValue("D" + i).ToString() == eAttend.LH.ToString())
                    {
                        temp = temp + 0.5;
                    }
                }
                return temp;
            }
        }
        /// <summary>
        /// Counts only the N code. WorkingDays does its own N count and does not read this
        /// property.
        /// </summary>
        public double NoDay
        {
            get
            {
                double temp = 0;
                for (int i = 1; i <= DaysinMonth; i++)
                {
                    if (GetMemberValue("D" + i).ToString() == eAttend.N.ToString())
                    {
                        temp++;
                    }
                }
                return temp;
            }
        }

        /// <summary>
        /// Each day column has the same setup: its caption is the day number, edits are posted to
        /// the object at once, and it is disabled whenever Admin is false. The totals find these
        /// columns by the exact names D1 to D31, so renaming one would silently drop that day from
        /// every total.
        /// </summary>
        [DisplayName("1")]
        [ImmediatePostData]
        [Appearance("Disable AttendanceRegisterDet.D1", Enabled = false, Criteria = "Admin= 'False'")]
        public eAttend D1 { get; set; }

        [DisplayName("2")]
        [ImmediatePostData]
        [Appearance("Disable AttendanceRegisterDet.D2", Enabled = false, Criteria = "Admin= 'False'")]
        public eAttend D2 { get; set; }

        [DisplayName("3")]
        [ImmediatePostData]
        [Appearance("Disable AttendanceRegisterDet.D3", Enabled = false, Criteria = "Admin= 'False'")]
        public eAttend D3 { get; set; }


        [DisplayName("4")]
        [ImmediatePostData]
        [Appearance("Disable AttendanceRegisterDet.D4", Enabled = false, Criteria = "Admin= 'False'")]
        public eAttend D4 { get; set; }


        [DisplayName("5")]
        [ImmediatePostData]
        [Appearance("Disable AttendanceRegisterDet.D5", Enabled = false, Criteria = "Admin= 'False'")]
        public eAttend D5 { get; set; }

        [DisplayName("6")]
        [ImmediatePostData]
        [Appearance("Disable AttendanceRegisterDet.D6", Enabled = false, Criteria = "Admin= 'False'")]
        public eAttend D6 { get; set; }


        [DisplayName("7")]
        [ImmediatePostData]
        [Appearance("Disable AttendanceRegisterDet.D7", Enabled = false, Criteria = "Admin= 'False'")]
        public eAttend D7 { get; set; }


        [DisplayName("8")]
        [ImmediatePostData]
        [Appearance("Disable AttendanceRegisterDet.D8", Enabled = false, Criteria = "Admin= 'False'")]
        public eAttend D8 { get; set; }


        [DisplayName("9")]
        [ImmediatePostData]
        [Appearance("Disable AttendanceRegisterDet.D9", Enabled = false, Criteria = "Admin= 'False'")]
        public eAttend D9 { get; set; }

        [DisplayName("10")]
        [ImmediatePostData]
        [Appearance("Disable AttendanceRegisterDet.D10", Enabled = false, Criteria = "Admin= 'False'")]
        public eAttend D10 { get; set; }

        [DisplayName("11")]
        [ImmediatePostData]
        [Appearance("Disable AttendanceRegisterDet.D11", Enabled = false, Criteria = "Admin= 'False'")]
        public eAttend D11 { get; set; }


        [DisplayName("12")]
        [ImmediatePostData]
        [Appearance("Disable AttendanceRegisterDet.D12", Enabled = false, Criteria = "Admin= 'False'")]
        public eAttend D12 { get; set; }

        [DisplayName("13")]
        [ImmediatePostData]
        [Appearance("Disable AttendanceRegisterDet.D13", Enabled = false, Criteria = "Admin= 'False'")]
        public eAttend D13 { get; set; }

        [DisplayName("14")]
        [ImmediatePostData]
        [Appearance("Disable AttendanceRegisterDet.D14", Enabled = false, Criteria = "Admin= 'False'")]
        public eAttend D14 { get; set; }

        [DisplayName("15")]
        [ImmediatePostData]
        [Appearance("Disable AttendanceRegisterDet.D15", Enabled = false, Criteria = "Admin= 'False'")]
        public eAttend D15 { get; set; }

        [DisplayName("16")]
        [ImmediatePostData]
        [Appearance("Disable AttendanceRegisterDet.D16", Enabled = false, Criteria = "Admin= 'False'")]
        public eAttend D16 { get; set; }


        [DisplayName("17")]
        [ImmediatePostData]
        [Appearance("Disable AttendanceRegisterDet.D17", Enabled = false, Criteria = "Admin= 'False'")]
        public eAttend D17 { get; set; }

        [DisplayName("18")]
        [ImmediatePostData]
        [Appearance("Disable AttendanceRegisterDet.D18", Enabled = false, Criteria = "Admin= 'False'")]
        public eAttend D18 { get; set; }


        [DisplayName("19")]
        [ImmediatePostData]
        [Appearance("Disable AttendanceRegisterDet.D19", Enabled = false, Criteria = "Admin= 'False'")]
        public eAttend D19 { get; set; }


        [DisplayName("20")]
        [ImmediatePostData]
        [Appearance("Disable AttendanceRegisterDet.D20", Enabled = false, Criteria = "Admin= 'False'")]
        public eAttend D20 { get; set; }

        [DisplayName("21")]
        [ImmediatePostData]
        [Appearance("Disable AttendanceRegisterDet.D21", Enabled = false, Criteria = "Admin= 'False'")]
        public eAttend D21 { get; set; }


        [DisplayName("22")]
        [ImmediatePostData]
        [Appearance("Disable AttendanceRegisterDet.D22", Enabled = false, Criteria = "Admin= 'False'")]
        public eAttend D22 { get; set; }

        [DisplayName("23")]
        [ImmediatePostData]
        [Appearance("Disable AttendanceRegisterDet.D23", Enabled = false, Criteria = "Admin= 'False'")]
        public eAttend D23 { get; set; }

        [DisplayName("24")]
        [ImmediatePostData]
        [Appearance("Disable AttendanceRegisterDet.D24", Enabled = false, Criteria = "Admin= 'False'")]
        public eAttend D24 { get; set; }


        [DisplayName("25")]
        [ImmediatePostData]
        [Appearance("Disable AttendanceRegisterDet.D25", Enabled = false, Criteria = "Admin= 'False'")]
        public eAttend D25 { get; set; }

        [DisplayName("26")]
        [ImmediatePostData]
        [Appearance("Disable AttendanceRegisterDet.D26", Enabled = false, Criteria = "Admin= 'False'")]
        public eAttend D26 { get; set; }


        [DisplayName("27")]
        [ImmediatePostData]
        [Appearance("Disable AttendanceRegisterDet.D27", Enabled = false, Criteria = "Admin= 'False'")]
        public eAttend D27 { get; set; }


        [DisplayName("28")]
        [ImmediatePostData]
        [Appearance("Disable AttendanceRegisterDet.D28", Enabled = false, Criteria = "Admin= 'False'")]
        public eAttend D28 { get; set; }

        /// <summary>
        /// Disabled in months shorter than 29 days. This matches the totals loop, which stops at
        /// DaysinMonth.
        /// </summary>
        [Appearance("AttendanceRegisterD.D29 A", Enabled = false, Criteria = "DaysinMonth<29")]
        [DisplayName("29")]
        [ImmediatePostData]
        [Appearance("Disable AttendanceRegisterDet.D29", Enabled = false, Criteria = "Admin= 'False'")]
        public eAttend D29 { get; set; }

        /// <summary>
        /// Disabled in months shorter than 30 days.
        /// </summary>
        [Appearance("AttendanceRegisterD.D30", Enabled = false, Criteria = "DaysinMonth<30")]
        [DisplayName("30")]
        [ImmediatePostData]
        [Appearance("Disable AttendanceRegisterDet.D30", Enabled = false, Criteria = "Admin= 'False'")]
        public eAttend D30 { get; set; }

        /// <summary>
        /// Disabled in months shorter than 31 days, so it is editable only when the master reports
        /// a 31-day month.
        /// </summary>
        [Appearance("AttendanceRegisterD.D31", Enabled = false, Criteria = "DaysinMonth<31")]
        [DisplayName("31")]
        [ImmediatePostData]
        [Appearance("Disable AttendanceRegisterDet.D31", Enabled = false, Criteria = "Admin= 'False'")]
        public eAttend D31 { get; set; }  
    }
}
