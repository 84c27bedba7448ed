/*
 * Generates timetable allotment records from the staff subject-handling assignments of the current
 * academic year and school, through a list-view action captioned Export. OnActivated shows the
 * action only while no allotment linked to a subject handling exists for the year and school given
 * by Captions, so generation runs once per year and school. The handler builds one Allotment per
 * StaffClassSubjectHandling and flags in-charge staff by looking up StaffClassInCharge. It commits
 * the whole batch in one step and then hides the action. Any exception rolls the batch back.
 */
using System;
using System.Collections.Generic;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Actions;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraSplashScreen;
using DevExpress.Xpo;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.TimeTable;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using DevExpress.ExpressApp.Win.Core;

namespace ZalroTor.Module.Win.TT
{
    public class TTAllotment : ViewController
    {
        /// <summary>
        /// The only action of this controller; its Active entry "ObjectType" is set both in
        /// OnActivated and after a successful run.
        /// </summary>
        private SimpleAction ClassSection_Alloted;
        private IContainer components = null;

        public TTAllotment()
        {
            InitializeComponent();
            RegisterActions(components);
            TargetObjectType = typeof(StaffClassSubjectHandling);
            ClassSection_Alloted = new SimpleAction(this, "TTAllotment", DevExpress.Persistent.Base.PredefinedCategory.Tools);
            ClassSection_Alloted.Caption = "Export";
            ClassSection_Alloted.ImageName = "ModelEditor_Alphabetic";
            ClassSection_Alloted.TargetObjectType = typeof(StaffClassSubjectHandling);
            ClassSection_Alloted.TargetViewType = ViewType.ListView;
            ClassSection_Alloted.Execute += new SimpleActionExecuteEventHandler(ClassSection_Alloted_Execute);
        }
        protected override void OnActivated()
        {
            base.OnActivated();
            if (View.ObjectTypeInfo.Type == typeof(StaffClassSubjectHandling))
            {
                // Finds allotments that already point to a subject handling for the session's year
                // and school; the year and school Oids are passed as strings.
                IList<Allotment> oAllotment = ObjectSpace.GetObjects<Allotment>(CriteriaOperator.Parse("SubjectHandling is not null and AcademicYearId=? and SchoolId=?", Captions.Ayear.Oid.ToString(), Captions.School.Oid.ToString()));
                if (oAllotment == null)
                    return;
                // With no such allotment the type test is true inside this branch, so the action
                // is shown; any existing allotment, e.g. from a previous Export, hides it.
                if (oAllotment.Count == 0)
                    ClassSection_Alloted.Active.SetItemValue("ObjectType", View.ObjectTypeInfo.Type == typeof(StaffClassSubjectHandling));
                else
                    ClassSection_Alloted.Active.SetItemValue("ObjectType", false);
            }
        }
        private void ClassSection_Alloted_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            try
            {
                Allotment _Allotment;
                bool inCharge = false;
                SplashScreenManager.ShowForm(typeof(WaitForm1));

                // Year and school come from the criteria functions CurrentAcademicYearId() and
                // CurrentUserSchoolId(), and every handling and in-charge lookup below filters on
                // them.
                AcademicYearMaster AcaYearid = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                School SchID = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));

                IList<StaffClassSubjectHandling> oStaffClassSubjectHandling = ObjectSpace.GetObjects<StaffClassSubjectHandling>(CriteriaOperator.Parse("AcademicYearId=? and SchoolId=?", AcaYearid, SchID));
                // Counter for Allotment.ID: the first handling returned gets "1", the second "2",
                // and so on.
                int i = 1;
                foreach (StaffClassSubjectHandling oHandling in oStaffClassSubjectHandling)
                {
                    // Reset for each handling so a match on one staff row does not carry over to
                    // the next.
                    inCharge = false;
                    // A row counts as in charge only when a StaffClassInCharge row matches the
                    // same staff, class and section. For example, a teacher handling two subjects
                    // in the class they lead gets InCharge true on both allotments.
                    StaffClassInCharge oClassInCharge = ObjectSpace.FindObject<StaffClassInCharge>(CriteriaOperator.Parse("AcademicYearId=? and SchoolId=? and StaffName=? and InChargeClass=? and  InChargeSection=? ", AcaYearid, SchID, oHandling.StaffName, oHandling.ClassName, oHandling.SectionName));
                    if (oClassInCharge != null)
                        inCharge = true;
                   
                    _Allotment = ObjectSpace.CreateObject<Allotment>();
                    _Allotment.ID = (i++).ToString();
                    _Allotment.Division = oHandling.SectionName;
                    // A handling without a subject throws here, and the catch then rolls back the
                    // whole batch.
                    _Allotment.SubjectName = oHandling.SubjectName.SubjectName;
                    _Allotment.StaffName = oHandling.StaffName;
                    // A weekly period count of 0 is treated as unset and replaced by 8; any other
                    // value is copied unchanged.
                    if (oHandling.WeeklyNoOfPeriod == 0)
                        _Allotment.NoOfPeriods = 8;
                    else
                        _Allotment.NoOfPeriods = oHandling.WeeklyNoOfPeriod; ;
                    _Allotment.ContinousPeriods = 1;
                    _Allotment.InCharge = inCharge;
                    // This link is what the OnActivated query looks for, so it keeps the action
                    // hidden on later activations.
                    _Allotment.SubjectHandling = oHandling;
                    _Allotment.AcademicYearId = oHandling.AcademicYearId;
                    _Allotment.SchoolId = oHandling.SchoolId;
                    _Allotment.Save();
                }
                // Single commit for all allotments: either every handling gets one or, after the
                // rollback below, none does.
                ObjectSpace.CommitChanges();
                ClassSection_Alloted.Active.SetItemValue("ObjectType", false);
            }
            catch (Exception ex)
            {
                // Discards every uncommitted allotment created in this run before showing the
                // message.
                ObjectSpace.Rollback();
                Messaging.DefaultMessaging.Show("Information", ex.Message);
            }
            finally
            {
                // Closes the wait form opened at the start of the try, whether the run succeeded
                // or failed.
                SplashScreenManager.CloseForm();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the container that the constructor passes to RegisterActions, so it must run
        /// first.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
