/*
 * Copies the previous academic year's staff class-subject assignments for the user's school into
 * the current year, from the StaffClassSubjectHandling list view. Executing the Previous Handling
 * action looks up the school, the current year and the year before it. It refuses when
 * current-year rows already exist and otherwise creates one new row for each previous-year row.
 * All new rows are committed in a single call, and a message reports the outcome.
 */
using System;
using System.Collections.Generic;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.Actions;
using DevExpress.XtraGrid.Views.Grid;

using System.Windows.Forms;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StaffInfo;

namespace ZalroTor.Module.Controllers.Fees
{
    public class ImportSubjectHandling : ViewController<DevExpress.ExpressApp.ListView>
    {

        SimpleAction actionSubjectHandling;
        private Session mySession;
        private System.ComponentModel.IContainer components = null;

        public ImportSubjectHandling()
        {
            InitializeComponent();
            // Target required Views (via the TargetXXX properties) and create their Actions.
            this.RegisterActions(components);

            this.TargetViewType = ViewType.ListView;
            this.TargetObjectType = typeof(StaffClassSubjectHandling);
            actionSubjectHandling = new SimpleAction(this, "PreviousHandling", DevExpress.Persistent.Base.PredefinedCategory.Edit);
            actionSubjectHandling.Caption = "Previous Handling";
            actionSubjectHandling.ImageName = "ModelEditor_Alphabetic";
            actionSubjectHandling.Execute += new SimpleActionExecuteEventHandler(actionSubjectHandling_Execute);
        }
        protected override void OnActivated()
        {
            base.OnActivated();
            // Every activation sets the action active under the "ObjectType" key.
            actionSubjectHandling.Active.SetItemValue("ObjectType", true);
        }
        /// <summary>
        /// A missing school or year ends the method without a message; every other outcome shows
        /// one.
        /// </summary>
        private void fnImportSubjectHandling(Session session)
        {
            School objSchool = base.ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
            if (objSchool == null)
                return;


            AcademicYearMaster objAcademicYear = base.ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
            if (objAcademicYear == null)
                return;

            // The previous year must have a StartYear and EndYear each exactly one lower than the
            // current year's values.
            int StartYear = Convert.ToInt32(objAcademicYear.StartYear) - 1;
            int EndYear = Convert.ToInt32(objAcademicYear.EndYear) - 1;

            AcademicYearMaster PrevAcademicYear = base.ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("StartYear = ? and EndYear = ?", StartYear, EndYear));
            if (PrevAcademicYear == null)
                return;

            // Previous-year rows are filtered by school, and nothing is copied when the school
            // already has current-year rows, so running the action again creates no copies.
            if (base.ObjectSpace.GetObjectsCount(typeof(StaffClassSubjectHandling), CriteriaOperator.Parse("AcademicYearId = ? and SchoolId = ?", objAcademicYear, objSchool)) > 0)
            {
                DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("Import", " Current Year Staff Class Wise Subject Handling Already Exists ...!");
                return;
            }
            IList<StaffClassSubjectHandling> objList = base.ObjectSpace.GetObjects<StaffClassSubjectHandling>(CriteriaOperator.Parse("AcademicYearId = ? and SchoolId = ?", PrevAcademicYear, objSchool));

            // When the previous year has no rows for the school, nothing is created and no wait
            // form opens.
            if (objList.Count == 0)
                DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("Import", " Last Year Staff Class Wise Subject Handling Not Found ...!");
            else
            {
                DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(WaitForm1));
                try
                {
                    foreach (var objitem in objList)
                    {
                        // Each new row keeps the source's staff, class, section, subject and
                        // subject type; only the academic year is replaced.
                        var objHandling = base.ObjectSpace.CreateObject<StaffClassSubjectHandling>();
                        objHandling.StaffName = objitem.StaffName;
                        objHandling.ClassName = objitem.ClassName;
                        objHandling.SectionName = objitem.SectionName;
                        objHandling.SubjectName = objitem.SubjectName;
                        objHandling.SubjectType = objitem.SubjectType;
                        objHandling.AcademicYearId = objAcademicYear;
                        // SchoolId is taken from the source row, which the query limits to the
                        // user's school.
                        objHandling.SchoolId = objitem.SchoolId;
                        objHandling.Save();
                    }

                    // A single commit after the loop writes all copies together. If creating or
                    // committing throws, the catch shows an error message instead of the success
                    // message.
                    this.View.ObjectSpace.CommitChanges();
                    // The view is refreshed only if it is still set, so the copied rows show up in
                    // the list.
                    if (this.View != null)
                        this.View.Refresh();

                    // The wait form is closed before the success message, so the message appears
                    // after the form is gone.
                    DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                    DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("Import", " Last Year Staff Class Wise Subject Handling Import Sucessfully ...!");

                }
                catch
                {
                    // The exception's details are discarded: a fixed error message is shown and
                    // then the wait form is closed.
                    DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("Error", "Last Year Staff Class Wise Subject Handling Import Not Sucessfully ...!");
                    DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                }
            }
        }
        /// <summary>
        /// Stores the object space's session in mySession and hands it to the import.
        /// </summary>
        void actionSubjectHandling_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            mySession = ((XPObjectSpace)(base.ObjectSpace)).Session;
            this.fnImportSubjectHandling(mySession);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
