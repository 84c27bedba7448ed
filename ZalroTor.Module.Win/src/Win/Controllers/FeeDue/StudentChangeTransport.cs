/*
 * Adds two actions to list views for student transport records, which are kept as a
 * TransportEntryMaster per student, school and year with dated TransportEntryDetail rows.
 * ChangeTransport, on StudentSection lists, opens a dialog and then activates, stops, cancels or
 * changes the selected section's transport. Create Transport, on TransportEntryMaster lists, walks
 * the transport-enabled sections of the current school and year and builds or syncs the same
 * records. A detail row is open while StopDate is null; closing it sets StopDate, a status
 * constant and a reason, and a new row starts with EffectiveFrom set to now. Both handlers end by
 * pointing the section's TransportEntryNo at the master or null and committing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Transport;
using DevExpress.Data.Filtering;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace ZalroTor.Module.Win.Controllers.FeeDue
{
    public partial class StudentChangeTransport : ViewController<ListView>
    {
        /// <summary>
        /// Row-level action for StudentSection lists; UpdateView turns it on or off as the current
        /// row changes.
        /// </summary>
        private SimpleAction actionStuTransfer;
        /// <summary>
        /// Bulk action that only becomes active on TransportEntryMaster list views (see
        /// OnActivated).
        /// </summary>
        private DevExpress.ExpressApp.Actions.SimpleAction actionBulkTransport;
        /// <summary>
        /// Set from the XPO object space at the start of each action handler.
        /// </summary>
        private DevExpress.Xpo.Session mySession;
        School objSchool = null;
        AcademicYearMaster objCurrentAcademicYear = null, objprevAcademicYear = null;
        ClassMaster objClass = null;
        SectionMaster objSection = null;
        ClassMaster objToClass;
        ERPMaster ObjGroup = null;
        /// <summary>
        /// The section that UpdateView and actionStuTransfer_Execute both write to; the execute
        /// handler replaces it with the event's current object before use.
        /// </summary>
        StudentSection objStudentSection = null;
        StudentSection CurrentObj;
        public static DevExpress.XtraGrid.Views.Grid.GridView myGridView;
        bool valid = true;
        /// <summary>
        /// Both actions are built in code with this controller as owner, so the SimpleAction
        /// constructor registers them here rather than through the designer container.
        /// </summary>
        public StudentChangeTransport()
        {
            InitializeComponent();

            // Registers whatever the designer container holds; the two actions below register
            // themselves through their constructor.
            RegisterActions(components);
            TargetViewType = ViewType.ListView;
            // The id "ChangeTransport" becomes the action's caption unless the model overrides it.
            actionStuTransfer = new DevExpress.ExpressApp.Actions.SimpleAction(this, "ChangeTransport", DevExpress
                .Persistent.Base.PredefinedCategory.View);
            actionStuTransfer.ImageName = "BO_Category";
            actionStuTransfer.PaintStyle =
                DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage;
            actionStuTransfer.Execute += new SimpleActionExecuteEventHandler(actionStuTransfer_Execute);
            // Limits the action to views of StudentSection objects.
            actionStuTransfer.TargetObjectType = typeof(StudentSection);


            // Placed in PopupActions and limited to TransportEntryMaster views by the
            // TargetObjectType set below.
            this.actionBulkTransport = new DevExpress.ExpressApp.Actions.SimpleAction(this, "Create Transport", DevExpress.Persistent.Base.PredefinedCategory.PopupActions);
            this.actionBulkTransport.ImageName = "BO_Category";
            this.actionBulkTransport.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage;
            this.actionBulkTransport.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.actionBulkTransport_Execute);
            this.actionBulkTransport.TargetObjectType = typeof(TransportEntryMaster);
        }

        /// <summary>
        /// Wires the section-list events and sets the initial active state of both actions for the
        /// view's object type.
        /// </summary>
        protected override void OnActivated()
        {
            base.OnActivated();
            // The event hooks are made only on StudentSection lists, so other list views never
            // call UpdateView through them.
            if (View.ObjectTypeInfo.Type == typeof(StudentSection))
            {
                // Starts disabled; the UpdateView call below enables it if a non-hostel section is
                // current.
                actionStuTransfer.Active.SetItemValue("ObjectType", false);
                // Any edit to a StudentSection in the object space, such as toggling Hostel,
                // re-runs UpdateView so the action state follows the data.
                ObjectSpace.ObjectChanged += ObjectSpace_ObjectChanged;
                DevExpress.ExpressApp.ListView list = View;
                list.CurrentObjectChanged += new EventHandler(list_View_CurrentObjectChanged);
                // Sets the state for the row that is already current when the view opens.
                UpdateView();

            }

            // Defaults the bulk action to inactive under the "ObjectType" key for every view type.
            this.actionBulkTransport.Active.SetItemValue("ObjectType", false);

            if (View.ObjectTypeInfo.Type == typeof(TransportEntryMaster))
            {
                // Re-enables it only here; the compared value is always true inside this branch.
                this.actionBulkTransport.Active.SetItemValue("ObjectType", View.ObjectTypeInfo.Type == typeof(TransportEntryMaster));

            }


        }
        /// <summary>
        /// Ignores changes to other object types so that only section edits refresh the action.
        /// </summary>
        private void ObjectSpace_ObjectChanged(object sender, ObjectChangedEventArgs e)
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
        /// <summary>
        /// Forwards to UpdateView so the action state is recomputed when a list editor control is
        /// created.
        /// </summary>
        void listPropertyEditor_ControlCreated(object sender, EventArgs e)
        {
            UpdateView();
        }
        /// <summary>
        /// Enables ChangeTransport only when the current section is not a hostel student, matching
        /// the refusal in actionStuTransfer_Execute.
        /// </summary>
        void UpdateView()
        {
            if (View.ObjectTypeInfo.Type == typeof(StudentSection))
            {
                CurrentObj = (StudentSection)View.CurrentObject;
                // With no current row the method returns and the action keeps whatever state it
                // last had.
                if (CurrentObj == null)
                    return;
                if (!((StudentSection)View.CurrentObject).Hostel)
                    actionStuTransfer.Active.SetItemValue("ObjectType", true);
                else
                    actionStuTransfer.Active.SetItemValue("ObjectType", false);
            }
        }
        /// <summary>
        /// Syncs transport records for every section of the current school and year whose Transport
        /// flag is set, committing once per student and showing progress in a wait form.
        /// </summary>
        private void actionBulkTransport_Execute(object sender, DevExpress.ExpressApp.Actions.SimpleActionExecuteEventArgs e)
        {
            mySession = ((XPObjectSpace)(ObjectSpace)).Session;
            if (ObjectSpace == null)
                return;
            // CurrentUserSchoolId() and CurrentAcademicYearId() are criteria functions; without a
            // matching school or year the action returns before the wait form is shown.
            objSchool = ObjectSpace.FindObject<School>
                (CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
            if (objSchool == null)
                return;
            objCurrentAcademicYear = ObjectSpace.FindObject<AcademicYearMaster>
                   (CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
            if (objCurrentAcademicYear == null)
                return;
            #region Common ......
            // Count of sections processed so far, used for the progress caption.
            int cntr = 0;

            DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(WaitForm1));
            DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Processing Going On ............");

            try
            {

                // Only sections with Transport=True are fetched, so the loop works on students
                // currently marked as using transport.
                IList<ZalroTor.Module.BusinessObjects.StudentInfo.StudentSection> objStudentSections =
               ObjectSpace.GetObjects<ZalroTor.Module.BusinessObjects.StudentInfo.StudentSection>(
               CriteriaOperator.Parse("SchoolId= ? and AcademicYearId =? and Transport=True", objSchool, objCurrentAcademicYear));

                foreach (ZalroTor.Module.BusinessObjects.StudentInfo.StudentSection ss in objStudentSections)
                {
                    cntr = cntr + 1; int m1; long h1;
                    // Rough remaining time, assuming two seconds per section. Example: 100
                    // sections, cntr 10 gives s 90, s2 180, h1 3, m1 0, so the caption ends "( 3:0
                    // Secs )".
                    int s = objStudentSections.Count - cntr;
                    int s2 = (2 * s);

                    m1 = s2 % 60;
                    h1 = Math.Abs((s2) / 60);
                    DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Please Wait       " + cntr + " / " + objStudentSections.Count + "    ( " + h1 + ":" + m1 + " Secs )");
                    // One master per student, school and year; the lookup decides whether to
                    // create the record or update its open row.
                    TransportEntryMaster objTransportEntryMaster = ObjectSpace.FindObject<TransportEntryMaster>
                     (CriteriaOperator.Parse("StudentName = ? and SchoolId= ? and AcademicYearId =?", ss, ss.SchoolId, ss.AcademicYearId));
                    if (objTransportEntryMaster == null)
                    {
                        // A new master is only created when a bus stop is set; otherwise continue
                        // skips the link and the commit for this student.
                        if (ss.Transport == true && ss.BusStopName != null)
                        {
                            objTransportEntryMaster = ObjectSpace.CreateObject<TransportEntryMaster>();
                            objTransportEntryMaster.AcademicYearId = ss.AcademicYearId;
                            objTransportEntryMaster.SchoolId = ss.SchoolId;
                            // The new master and its first detail row both use the section's
                            // single bus stop for pickup and drop.
                            objTransportEntryMaster.StudentName = ss;
                            TransportEntryDetail objTransportEntryDetail = ObjectSpace.CreateObject<TransportEntryDetail>();

                            objTransportEntryDetail.StudentName = objTransportEntryMaster;
                            objTransportEntryDetail.PickupPoint = ss.BusStopName;
                            objTransportEntryDetail.DropPoint = ss.BusStopName;

                            objTransportEntryDetail.EffectiveFrom = DateTime.Now;
                            objTransportEntryMaster.TransportEntryDetail.Add(objTransportEntryDetail);


                        }
                        else
                        {
                            continue;
                        }


                    }
                    else
                    {
                        // The open row is the one with no StopDate; at most the first match is
                        // used.
                        TransportEntryDetail objTransportEntryDetail = ObjectSpace.FindObject<TransportEntryDetail>
                     (CriteriaOperator.Parse("StudentName=? and StopDate is null", objTransportEntryMaster));

                        if (objTransportEntryDetail != null)
                        {
                            // The open row is closed when its pickup point no longer matches the
                            // section's stop or transport is off.
                            if (objTransportEntryDetail.PickupPoint != ss.BusStopName || ss.Transport == false)
                            {
                                // Builds the criteria text with the enum's integer value for
                                // constantName and status code 'S'.
                                ConstantInfo objConstantInfo = ObjectSpace.FindObject<ConstantInfo>
                            (CriteriaOperator.Parse(string.Format("constantName = '{0}' and ShortDesc= 'S'", (int)ZalroTor.Module.BusinessObjects.eConstantMasterName.TransportStatus)));
                                objTransportEntryDetail.Status = objConstantInfo;
                                objTransportEntryDetail.StopDate = DateTime.Now;
                                objTransportEntryDetail.Reason = "Student Section Unchecked Automatically Stopped";
                            }



                            // Opens a replacement row starting now when the stop changed, using the
                            // section's stop for both pickup and drop.
                            if (ss.Transport == true && ss.BusStopName != null && objTransportEntryDetail.PickupPoint != ss.BusStopName)
                            {
                                TransportEntryDetail objTransportEntryDetaill;
                                objTransportEntryDetaill = ObjectSpace.CreateObject<TransportEntryDetail>();

                                objTransportEntryDetaill.StudentName = objTransportEntryMaster;
                                objTransportEntryDetaill.PickupPoint = ss.BusStopName;
                                objTransportEntryDetaill.DropPoint = ss.BusStopName;

                                objTransportEntryDetaill.EffectiveFrom = DateTime.Now;
                                objTransportEntryMaster.TransportEntryDetail.Add(objTransportEntryDetaill);

                            }
                        }
                        else
                        {
                            // The master exists but has no open row, so a new row starts now with
                            // the section's current stop.
                            TransportEntryDetail objTransportEntryDetaill;
                            objTransportEntryDetaill = ObjectSpace.CreateObject<TransportEntryDetail>();

                            objTransportEntryDetaill.StudentName = objTransportEntryMaster;
                            objTransportEntryDetaill.PickupPoint = ss.BusStopName;
                            objTransportEntryDetaill.DropPoint = ss.BusStopName;

                            objTransportEntryDetaill.EffectiveFrom = DateTime.Now;
                            objTransportEntryMaster.TransportEntryDetail.Add(objTransportEntryDetaill);
                        }
                    }
                    // Links the section to its master while Transport is set and clears the link
                    // otherwise.
                    if (ss.Transport == true)
                        ss.TransportEntryNo = objTransportEntryMaster;
                    else
                        ss.TransportEntryNo = null;

                    ss.Save();
                    // Commits inside the loop, so each student's changes are saved on their own;
                    // if an exception stops the loop, students already processed stay committed.
                    ObjectSpace.CommitChanges();
                }

                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Updation Processing SuccessFully ..............!");
                #endregion

            }
            catch (Exception ex)
            {
                // Any failure ends the loop and shows the exception message; the finally block
                // still closes the wait form.
                XafMessageBox.ShowMessageBox(Application, ex.Message.ToString());
            }
            finally
            {

                DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
            }





        }



        /// <summary>
        /// Opens StudentChangeTransport_frm for the selected section and applies the chosen action
        /// (Activate, Stop, Cancel or Change) to the section and its transport records, then
        /// commits.
        /// </summary>
        private void actionStuTransfer_Execute(object sender, DevExpress.ExpressApp.Actions.SimpleActionExecuteEventArgs e)
        {
            mySession = ((XPObjectSpace)(ObjectSpace)).Session;
            CurrentObj = (StudentSection)e.CurrentObject;
            if (CurrentObj == null)
                return;
            // Hostel students are refused here as well, even though UpdateView already disables
            // the action for them.
            if (CurrentObj.Hostel == true)
            {
                XafMessageBox.ShowMessageBox(Application, "Already Hostel Student Not Allowed");
                return;
            }
            ZalroTor.Module.BusinessObjects.eFeeType feeType;

            string Action = "N";
            // The transport fee structure for the current year and school supplies the fee type
            // used to find the fee index constants below.
            TransportFeeStructure objTransportFeeStructure = ObjectSpace.FindObject<TransportFeeStructure>
                (CriteriaOperator.Parse("AcademicYearId = CurrentAcademicYearId() and SchoolId = CurrentUserSchoolId()"));
            if (objTransportFeeStructure == null)
            {
                XafMessageBox.ShowMessageBox(Application, "Transport Fee Structure Not Generated");
                return;
            }
            feeType = objTransportFeeStructure.FeeType;
            ERPMaster objBusStop = null, objBusDropStop = null;
            StudentChangeTransport_frm f = new StudentChangeTransport_frm();
            f.txtAdmnNo.Text = CurrentObj.StudentName.AdmissionNo;
            f.lbStudentlDetails.Text = CurrentObj.StudentName.StudentName.ToString();
            // Nothing is changed unless the dialog returns OK.
            if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(WaitForm1));
                try
                {
                    Action = f.ActionType.ToString();
                    eTripType TripType = f.TripType;
                    // Each stop is looked up only for the trip types that use it, so a Pickup-only
                    // trip leaves objBusDropStop null and a Drop-only trip leaves objBusStop null.
                    if (TripType == eTripType.Pickup || TripType == eTripType.Both)
                        objBusStop = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>(CriteriaOperator.Parse("MasterName=36 and Description=?",
                              f.cboPickupBusStop.SelectedItem));
                    if (TripType == eTripType.Drop || TripType == eTripType.Both)
                        objBusDropStop = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>(CriteriaOperator.Parse("MasterName=36 and Description=?",
                              f.cboDropBusStop.SelectedItem));


                    // The effective-from choice in the dialog is matched by Description within the
                    // structure's fee type; if nothing matches, the next line throws and the catch
                    // shows the message.
                    ConstantInfo objConstantInfo = ObjectSpace.FindObject<ConstantInfo>
                    (CriteriaOperator.Parse("constantName=? and Description=?", feeType, f.cboEffectiveFrom.SelectedItem));

                    // The index just before the chosen one, kept at 1 when the chosen index is
                    // already 1. Example: IndexValue 3 looks up index 2, while IndexValue 1 looks
                    // up index 1. Change uses it as the closing index of the old row.
                    ConstantInfo objPreviousFeeIndex = ObjectSpace.FindObject<ConstantInfo>
                    (CriteriaOperator.Parse("constantName=? and IndexValue=?", feeType, objConstantInfo.IndexValue == 1 ? objConstantInfo.IndexValue : objConstantInfo.IndexValue - 1));

                    // May be null when the student has never had transport; Activate creates it,
                    // while Change needs it to exist before it opens a new row.
                    TransportEntryMaster objTransportEntryMaster = ObjectSpace.FindObject<TransportEntryMaster>
                     (CriteriaOperator.Parse("StudentName = ? and SchoolId= ? and AcademicYearId =?", CurrentObj, CurrentObj.SchoolId, CurrentObj.AcademicYearId));

                    // Activate sets the section's transport fields from the dialog and always adds
                    // a new open row, without closing any row that is already open.
                    if (f.ActionType == StudentChangeTransport_frm.eActionType.Activate)
                    {

                        // Mode of transport is set to the ModeOfTransport master entry whose
                        // ShortName is "ST".
                        CurrentObj.ModeOfTransport = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>(CriteriaOperator.Parse("MasterName = ? and ShortName = ?", ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.ModeOfTransport, "ST"));

                        CurrentObj.Transport = true;
                        CurrentObj.BusStopName = objBusStop;
                        CurrentObj.DropBusStopName = objBusDropStop;
                        CurrentObj.BusNo = f.txtBusNo.Text;
                        CurrentObj.DropBusNo = f.txtDropBusNo.Text;
                        if (objTransportEntryMaster == null)
                        {
                            objTransportEntryMaster = ObjectSpace.CreateObject<TransportEntryMaster>();
                            objTransportEntryMaster.AcademicYearId = CurrentObj.AcademicYearId;
                            objTransportEntryMaster.SchoolId = CurrentObj.SchoolId;
                            objTransportEntryMaster.StudentName = CurrentObj;
                        }

                        TransportEntryDetail objTransportEntryDetailA = ObjectSpace.CreateObject<TransportEntryDetail>();
                        objTransportEntryDetailA.TripType = TripType;
                        objTransportEntryDetailA.StudentName = objTransportEntryMaster;
                        objTransportEntryDetailA.PickupPoint = objBusStop;
                        objTransportEntryDetailA.DropPoint = objBusDropStop;

                        objTransportEntryDetailA.EffectiveFrom = DateTime.Now;

                        // The new row's fee starts at the index chosen in the dialog.
                        objTransportEntryDetailA.FeeIndexFrom = objConstantInfo;

                        objTransportEntryDetailA.PickupBusNo = CurrentObj.BusNo;
                        objTransportEntryDetailA.DropBusNo = CurrentObj.DropBusNo;
                        objTransportEntryMaster.TransportEntryDetail.Add(objTransportEntryDetailA);

                    }

                    // Stop clears the section's transport fields and closes the open row with
                    // status 'S', using the chosen index as FeeIndexTo.
                    if (f.ActionType == StudentChangeTransport_frm.eActionType.Stop)
                    {
                        CurrentObj.Transport = false;
                        CurrentObj.TransportEntryNo = null;
                        CurrentObj.BusStopName = null;
                        CurrentObj.DropBusStopName = null;
                        TransportEntryDetail objTransportEntryDetail = ObjectSpace.FindObject<TransportEntryDetail>
                    (CriteriaOperator.Parse("StudentName=? and StopDate is null", objTransportEntryMaster));

                        if (objTransportEntryDetail != null)
                        {
                            // Transport was set false just above, so this test passes whenever an
                            // open row exists.
                            if (objTransportEntryDetail.PickupPoint != objBusStop || CurrentObj.Transport == false)
                            {
                                ConstantInfo objTransportStatus = ObjectSpace.FindObject<ConstantInfo>
                                    (CriteriaOperator.Parse(string.Format("constantName = '{0}' and ShortDesc= 'S'", (int)ZalroTor.Module.BusinessObjects.eConstantMasterName.TransportStatus)));
                                objTransportEntryDetail.Status = objTransportStatus;
                                objTransportEntryDetail.StopDate = DateTime.Now;
                                objTransportEntryDetail.FeeIndexTo = objConstantInfo;
                                objTransportEntryDetail.Reason = "Student Section Unchecked Automatically Stopped";
                            }
                        }
                    }

                    // Cancel does the same as Stop but marks the closed row with status 'R' and a
                    // cancel reason.
                    if (f.ActionType == StudentChangeTransport_frm.eActionType.Cancel)
                    {
                        CurrentObj.Transport = false;
                        CurrentObj.TransportEntryNo = null;
                        CurrentObj.BusStopName = null;
                        CurrentObj.DropBusStopName = null;
                        TransportEntryDetail objTransportEntryDetail = ObjectSpace.FindObject<TransportEntryDetail>
                    (CriteriaOperator.Parse("StudentName=? and StopDate is null", objTransportEntryMaster));

                        if (objTransportEntryDetail != null)
                        {
                            if (objTransportEntryDetail.PickupPoint != objBusStop || CurrentObj.Transport == false)
                            {
                                ConstantInfo objTransportStatus = ObjectSpace.FindObject<ConstantInfo>
                                    (CriteriaOperator.Parse(string.Format("constantName = '{0}' and ShortDesc= 'R'", (int)ZalroTor.Module.BusinessObjects.eConstantMasterName.TransportStatus)));
                                objTransportEntryDetail.Status = objTransportStatus;
                                objTransportEntryDetail.StopDate = DateTime.Now;
                                objTransportEntryDetail.FeeIndexTo = objConstantInfo;
                                objTransportEntryDetail.Reason = "Student Section Unchecked Automatically Cancel";
                            }
                        }
                    }


                    // Change updates the section from the dialog, closes the open row if the trip
                    // differs, and opens a replacement row starting at the chosen index.
                    if (f.ActionType == StudentChangeTransport_frm.eActionType.Change)
                    {
                        CurrentObj.ModeOfTransport = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>(CriteriaOperator.Parse("MasterName = ? and ShortName = ?", ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.ModeOfTransport, "ST"));
                        CurrentObj.Transport = true;
                        CurrentObj.BusStopName = objBusStop;
                        CurrentObj.DropBusStopName = objBusDropStop;
                        CurrentObj.BusNo = f.txtBusNo.Text;
                        CurrentObj.DropBusNo = f.txtDropBusNo.Text;

                        TransportEntryDetail objTransportEntryDetail = ObjectSpace.FindObject<TransportEntryDetail>
                      (CriteriaOperator.Parse("StudentName=? and StopDate is null", objTransportEntryMaster));

                        if (objTransportEntryDetail != null)
                        {
                            // The open row is closed with status 'S' when the trip type or a supplied
                            // stop differs, the same test that opens the new row below, or when
                            // Transport is off because no pickup stop was given.
                            if (objTransportEntryDetail.TripType != TripType || (objBusStop != null && objTransportEntryDetail.PickupPoint != objBusStop) || (objBusDropStop != null && objTransportEntryDetail.DropPoint != objBusDropStop) || CurrentObj.Transport == false)
                            {
                                ConstantInfo objTransportStatus = ObjectSpace.FindObject<ConstantInfo>
                                         (CriteriaOperator.Parse(string.Format("constantName = '{0}' and ShortDesc= 'S'", (int)ZalroTor.Module.BusinessObjects.eConstantMasterName.TransportStatus)));
                                objTransportEntryDetail.Status = objTransportStatus;
                                objTransportEntryDetail.StopDate = DateTime.Now;
                                // The old row ends at the index before the new row's start, so the
                                // two rows do not share a fee index.
                                objTransportEntryDetail.FeeIndexTo = objPreviousFeeIndex;
                                objTransportEntryDetail.Reason = "Student Section Unchecked Automatically Stopped";
                            }
                        }
                        // A new row opens when there is no open row (after a Cancel), or when the
                        // trip type or a supplied stop differs from the open row. A null stop is
                        // not compared, so a DROP-only change ignores the pickup point. If nothing
                        // differs, the open row stays and no new row is created.
                        if (CurrentObj.Transport == true && objTransportEntryMaster != null && (objTransportEntryDetail == null || objTransportEntryDetail.TripType != TripType || (objBusStop != null && objTransportEntryDetail.PickupPoint != objBusStop) || (objBusDropStop != null && objTransportEntryDetail.DropPoint != objBusDropStop)))
                        {
                            TransportEntryDetail objTransportEntryDetaill;
                            objTransportEntryDetaill = ObjectSpace.CreateObject<TransportEntryDetail>();
                            objTransportEntryDetaill.TripType = TripType;
                            objTransportEntryDetaill.StudentName = objTransportEntryMaster;
                            objTransportEntryDetaill.PickupPoint = objBusStop;
                            objTransportEntryDetaill.DropPoint = objBusDropStop;

                            objTransportEntryDetaill.EffectiveFrom = DateTime.Now;

                            objTransportEntryDetaill.FeeIndexFrom = objConstantInfo;

                            objTransportEntryDetaill.PickupBusNo = CurrentObj.BusNo;
                            objTransportEntryDetaill.DropBusNo = CurrentObj.DropBusNo;
                            objTransportEntryMaster.TransportEntryDetail.Add(objTransportEntryDetaill);

                        }
                    }
                    // After Stop or Cancel Transport is false, so the section's link to its master
                    // is cleared.
                    if (CurrentObj.Transport == true)
                        CurrentObj.TransportEntryNo = objTransportEntryMaster;
                    else
                        CurrentObj.TransportEntryNo = null;

                    CurrentObj.Save();

                    // The section and all transport rows created or closed above are committed
                    // together in one call.
                    ObjectSpace.CommitChanges();
                }
                catch (Exception ex)
                {
                    // Any failure, including a missing fee index constant, shows the exception
                    // text and skips the commit; the finally block still closes the wait form.
                    XafMessageBox.ShowMessageBox(Application, ex.Message.ToString());
                    return;
                }
                finally
                {
                    DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                }
            }

        }

    }
}
