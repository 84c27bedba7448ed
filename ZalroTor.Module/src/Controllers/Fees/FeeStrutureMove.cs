/*
 * Lets a user copy their school's fee structure from the previous academic year into the current
 * year, from the FeeStructure list view. OnActivated shows the PreviousStructure action only when
 * the current year and the year before it both exist and the school has no current-year fee rows.
 * Executing the action repeats those lookups, copies each previous-year row that has FeeName and
 * FeeIndex into a new current-year row, commits them in one call and refreshes the view. The
 * school and year objects are kept in fields that both paths overwrite.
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
using System.Collections;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Settings;
namespace ZalroTor.Module.Controllers.Fees
{
    public class FeeStrutureMove : ViewController<DevExpress.ExpressApp.ListView>
    {
        SimpleAction actionFeeStruture;
        private Session mySession;
        School objSchool;
        AcademicYearMaster objCurrentAcademicYear;
        AcademicYearMaster objprevAcademicYear;
        public static GridView myGridView;
        private System.ComponentModel.IContainer components = null;
        public FeeStrutureMove()
        {
            InitializeComponent();
            // Target required Views (via the TargetXXX properties) and create their Actions.
            this.RegisterActions(components);

            this.TargetViewType = ViewType.ListView;
            this.TargetObjectType = typeof(FeeStructure);
            actionFeeStruture = new SimpleAction(this, "IDPreviousStructure", DevExpress.Persistent.Base.PredefinedCategory.Edit);
            actionFeeStruture.Caption = "PreviousStructure";
            actionFeeStruture.ImageName = "ModelEditor_Alphabetic";
            actionFeeStruture.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.Image;
            actionFeeStruture.Execute += new SimpleActionExecuteEventHandler(actionFeeStruture_Execute);
        }

        protected override void OnActivated()
        {
            base.OnActivated();

            if (this.View.ObjectTypeInfo.Type == typeof(FeeStructure))
            {
                // The action starts hidden, so each early return below leaves it hidden when a
                // year is missing.
                actionFeeStruture.Active.SetItemValue("ObjectType", false);
                objCurrentAcademicYear = base.ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                if (objCurrentAcademicYear == null)
                    return;

                // The previous year is the row whose StartYear and EndYear are each one less than
                // the current year's. If the stored values are not exact neighbours, no row
                // matches and the action stays hidden.
                int StartYear = Convert.ToInt32(objCurrentAcademicYear.StartYear) - 1;
                int EndYear = Convert.ToInt32(objCurrentAcademicYear.EndYear) - 1;

                objprevAcademicYear = base.ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("StartYear = ? and EndYear = ?", StartYear, EndYear));
                if (objprevAcademicYear == null)
                    return;
                // This visibility check counts rows of the user's school. The copy itself checks
                // only the user's school, and only rows that have FeeName and FeeIndex.
                objSchool = base.ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
                IList<FeeStructure> objList = base.ObjectSpace.GetObjects<FeeStructure>(CriteriaOperator.Parse("AcademicYearId = ? And SchoolId = ?", objCurrentAcademicYear, objSchool));
                if (objList.Count == 0)
                {

                    // This branch is reached only for FeeStructure views, so the comparison is
                    // true and the action is shown whenever the current year has no rows for the
                    // school.
                    actionFeeStruture.Active.SetItemValue("ObjectType", this.View.ObjectTypeInfo.Type == typeof(FeeStructure));
                }
                else
                {
                    // Once any current-year fee row exists the action is hidden, so the copy is
                    // not offered a second time.
                    actionFeeStruture.Active.SetItemValue("ObjectType", false);
                }
            }
            else
            {
                actionFeeStruture.Active.SetItemValue("ObjectType", false);
            }
        }
        /// <summary>
        /// Reads and writes through the controller's object space. A missing school, current year
        /// or previous year ends the method without any message.
        /// </summary>
        private void fnShowTransfer(Session session)
        {
            objSchool = base.ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
            if (objSchool == null)
                return;

            objCurrentAcademicYear = base.ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
            if (objCurrentAcademicYear == null)
                return;

            int StartYear = Convert.ToInt32(objCurrentAcademicYear.StartYear) - 1;
            int EndYear = Convert.ToInt32(objCurrentAcademicYear.EndYear) - 1;

            objprevAcademicYear = base.ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("StartYear = ? and EndYear = ?", StartYear, EndYear));
            if (objprevAcademicYear == null)
                return;
            try
            {
                IList<FeeStructure> objList = base.ObjectSpace.GetObjects<FeeStructure>(CriteriaOperator.Parse("AcademicYearId=? And SchoolId=? and FeeName is Not null and FeeIndex is Not null ", objCurrentAcademicYear, objSchool));
                // A non-empty result means the structure already exists, so the method only shows
                // an information message.
                if (objList.Count == 0)
                {
                    // The wait form opens only on the copy path. The finally block's
                    // CloseForm(false) does not throw when the form was never shown.
                    DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(WaitForm1));
                    IList<FeeStructure> objPrevYearList = base.ObjectSpace.GetObjects<FeeStructure>(CriteriaOperator.Parse("AcademicYearId=? And SchoolId=? and FeeName is Not null and FeeIndex is Not null ", objprevAcademicYear, objSchool));
                    foreach (var objitem in objPrevYearList)
                    {
                        // Each copy keeps every listed field of its source except AcademicYearId,
                        // which is set to the current year. SchoolId comes from the source row,
                        // which the filter limits to the user's school.
                        FeeStructure objcontent = base.ObjectSpace.CreateObject<FeeStructure>();
                        objcontent.AcademicYearId = objCurrentAcademicYear;
                        objcontent.ClassName = objitem.ClassName;
                        objcontent.Amount = objitem.Amount;
                        objcontent.FeeIndex = objitem.FeeIndex;
                        objcontent.FeeName = objitem.FeeName;
                        objcontent.FeeType = objitem.FeeType;
                        objcontent.SchoolId = objitem.SchoolId;
                        objcontent.SectionGroup = objitem.SectionGroup;
                        objcontent.OptionalSubject = objitem.OptionalSubject;
                        objcontent.Save();
                    }
                    // The new rows are committed together after the loop. If creating a row
                    // throws, the commit is never reached, nothing from this run is written, and
                    // the catch shows the error text.
                    base.ObjectSpace.CommitChanges();
                    // Refresh reloads the view's objects so the copied rows appear in the list.
                    View.ObjectSpace.Refresh();
                    DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("Sucess", " Last Year Fee Structure Import Sucessfully ...!");
                }
                else
                {
                    DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("Information", "Fee Structure Already Created.....!");
                }

            }
            catch (Exception err)
            {
                DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("Information", err.Message);
            }
            finally
            {
                DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm(false);
            }

        }
        /// <summary>
        /// Stores the current object space's session in mySession before the transfer runs.
        /// </summary>
        void actionFeeStruture_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            mySession = ((XPObjectSpace)(ObjectSpace)).Session;
            this.fnShowTransfer(mySession);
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
