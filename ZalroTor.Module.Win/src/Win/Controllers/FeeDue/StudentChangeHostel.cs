/*
 * Adds a Change Hostel action to StudentSection list views. The action opens a dialog for the
 * selected student and records a hostel activation, stop or cancellation. OnActivated hides the
 * action and subscribes to object changes and current-row changes; UpdateView then re-enables it
 * only when the focused row's Transport flag is false. On execution the dialog supplies a fee
 * type, a starting fee index and an action type. The code looks up the student's Hostel record for
 * the row's school and academic year, creates or updates it with a HostelDetail row, flips the
 * row's Hostel flag and commits the object space once at the end.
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
using DevExpress.XtraSplashScreen;

namespace ZalroTor.Module.Win.Controllers.FeeDue
{
    /// <summary>
    /// Typed to ListView, so View is always a list; the constructor also sets TargetViewType and
    /// limits the action to StudentSection objects.
    /// </summary>
    public class StudentChangeHostel : ViewController<DevExpress.ExpressApp.ListView>
    {
        
        /// <summary>
        /// The single action this controller exposes; its Active item keyed "ObjectType" is the
        /// switch that OnActivated and UpdateView toggle.
        /// </summary>
        SimpleAction actionStuTransfer;
        Session mySession;
        School objSchool;
        AcademicYearMaster objCurrentAcademicYear;
        AcademicYearMaster objprevAcademicYear;
        ClassMaster objClass;
        SectionMaster objSection;
        ClassMaster objToClass;
        ERPMaster ObjGroup;
        Boolean valid = true;
        StudentSection objStudentSection;
        /// <summary>
        /// Row the action works on, reassigned by UpdateView on each focus or object change and
        /// again from the event arguments in actionStuTransfer_Execute.
        /// </summary>
        StudentSection CurrentObj;
        public static DevExpress.XtraGrid.Views.Grid.GridView myGridView;
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// The designer container is created before RegisterActions uses it; the action is
        /// constructed afterwards with this controller as its owner.
        /// </summary>
        public StudentChangeHostel()
        {
            InitializeComponent();
            RegisterActions(components);
            TargetViewType = ViewType.ListView;

            actionStuTransfer = new SimpleAction(this, "Change Hostel", PredefinedCategory.Edit);
            actionStuTransfer.ImageName = "BO_Category";
            actionStuTransfer.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage;
            actionStuTransfer.Execute += new SimpleActionExecuteEventHandler(actionStuTransfer_Execute);
            actionStuTransfer.TargetObjectType = typeof(StudentSection);
        }

        protected override void OnActivated()
        {
            base.OnActivated();

            // Only StudentSection lists get the handlers; the action starts inactive, so it
            // appears only after UpdateView has inspected the focused row.
            if(View.ObjectTypeInfo.Type == typeof (StudentSection))
            {
                actionStuTransfer.Active.SetItemValue("ObjectType", false);
                // Editing any StudentSection in this object space, not only the focused one,
                // re-runs UpdateView, so the action follows changes to the Transport flag.
                View.ObjectSpace.ObjectChanged += new EventHandler<DevExpress.ExpressApp.ObjectChangedEventArgs>(ObjectSpace_ObjectChanged);
                DevExpress.ExpressApp.ListView list = View;
                list.CurrentObjectChanged += new EventHandler(list_View_CurrentObjectChanged);
                UpdateView();
            }
        }
        void ObjectSpace_ObjectChanged(object sender, DevExpress.ExpressApp.ObjectChangedEventArgs e)
        {
            if (e.Object is StudentSection)
            {
                UpdateView();
            }
        }
        void list_View_CurrentObjectChanged(object sender, EventArgs e)
        {
            UpdateView();
        }
        void listPropertyEditor_ControlCreated(object sender, EventArgs e)
        {
            UpdateView();
        }
        /// <summary>
        /// Enables the action only while the focused StudentSection has Transport false; with no
        /// focused row it returns early and leaves the action's previous state unchanged.
        /// </summary>
        void UpdateView()
        {
            if(View.ObjectTypeInfo.Type == typeof(StudentSection))
            {
                CurrentObj = (StudentSection)View.CurrentObject;
                if (CurrentObj == null) return;
                if (((StudentSection)View.CurrentObject).Transport == false)
                    actionStuTransfer.Active.SetItemValue("ObjectType", true);
                else
                    actionStuTransfer.Active.SetItemValue("ObjectType", false);
            }
              
        }
        /// <summary>
        /// Nothing is written unless the dialog returns OK, and all object-space changes from the
        /// three action branches are committed together by the single CommitChanges call at the
        /// end.
        /// </summary>
        private void actionStuTransfer_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            mySession = ((XPObjectSpace)(View.ObjectSpace)).Session;
            CurrentObj = (StudentSection)e.CurrentObject;
            if (CurrentObj == null) return;
            eFeeType feeType;
            string actionType = "N";

            StudentChangeHostel_frm frmAttnGenerate = new StudentChangeHostel_frm();
            frmAttnGenerate.txtAdmnNo.Text = CurrentObj.StudentName.AdmissionNo;
            frmAttnGenerate.lbStudentlDetails.Text = CurrentObj.StudentName.StudentName.ToString();
            // Cancelling or closing the dialog exits before the wait form is shown, so the finally
            // block never runs without a matching ShowForm.
            if (frmAttnGenerate.ShowDialog() != (System.Windows.Forms.DialogResult.OK)) return;
            SplashScreenManager.ShowForm(typeof(WaitForm1));
            try
            {
                // The fee type is parsed from the combo's display text; a missing selection or
                // text that names no eFeeType member throws, and the catch block shows that
                // message instead of saving.
                feeType = (eFeeType)Enum.Parse(typeof(eFeeType), frmAttnGenerate.cboFeeType.SelectedItem.ToString());
                actionType = frmAttnGenerate.ActionType.ToString();
                // The starting fee index is the ConstantInfo whose Description matches the chosen
                // combo item; if none matches, constIndexFrom is null and the next line throws
                // into the catch block.
                ConstantInfo constIndexFrom = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName=? and Description=?", feeType, frmAttnGenerate.cboFeeIndexFrom.SelectedItem));
                ConstantInfo constIndexTo = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName=? and IndexValue=?", feeType, constIndexFrom.IndexValue == 1 ? constIndexFrom.IndexValue : constIndexFrom.IndexValue - 1));
                // FindObject returns a single Hostel for this row, school and year; every branch
                // below reuses it, and Stop or Cancel pass it, possibly null, as the MasterId
                // filter.
                Hostel objHostel = ObjectSpace.FindObject<Hostel>(CriteriaOperator.Parse("StudentName = ? and SchoolId= ? and AcademicYearId =?", CurrentObj, CurrentObj.SchoolId, CurrentObj.AcademicYearId));

                // Activate reuses an existing Hostel record or creates one, then always appends a
                // new HostelDetail effective now, so activating twice leaves two detail rows
                // without a StopDate.
                if (frmAttnGenerate.ActionType == StudentChangeTransport_frm.eActionType.Activate)
                {
                    // Both lookups select the Hostel constant with short code A; the first becomes
                    // the master's Status and the second the new detail's Status.
                    ConstantInfo constHostel = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = '{0}' and ShortDesc = '{1}'", (int)eConstantDescription.Hostel, 'A')));
                    ConstantInfo constMaster = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = '{0}' and ShortDesc= 'A'", (int)eConstantDescription.Hostel)));
                    CurrentObj.Hostel = true;

                    if (objHostel == null)
                    {
                        objHostel = ObjectSpace.CreateObject<Hostel>();
                        objHostel.AcademicYearId = CurrentObj.AcademicYearId;
                        objHostel.SchoolId = CurrentObj.SchoolId;
                        objHostel.StudentName = CurrentObj;
                        objHostel.HostelAdmissionDate = System.DateTime.Now;
                        // Admission date and fee type are set only when the master is newly
                        // created; a reactivated master keeps its earlier values, while Status
                        // below is updated either way.
                        objHostel.FeeType = feeType;
                    }
                    objHostel.Status = constHostel;
                    HostelDetail objHostelDetail = ObjectSpace.CreateObject<HostelDetail>();
                    objHostelDetail.MasterId = objHostel;
                    objHostelDetail.EffectiveFrom = System.DateTime.Now;
                    objHostelDetail.FeeType = feeType;
                    objHostelDetail.FeeIndexFrom = constIndexFrom;
                    objHostelDetail.Status = constMaster;
                    objHostel.HostelDetails.Add(objHostelDetail);
                    objHostelDetail.Save();
                    objHostel.Save();
                }

                // Stop and Cancel differ only in the status short code, D versus R, and the remark
                // text; both clear the row's Hostel flag even when no open detail exists, in which
                // case only that flag change is saved.
                if (frmAttnGenerate.ActionType == StudentChangeTransport_frm.eActionType.Stop)
                {
                    CurrentObj.Hostel = false;
                    // An open detail is one with no StopDate; it is closed with the current time
                    // as StopDate and the selected starting index as FeeIndexTo.
                    HostelDetail objHostelDetail = ObjectSpace.FindObject<HostelDetail>(CriteriaOperator.Parse("MasterId=? and StopDate is null", objHostel));
                    if (objHostelDetail != null)
                    {
                        ConstantInfo constHostel = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = '{0}' and ShortDesc= 'D'", (int)eConstantDescription.Hostel)));
                        objHostel.DiscontinueDate = System.DateTime.Now;
                        objHostel.Status = constHostel;
                        objHostelDetail.Status = constHostel;
                        objHostelDetail.StopDate = System.DateTime.Now;
                        objHostelDetail.FeeIndexTo = constIndexFrom;
                        objHostelDetail.Remarks = "Student Section Unchecked Automatically Stopped";
                        objHostelDetail.Save();
                        objHostel.Save();
                    }
                }

                if (frmAttnGenerate.ActionType == StudentChangeTransport_frm.eActionType.Cancel)
                {
                    CurrentObj.Hostel = false;
                    HostelDetail objHostelDetail = ObjectSpace.FindObject<HostelDetail>(CriteriaOperator.Parse("MasterId=? and StopDate is null", objHostel));
                    if (objHostelDetail != null)
                    {
                        ConstantInfo constHostel = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = '{0}' and ShortDesc= 'R'", (int)eConstantDescription.Hostel)));
                        objHostel.DiscontinueDate = System.DateTime.Now;
                        objHostel.Status = constHostel;
                        objHostelDetail.Status = constHostel;
                        objHostelDetail.StopDate = System.DateTime.Now;
                        objHostelDetail.FeeIndexTo = constIndexFrom;
                        objHostelDetail.Remarks = "Student Section Unchecked Automatically Cancel";
                        objHostelDetail.Save();
                        objHostel.Save();
                    }
                }
                // Saving the row here persists the flag change together with any Hostel and
                // HostelDetail objects created or changed above; an exception before this point
                // skips the commit.
                CurrentObj.Save();
                ObjectSpace.CommitChanges();
            }
            catch (Exception ex)
            {
                // Any failure, including the lookups and the enum parse above, is reported in a
                // message box rather than rethrown.
                XafMessageBox.ShowMessageBox(Application, ex.Message.ToString());
            }
            finally
            {
                // Runs on both success and failure, so the wait form shown before the try block is
                // always closed.
                SplashScreenManager.CloseForm();
            }

        }


        /// <summary>
        /// Disposes the container created in InitializeComponent only on an explicit dispose, not
        /// from a finalizer.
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
