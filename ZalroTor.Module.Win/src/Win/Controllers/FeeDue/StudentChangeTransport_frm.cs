/*
 * A modal dialog that records one transport action for a student: what to do (activate, change,
 * stop or cancel), the trip type, the pickup and drop bus stops and bus numbers, and the fee index
 * the action takes effect from. The constructor fills the combos from the shared object space in
 * Captions.myObjectSpace. Setting txtAdmnNo looks up the student and their latest transport
 * detail. The selection handlers keep the public fields ActionType, TripType, PickupBusStopName
 * and DropBusStopName in step with the controls, and the Same Point box mirrors the pickup values
 * onto the drop controls. OK runs validation and closes with DialogResult.OK only when every check
 * passes, leaving the choices in the public fields and controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.ExpressApp;
using ZalroTor.Module;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Transport;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.ExpressApp.Win.Core;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Win.Reports;
using System.Collections;
using DevExpress.ExpressApp.Layout;
using DevExpress.Utils;
using DevExpress.Data;
namespace ZalroTor.Module.Win.Controllers.FeeDue
{
    public partial class StudentChangeTransport_frm : DevExpress.XtraEditors.XtraForm
    {
        
        /// <summary>
        /// Fee type of the transport fee structure for the current academic year and the user's
        /// school. loadCombo uses it to choose which ConstantInfo rows fill cboEffectiveFrom.
        /// </summary>
        ZalroTor.Module.BusinessObjects.eFeeType TransportFeeIndex;
        protected IObjectSpace ObjectSpace { get; set; }
        /// <summary>
        /// Written by validation and read by btnOk_Click right after the call.
        /// </summary>
        private bool valid = true;
        /// <summary>
        /// Session of the shared object space. The admission-number handler uses it for the
        /// Max(EffectiveFrom) aggregate. It stays null if no object space was available at
        /// construction.
        /// </summary>
        private Session mySession;
        /// <summary>
        /// cboType lists these values, and cboType_SelectedIndexChanged parses the selected text
        /// back by name. Renaming a member therefore changes both the text shown and the parse.
        /// None is listed too, and validation applies no action-specific checks for it.
        /// </summary>
        public enum eActionType
        {
            None,
            Activate,
            Change,
            Stop,
            Cancel
        }
        public eActionType ActionType;
        public StudentSection CurrentObj;
        /// <summary>
        /// Detail with the latest EffectiveFrom under the student's transport master. It is null
        /// until a student with a master is found. The Stop, Cancel and Change checks in validation
        /// depend on it.
        /// </summary>
        public TransportEntryDetail objLastTransportDetail;
        public ERPMaster PickupBusStopName;
        public ERPMaster DropBusStopName;
        public eTripType TripType;
        /// <summary>
        /// Returns early and leaves every combo empty when there is no shared object space, or no
        /// transport fee structure for the current year and school.
        /// </summary>
        public StudentChangeTransport_frm()
        {
            InitializeComponent();
            IObjectSpace objSpace = Captions.myObjectSpace;
            if (objSpace == null)
                return;
            mySession = ((XPObjectSpace)objSpace).Session;
            TransportFeeStructure objT = objSpace.FindObject<TransportFeeStructure>(CriteriaOperator.Parse("AcademicYearId = CurrentAcademicYearId() and SchoolId = CurrentUserSchoolId()"));
            if (objT == null)
                return;
            TransportFeeIndex = objT.FeeType;
            loadCombo();
            

        }
        /// <summary>
        /// cboType and cboTripType receive enum values. The two stop combos get the Description of
        /// the same ERPMaster rows (MasterName=36), so both stop handlers can find the record again
        /// by Description.
        /// </summary>
        private void loadCombo()
        {
            IObjectSpace objSpace = Captions.myObjectSpace;
            
            foreach (var vEnum in Enum.GetValues(typeof(eActionType)))
            {
                cboType.Properties.Items.Add(vEnum);
            }
            foreach (var vEnum in Enum.GetValues(typeof(ZalroTor.Module.BusinessObjects.eTripType)))
            {
                cboTripType.Properties.Items.Add(vEnum);
            }
            IList<ERPMaster> objCls = objSpace.GetObjects<ERPMaster>(CriteriaOperator.Parse("MasterName=36", new SortProperty("Description", DevExpress.Xpo.DB.SortingDirection.Ascending)));
            for (int i = 0; i <= objCls.Count - 1; i++)
            {

                cboPickupBusStop.Properties.Items.Add(objCls[i].Description);
                cboDropBusStop.Properties.Items.Add(objCls[i].Description);
            }
            // Picks ConstantInfo rows whose constantName equals the transport fee type. Only their
            // Description text is added. The combo has Sorted set, so items show in text order,
            // not IndexValue order.
            IList<ConstantInfo> objFY = objSpace.GetObjects<ConstantInfo>(CriteriaOperator.Parse("constantName=?", TransportFeeIndex, new SortProperty("IndexValue", DevExpress.Xpo.DB.SortingDirection.Ascending)));
            for (int i = 0; i <= objFY.Count - 1; i++)
            {
                cboEffectiveFrom.Properties.Items.Add(objFY[i].Description);
            }
            
        }
        /// <summary>
        /// The dialog closes only when DialogResult is set. A failed check, or any exception (which
        /// is swallowed here), leaves the form open for correction.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                valid = true;
                validation();
                if (valid)
                    this.DialogResult = DialogResult.OK;

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Checks run in a fixed order, and the first failure shows a message, clears valid and
        /// returns. An empty effective-from item skips every later check, because those checks sit
        /// in the else branch.
        /// </summary>
        private void validation()
        {
            valid = true;
            if (cboEffectiveFrom.SelectedItem == null)            
            {
                valid = false;
                Messaging.DefaultMessaging.Show("Effective (from/to) should not be empty", "OK", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // Required fields depend on TripType. Pickup needs the pickup stop and bus number,
                // Drop needs the drop pair, and Both needs all four. Stop and Cancel need none of
                // them.
                if (ActionType == eActionType.Activate || ActionType == eActionType.Change)
                {
                    if (TripType == eTripType.Pickup || TripType == eTripType.Both)
                    {
                        if (cboPickupBusStop.SelectedItem == null)
                        {
                            valid = false;
                            Messaging.DefaultMessaging.Show("Pickup BusStop should not be empty", "OK", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        if (txtBusNo.Text == "")
                        {
                            valid = false;
                            Messaging.DefaultMessaging.Show("Pickup BusNo should not be empty", "OK", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                    }
                    if (TripType == eTripType.Drop || TripType == eTripType.Both)
                    {
                        if (cboDropBusStop.SelectedItem == null)
                        {
                            valid = false;
                            Messaging.DefaultMessaging.Show("Drop BusStop should not be empty", "OK", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        if (txtDropBusNo.Text == "")
                        {
                            valid = false;
                            Messaging.DefaultMessaging.Show("Drop BusNo should not be empty", "OK", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }
                }
                // Status.ShortDesc "A" counts as already active. An Activate with no previous
                // detail passes this check.
                if (ActionType == eActionType.Activate && objLastTransportDetail != null)
                {
                    if (objLastTransportDetail.Status.ShortDesc == "A")
                    {
                        valid = false;
                        Messaging.DefaultMessaging.Show("Already Activated", "OK", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                // This null check must come before the Stop, Cancel and Change checks below,
                // because they dereference objLastTransportDetail.Status without a guard.
                if ((ActionType == eActionType.Stop || ActionType == eActionType.Cancel || ActionType == eActionType.Change) && objLastTransportDetail == null)
                {
                    valid = false;
                    Messaging.DefaultMessaging.Show("No previous transport details found", "OK", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (ActionType == eActionType.Stop)
                {
                    if (objLastTransportDetail.Status.ShortDesc == "S")
                    {
                        valid = false;
                        Messaging.DefaultMessaging.Show("Already Stoped", "OK", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                if (ActionType == eActionType.Cancel)
                {
                    if (objLastTransportDetail.Status.ShortDesc == "R")
                    {
                        valid = false;
                        Messaging.DefaultMessaging.Show("Already Cancel", "OK", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                // A stopped record ("S") cannot be changed. A change is also rejected when the
                // trip type is unchanged and a relevant stop matches the previous one. For
                // example, previous Both with pickup X and drop Y, new Both with pickup X and drop
                // Z, is rejected because the pickup stop matches.
                if (ActionType == eActionType.Change)
                {
                    if (objLastTransportDetail.Status.ShortDesc == "S")
                    {
                        valid = false;
                        Messaging.DefaultMessaging.Show("Already Stoped", "OK", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    else if (TripType == objLastTransportDetail.TripType && ((TripType != eTripType.Drop && objLastTransportDetail.PickupPoint == PickupBusStopName) || (TripType != eTripType.Pickup && objLastTransportDetail.DropPoint == DropBusStopName)))
                    {
                        valid = false;
                        Messaging.DefaultMessaging.Show("BusStopName Same with Previous", "OK", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }

            }

        }
        private void btnCancel_Click(object sender, EventArgs e)
        {

            this.DialogResult = DialogResult.Cancel;

        }

        /// <summary>
        /// The control box is hidden. Any close that OK has not already marked is reported to the
        /// caller as Cancel.
        /// </summary>
        private void ShowFeeDueList_frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
            }
            else
                this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// layoutControlItem6 hosts cboEffectiveFrom. Choosing Stop relabels it "Effective To", and
        /// any other action restores "EffectiveFrom". A negative index (no selection) leaves
        /// ActionType as it was.
        /// </summary>
        private void cboType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cboType.SelectedIndex < 0)
                    return;
                ActionType = (eActionType)Enum.Parse(typeof(eActionType), cboType.SelectedItem.ToString());
                
                if (ActionType == eActionType.Stop)
                    layoutControlItem6.Text = "Effective To ";
                else
                    layoutControlItem6.Text = "EffectiveFrom";
            }
            catch
            {

            }
        }

        /// <summary>
        /// Resolves the chosen text to its ERPMaster record, which the Change check compares with
        /// the previous pickup point. It then re-applies Same Point so the drop side follows.
        /// </summary>
        private void cboBusStop_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                
                IObjectSpace objSpace = Captions.myObjectSpace;
                if (objSpace == null)
                    return;
                if (cboPickupBusStop.SelectedIndex < 0)
                    return;
                PickupBusStopName = objSpace.FindObject<ERPMaster>(CriteriaOperator.Parse("MasterName=36 and Description=?", cboPickupBusStop.SelectedItem));
                fnUpdateSamePoint();
            }
            catch
            {

            }
        }
        /// <summary>
        /// txtAdmnNo is disabled, so this handler fires when code sets the text. It finds the
        /// student's section for the current year and school, then that student's transport master,
        /// then the latest detail. If no section is found, the earlier fields are left unchanged.
        /// </summary>
        private void txtAdmnNo_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                
                IObjectSpace objSpace = Captions.myObjectSpace;
                if (objSpace == null)
                    return;
                
                CurrentObj = objSpace.FindObject<StudentSection>(CriteriaOperator.Parse("AcademicYearId = CurrentAcademicYearId() and SchoolId = CurrentUserSchoolId()  and StudentName.AdmissionNo=?", txtAdmnNo.Text.Trim()));
                if (CurrentObj == null)
                    return;
                TransportEntryMaster objtm = objSpace.FindObject<TransportEntryMaster>(CriteriaOperator.Parse("StudentName = ? and SchoolId= ? and AcademicYearId =?", CurrentObj, CurrentObj.SchoolId, CurrentObj.AcademicYearId));
                if (objtm != null)
                {
                    // Takes the highest EffectiveFrom among this master's details, then fetches
                    // the detail whose EffectiveFrom equals that maximum.
                    object MaxDate = mySession.Evaluate<TransportEntryDetail>(CriteriaOperator.Parse("Max(EffectiveFrom)"), CriteriaOperator.Parse("StudentName=?", objtm));
                    objLastTransportDetail = objSpace.FindObject<TransportEntryDetail>(CriteriaOperator.Parse("StudentName=? and EffectiveFrom=?", objtm, MaxDate));
                    // FeeIndexFrom is appended to the status line only when it is set.
                    if (objLastTransportDetail.FeeIndexFrom == null)
                        lblTransportDetail.Text = "Last Status  : " + objLastTransportDetail.Status + " / " + objLastTransportDetail.PickupPoint + " / " + objLastTransportDetail.DropPoint;
                    else
                        lblTransportDetail.Text = "Last Status  : " + objLastTransportDetail.Status + " / " + objLastTransportDetail.PickupPoint + " / " + objLastTransportDetail.DropPoint + " / " + objLastTransportDetail.FeeIndexFrom;
                }
                // Pre-fills the pickup bus number from the student's section.
                txtBusNo.Text = CurrentObj.BusNo;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Pickup and Drop each disable the opposite pair of controls and clear their values, so
        /// stale text cannot survive. Both enables everything, including Same Point.
        /// </summary>
        private void cboTripType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cboTripType.SelectedIndex < 0)
                    return;
                 TripType = (eTripType)Enum.Parse(typeof(eTripType), cboTripType.SelectedItem.ToString());
                if (TripType == eTripType.Pickup)
                {
                    chkSamePoint.Enabled = false;
                    cboPickupBusStop.Enabled = true;
                    txtBusNo.Enabled = true;
                    cboDropBusStop.Enabled = false;
                    txtDropBusNo.Enabled = false;
                    txtDropBusNo.Text = "";
                    cboDropBusStop.SelectedIndex = -1;
                }
                else if (TripType == eTripType.Drop)
                {
                    chkSamePoint.Enabled = false;
                    cboPickupBusStop.Enabled = false;
                    txtBusNo.Enabled = false;
                    cboDropBusStop.Enabled = true;
                    txtDropBusNo.Enabled = true;
                    txtBusNo.Text = "";
                    cboPickupBusStop.SelectedIndex = -1;
                }
                else
                {
                    chkSamePoint.Enabled = true;
                    cboPickupBusStop.Enabled = true;
                    txtBusNo.Enabled = true;
                    cboDropBusStop.Enabled = true;
                    txtDropBusNo.Enabled = true;
                }
                fnUpdateSamePoint();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Copies the pickup bus number and stop to the drop controls only when TripType is Both
        /// and Same Point is checked. Unchecking it leaves the copied values in place. Setting
        /// cboDropBusStop.SelectedItem fires the drop handler, which refreshes DropBusStopName.
        /// </summary>
        private void fnUpdateSamePoint()
        {
            try
            {
                if (TripType == eTripType.Both && chkSamePoint.Checked)
                {
                    txtDropBusNo.Text = txtBusNo.Text;
                    cboDropBusStop.SelectedItem = cboPickupBusStop.SelectedItem;
                }

            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Re-applies the mirroring whenever the box is checked or unchecked. When it is unchecked,
        /// nothing is copied.
        /// </summary>
        private void chkSamePoint_CheckedChanged(object sender, EventArgs e)
        {
            fnUpdateSamePoint();
        }

        /// <summary>
        /// Stores the ERPMaster record for the chosen drop stop, for the Change comparison in
        /// validation. A negative index (nothing selected) leaves the previous value.
        /// </summary>
        private void cboDropBusStop_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {

                IObjectSpace objSpace = Captions.myObjectSpace;
                if (objSpace == null)
                    return;
                if (cboDropBusStop.SelectedIndex < 0)
                    return;
                DropBusStopName = objSpace.FindObject<ERPMaster>(CriteriaOperator.Parse("MasterName=36 and Description=?", cboDropBusStop.SelectedItem));
                
            }
            catch
            {

            }
        }

        /// <summary>
        /// Keeps the drop bus number in step while Same Point applies.
        /// </summary>
        private void txtBusNo_EditValueChanged(object sender, EventArgs e)
        {
            fnUpdateSamePoint();
        }

    }
}
