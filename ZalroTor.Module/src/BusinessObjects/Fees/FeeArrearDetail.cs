/*
 * A persistent XPO record of an arrear amount owed on one FeeMaster entry by a StudentSection,
 * listed under the Fees navigation group.
 */
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using System.ComponentModel;
using DevExpress.Persistent.Base.General;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Xpo;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Fees;

namespace ZalroTor.Module.BusinessObjects.Fees
{
    [DevExpress.Persistent.Base.DefaultClassOptions]
    [NavigationItem(true, GroupName = "Fees")]
    [System.ComponentModel.DisplayName("Fee Arrear Detail")]
    [DefaultProperty("ReceiptNo")]
    public class FeeArrearDetail : BaseObject, IAcademicYearDependent, ISchoolDependent
    {

        /// <summary>
        /// XPO needs this Session constructor to load and create instances; AfterConstruction runs
        /// only for newly created objects and sets no defaults here.
        /// </summary>
        public FeeArrearDetail(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Each persistent property stores through SetPropertyValue, which compares the value,
        /// assigns the backing field and raises the change notification that XPO uses to track
        /// modifications.
        /// </summary>
        StudentSection objStudenName;
        public StudentSection StudentName
        {
            get
            {
                return objStudenName;
            }
            set
            {
                SetPropertyValue<StudentSection>("StudentName", ref objStudenName, value);
            }
        }

        FeeMaster objArrearFeeName;
        /// <summary>
        /// ImmediatePostData makes the editor write the chosen fee to the object as soon as it
        /// changes, not when focus leaves the editor.
        /// </summary>
        [ImmediatePostData]
        public FeeMaster ArrearFeeName
        {
            get
            {
                return objArrearFeeName;
            }
            set
            {
                SetPropertyValue<FeeMaster>("ArrearFeeName", ref objArrearFeeName, value);
            }
        }

        double douArrearAmount;
        public double ArrearAmount
        {
            get
            {
                return douArrearAmount;
            }
            set
            {
                SetPropertyValue<double>("ArrearAmount", ref douArrearAmount, value);
            }
        }
        /// <summary>
        /// Unlike the properties above, these auto-properties assign directly without
        /// SetPropertyValue, so setting them raises no change notification; both are hidden from
        /// list and detail views and satisfy the year and school interfaces.
        /// </summary>
        [VisibleInDetailView(false), VisibleInListView(false)]
        public ZalroTor.Module.BusinessObjects.Master.AcademicYearMaster AcademicYearId { get; set; }

        [VisibleInListView(false), VisibleInDetailView(false)]
        public ZalroTor.Module.BusinessObjects.Master.School SchoolId { get; set; }
    }
}
