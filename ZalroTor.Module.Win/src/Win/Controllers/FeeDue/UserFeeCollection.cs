/*
 * Adds an F10 User Fee Collection action to FeeReceipt and Challan views that shows a collection
 * summary for the current day. OnActivated deactivates the action and re-enables it only for those
 * two object types. On execution it resolves a school, academic year and user, then queries that
 * user's uncancelled documents dated today and the documents they cancelled today. It sums the
 * Payable of each document's detail lines and writes the counts and totals into a modal
 * FeeCollection dialog.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Win.SystemModule;
using DevExpress.ExpressApp.Win;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Validation;
using System.Windows.Forms;
using DevExpress.ExpressApp.Win.Templates;
using DevExpress.ExpressApp.Win.Controls;
using DevExpress.ExpressApp.Actions;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using DevExpress.Xpo.DB;
using ZalroTor.Module.BusinessObjects;
using DevExpress.ExpressApp.Xpo;
using DevExpress.XtraPivotGrid;
using DevExpress.Persistent.BaseImpl;
using ZalroTor.Module.BusinessObjects.Fees;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StudentInfo;

namespace ZalroTor.Module.Win.Controllers.FeeDue
{
    public class UserFeeCollection : ViewController
    {
        /// <summary>
        /// Its Active item keyed "ObjectType" is reset to false on every activation and set to true
        /// only by the type check in OnActivated.
        /// </summary>
        SimpleAction actionUserFeeCollection;
        Session mySession;
        School objSchool;
        AcademicYearMaster objAcademicYear;
        /// <summary>
        /// Replaced with a new FeeCollection form on every execution.
        /// </summary>
        FeeCollection feeCollectionForm;
        UserAccess objCurrentUser;
        private System.ComponentModel.IContainer components = null;

        public UserFeeCollection()
        {
            InitializeComponent();
            RegisterActions(components);
            // Placed in the ObjectsCreation category with F10 as its shortcut; the tooltip names
            // that key.
            actionUserFeeCollection = new SimpleAction(this, "UserFeeCollectionForm", PredefinedCategory.ObjectsCreation);
            actionUserFeeCollection.Caption = "User Fee Collection";
            actionUserFeeCollection.Shortcut = "F10";
            actionUserFeeCollection.ImageName = "BO_Contract";
            actionUserFeeCollection.ToolTip = "Key F10";
            actionUserFeeCollection.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage;
            actionUserFeeCollection.Execute += new SimpleActionExecuteEventHandler(actionUserFeeCollection_Execute);

        }
        public static DevExpress.XtraGrid.Views.Grid.GridView myGridView;

        /// <summary>
        /// Because the action is switched off first, any view other than a FeeReceipt or Challan
        /// view, including one without ObjectTypeInfo, ends with the action hidden.
        /// </summary>
        protected override void OnActivated()
        {
            base.OnActivated();
            actionUserFeeCollection.Active.SetItemValue("ObjectType", false);

            // TargetViewType is this controller's own setting; the ObjectTypeInfo null check
            // guards the type comparison below.
            if (TargetViewType == ViewType.DashboardView || View.ObjectTypeInfo == null)
                return;
            if (View.ObjectTypeInfo.Type == typeof(FeeReceipt) || View.ObjectTypeInfo.Type == typeof(Challan))
                actionUserFeeCollection.Active.SetItemValue("ObjectType", true);
        }

        /// <summary>
        /// Only the branch matching the current view type adds to the totals; for any other type
        /// every counter stays zero.
        /// </summary>
        private void actionUserFeeCollection_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            IObjectSpace _objectSpace = View.ObjectSpace;
            Session currentSession = ((XPObjectSpace)View.ObjectSpace).Session;
            // Each lookup filters Oid by a criteria function call; the results scope both queries
            // below and fill the user and school labels.
            objSchool = _objectSpace.FindObject<School>(CriteriaOperator.Parse("Oid=CurrentUserSchoolId()"));
            objAcademicYear = _objectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
            objCurrentUser = _objectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"));
            // Counts are numbers of documents and amounts are sums of Payable over their detail
            // lines, so a receipt with three lines adds 1 to totRec and three Payable values to
            // totAmt.
            double totAmt = 0;
            double totcancelAmt = 0;
            int totRec = 0;
            int totCancelRec = 0;

            if (View.ObjectTypeInfo.Type == typeof(FeeReceipt))
            {
                // Uncancelled receipts entered by this user match only when ReceiptDate equals
                // DateTime.Today, the local date at midnight; the cancellation query below uses a
                // range instead.
                XPCollection<FeeReceipt> _totrec = new XPCollection<FeeReceipt>(currentSession, CriteriaOperator.Parse("AcademicYearId=? and SchoolId=? and UserInput=? and ReceiptDate=? and Cancel='False'", objAcademicYear, objSchool, objCurrentUser, DateTime.Today));
                if (_totrec != null)
                {
                    if (_totrec.Count > 0)
                    {
                        foreach (FeeReceipt _totFeeRec in _totrec)
                        {
                            // Example: one receipt with details 100 and 50 plus one with a single
                            // 200 line gives totRec 2 and totAmt 350.
                            totRec += 1;
                            foreach (FeeReceiptDetail _feeRecDtls in _totFeeRec.FeeReceiptDetails)
                            {
                                totAmt = totAmt + _feeRecDtls.Payable;
                            }
                        }
                    }
                }

                // Cancellations match on CancelUser, not UserInput, so they count documents this
                // user cancelled today whoever entered them; the range runs from today's midnight
                // to the next midnight.
                XPCollection<FeeReceipt> _totCancelRec = new XPCollection<FeeReceipt>(currentSession, CriteriaOperator.Parse("AcademicYearId=? and SchoolId=? and CancelUser=? and CancelDate Between(?, ?) and Cancel='True'", objAcademicYear, objSchool, objCurrentUser, DateTime.Today, DateTime.Today.AddDays(1)));
                if (_totCancelRec != null)
                {
                    if (_totCancelRec.Count > 0)
                    {
                        foreach (FeeReceipt _totFeeRec in _totCancelRec)
                        {
                            totCancelRec += 1;
                            foreach (FeeReceiptDetail _feeRecDtls in _totFeeRec.FeeReceiptDetails)
                            {
                                totcancelAmt = totcancelAmt + _feeRecDtls.Payable;
                            }
                        }
                    }
                }
            }

            // Challan totals follow the same steps as the FeeReceipt totals, taking amounts from
            // ChallanDetails.
            if (View.ObjectTypeInfo.Type == typeof(Challan))
            {
                XPCollection<Challan> _totrec = new XPCollection<Challan>(currentSession, CriteriaOperator.Parse("AcademicYearId=? and SchoolId=? and UserInput=? and ReceiptDate=? and Cancel='False'", objAcademicYear, objSchool, objCurrentUser, DateTime.Today));
                if (_totrec != null)
                {
                    if (_totrec.Count > 0)
                    {
                        foreach (Challan _totFeeRec in _totrec)
                        {
                            totRec += 1;
                            foreach (ChallanDetail _feeRecDtls in _totFeeRec.ChallanDetails)
                            {
                                totAmt = totAmt + _feeRecDtls.Payable;
                            }
                        }
                    }
                }

                XPCollection<Challan> _totCancelRec = new XPCollection<Challan>(currentSession, CriteriaOperator.Parse("AcademicYearId=? and SchoolId=? and CancelUser=? and CancelDate Between(?, ?) and Cancel='True'", objAcademicYear, objSchool, objCurrentUser, DateTime.Today, DateTime.Today.AddDays(1)));
                if (_totCancelRec != null)
                {
                    if (_totCancelRec.Count > 0)
                    {
                        foreach (Challan _totFeeRec in _totCancelRec)
                        {
                            totCancelRec += 1;
                            foreach (ChallanDetail _feeRecDtls in _totFeeRec.ChallanDetails)
                            {
                                totcancelAmt = totcancelAmt + _feeRecDtls.Payable;
                            }
                        }
                    }
                }
            }

            // Totals use default double and int formatting under the current culture; the date
            // label shows DateTime.Now as a short date string.
            feeCollectionForm = new FeeCollection();
            feeCollectionForm.LabelDate.Text = System.DateTime.Now.ToShortDateString();
            feeCollectionForm.LabelAmount.Text = totAmt.ToString();
            feeCollectionForm.LabelReceipts.Text = totRec.ToString();
            feeCollectionForm.LabelUserName.Text = objCurrentUser.UserName;
            feeCollectionForm.LabelSchool.Text = objSchool.FullName;
            feeCollectionForm.LabelCancelAmount.Text = totcancelAmt.ToString();
            feeCollectionForm.LabelNoOfCancel.Text = totCancelRec.ToString();
            // The dialog is modal and its result is ignored; the summary is display-only and
            // nothing is saved.
            feeCollectionForm.ShowDialog();

        }
        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then defers to the base
        /// controller.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
