/*
 * Adds a "ReLoad New Bus Stop" action to the detail view of a TransportFeeStructure, which fills
 * its TransportFeeStructureDetails with one row for each bus stop and fee index pair, priced from
 * that stop's BusStopRate. Activation hides the action for any other object type. On execute, a
 * Yes/No/Cancel prompt picks the path: Yes keeps the existing rows and adds only missing pairs,
 * while No deletes every detail and rebuilds them through fnLoadBusStopWithFeeIndex. Both paths
 * use the same creation loop, and the execute handler then commits and refreshes the object space
 * under a wait form that is closed in every case.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp;
using DevExpress.XtraEditors;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Actions;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Win.Core;
using DevExpress.ExpressApp.Win.Utils;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using DevExpress.XtraSplashScreen;

using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.Fees;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Scholastic;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Transport;

namespace ZalroTor.Module.Win.Controllers.FeeDue
{
    public class TransportBusStopList : ViewController
    {
        protected int intGridTrueValueCount = 0;
        /// <summary>
        /// Set on each activation from the current view; the cast relies on the detail-view target
        /// set in the constructor.
        /// </summary>
        DevExpress.ExpressApp.DetailView dv;
        DevExpress.ExpressApp.ListView lv;
        private DevExpress.ExpressApp.Actions.SimpleAction TransportBusStop;
        private System.ComponentModel.IContainer components = null;

        public TransportBusStopList()
            : base()
        {
            InitializeComponent();
            base.RegisterActions(this.components);
            // Restricting the controller to detail views is what lets
            // TransportBusStopList_Activated cast View to DetailView without checking its type
            // first.
            this.TargetViewType = ViewType.DetailView;
        }

        private void TransportBusStopList_Activated(object sender, EventArgs e)
        {
            dv = (DevExpress.ExpressApp.DetailView)View;
            // The action's Active list is keyed under "ObjectType", so the action shows only for
            // TransportFeeStructure; writing false in the else branch clears any earlier true
            // value left on the same key.
            if (dv.ObjectTypeInfo.Type == typeof(TransportFeeStructure))
            {
                TransportBusStop.Active.SetItemValue("ObjectType", base.View.ObjectTypeInfo.Type == typeof(TransportFeeStructure));
            }
            else
            {
                TransportBusStop.Active.SetItemValue("ObjectType", false);
            }
        }

        /// <summary>
        /// Runs fnReset, then saves and reloads the view's object space so the new detail rows
        /// appear with their stored values; any exception, including one thrown by CommitChanges,
        /// is shown as a message instead of propagating.
        /// </summary>
        private void TransportBusStopList_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            try
            {
                SplashScreenManager.ShowForm(typeof(WaitForm1));
                fnReset(e);
                ObjectSpace.CommitChanges();
                View.ObjectSpace.Refresh();
                Messaging.DefaultMessaging.Show("Sucess", "New Bus Stop Name Sucessfully Generated...!");
            }
            catch (Exception ex)
            {
                Messaging.DefaultMessaging.Show("Infomation", ex.Message);
            }
            finally
            {
                // Closing the wait form in finally keeps it from staying on screen after an
                // exception.
                SplashScreenManager.CloseForm(); 
            }
        }
        /// <summary>
        /// Yes path: existing details stay untouched, and a detail is added only for each bus stop
        /// and fee index pair that has none yet. No hands over to fnLoadBusStopWithFeeIndex, Cancel
        /// returns with nothing changed, and nothing is committed here.
        /// </summary>
        public void fnReset(SimpleActionExecuteEventArgs e)
        {
            TransportFeeStructure trFeeStructure = (TransportFeeStructure)e.CurrentObject;
            if (ObjectSpace == null) return; 
            DialogResult DialogResults = XtraMessageBox.Show("Yes Newly Add Bus Stop Name Only  (Or) No All Bus Stop Name Clear And Reset", "Information!", MessageBoxButtons.YesNoCancel);
            if (DialogResults == DialogResult.Cancel) return;
            if (DialogResults == DialogResult.No)
            {
                fnLoadBusStopWithFeeIndex(e);
                return;
            }                         
            // Bus stops are the ERPMaster records matched by the MasterName criterion. Fee indexes
            // are the ConstantInfo rows whose constantName equals the numeric value of the
            // structure's FeeType, so the set of fee indexes follows the fee type chosen on the
            // structure.
            IList<ERPMaster> busStops = ObjectSpace.GetObjects<ERPMaster>(CriteriaOperator.Parse("MasterName = 36"));
            // Add To TransportFeeStructure in Bus Stop
            if (busStops == null) return; 
            IList<ConstantInfo> feeIndex = ObjectSpace.GetObjects<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = {0}", Convert.ToInt32(trFeeStructure.FeeType))));
            if (feeIndex == null) return; 
            // The nested loops form the cross product, so for example 10 bus stops and 3 fee
            // indexes give up to 30 details.
            foreach (ERPMaster busStop in busStops)
            {
                foreach (ConstantInfo itm in feeIndex)
                {                    
                    int noOfTerm = 0;
                    Double pickup=0, drop=0, both=0;
                    // This lookup passes no in-transaction flag, so it matches saved details. A
                    // pair already saved is skipped, which keeps repeated runs on a saved
                    // structure from adding the same pair twice.
                    TransportFeeStructureDetail md = ObjectSpace.FindObject<TransportFeeStructureDetail>(CriteriaOperator.Parse("TransportFeeStructure = ? And BusStopName = ? And FeeIndex = ?", trFeeStructure, busStop, itm));
                    if (md == null)
                    {
                        md = ObjectSpace.CreateObject<TransportFeeStructureDetail>();
                        md.FeeIndex = itm;
                        md.BusStopName = busStop;
                        // A stop without a BusStopRate still gets a detail, with all three rates
                        // left at 0.
                        BusStopRate busStopRate = ObjectSpace.FindObject<BusStopRate>(CriteriaOperator.Parse("BusStopName = ?", busStop));
                        if (busStopRate != null)
                        {                            
                            pickup = busStopRate.PickupRate;
                            drop = busStopRate.DropRate;
                            both = busStopRate.BothRate;

                            // Term-wise fees scale each base rate by the number of month
                            // constants whose Term is this fee index. For example, a PickupRate of
                            // 500 with 3 such records gives 1500. With no such records the count
                            // is 0, so the rates become 0.
                            if (trFeeStructure.FeeType == eFeeType.Term)
                            {
                                IList<ConstantInfo> constantInfo = ObjectSpace.GetObjects<ConstantInfo>(CriteriaOperator.Parse("constantName = ? And Term = ?", (int)eFeeType.Month, itm));
                                if (constantInfo != null)
                                    noOfTerm = constantInfo.Count;
                                else
                                    noOfTerm = 1;
                                pickup = pickup * noOfTerm;
                                drop = drop * noOfTerm;
                                both = both * noOfTerm;
                            }
                        }
                        md.PickupRate = pickup;
                        md.DropRate = drop;
                        md.BothRate = both; 
                        // Adding the detail to the structure's collection attaches it to this
                        // structure; it is saved by the CommitChanges in the execute handler.
                        trFeeStructure.TransportFeeStructureDetails.Add(md);
                    }                    
                }
            }            
        }
        /// <summary>
        /// No path: removes every existing detail of the structure, then rebuilds the full set with
        /// the same rate logic as fnReset.
        /// </summary>
        public void fnLoadBusStopWithFeeIndex(SimpleActionExecuteEventArgs e)
        {
            TransportFeeStructure trFeeStructure = (TransportFeeStructure)e.CurrentObject;
            if (ObjectSpace == null) return;
           
            if (trFeeStructure.TransportFeeStructureDetails.Count>0)
            {
                // Each pass deletes the first detail in the collection. Both the loop bound and
                // the reset of j read the current Count, so the clearing depends on each Delete
                // shrinking that collection.
                for (int j = 0; j <= trFeeStructure.TransportFeeStructureDetails.Count; j++)
                {                    
                    trFeeStructure.TransportFeeStructureDetails[0].Delete();
                    if ((trFeeStructure.TransportFeeStructureDetails.Count == 1) || (j >= trFeeStructure.TransportFeeStructureDetails.Count))
                    {
                        j = 0;                       
                    }
                }
            }

            IList<ERPMaster> busStops = ObjectSpace.GetObjects<ERPMaster>(CriteriaOperator.Parse("MasterName = 36"));
            // Add To TransportFeeStructure in Bus Stop
            if (busStops == null) return;
            IList<ConstantInfo> feeIndex = ObjectSpace.GetObjects<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = {0}", Convert.ToInt32(trFeeStructure.FeeType)) )); 
            if (feeIndex == null) return;
            foreach (ERPMaster busStop in busStops)
            {
                foreach (ConstantInfo itm in feeIndex)
                {
                    int noOfTerm = 0;
                    Double pickup = 0, drop = 0, both = 0;
                    // Passing true makes the search take in-memory changes into account, so the
                    // deletions above are reflected and a pair removed a moment ago is created
                    // again rather than found.
                    TransportFeeStructureDetail md = ObjectSpace.FindObject<TransportFeeStructureDetail>(CriteriaOperator.Parse("TransportFeeStructure = ? And BusStopName = ? And FeeIndex = ?", trFeeStructure, busStop, itm), true);
                    if (md == null)
                    {
                        md = ObjectSpace.CreateObject<TransportFeeStructureDetail>();
                        md.FeeIndex = itm;
                        md.BusStopName = busStop;
                        BusStopRate busStopRate = ObjectSpace.FindObject<BusStopRate>(CriteriaOperator.Parse("BusStopName = ?", busStop));
                        if (busStopRate != null)
                        {
                            pickup = busStopRate.PickupRate;
                            drop = busStopRate.DropRate;
                            both = busStopRate.BothRate;

                            if (trFeeStructure.FeeType == eFeeType.Term)
                            {
                                IList<ConstantInfo> constantInfo = ObjectSpace.GetObjects<ConstantInfo>(CriteriaOperator.Parse("constantName = ? And Term = ?", (int)eFeeType.Month, itm));
                                if (constantInfo != null)
                                    noOfTerm = constantInfo.Count;
                                else
                                    noOfTerm = 1;
                                pickup = pickup * noOfTerm;
                                drop = drop * noOfTerm;
                                both = both * noOfTerm;
                            }
                        }
                        md.PickupRate = pickup;
                        md.DropRate = drop;
                        md.BothRate = both; 
                        trFeeStructure.TransportFeeStructureDetails.Add(md);
                    }
                }
            }
        }       

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates the action inside components so that RegisterActions in the constructor can find
        /// it, and wires the Execute and Activated handlers; it must run before RegisterActions.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.TransportBusStop = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            // 
            // TransportBusStop
            // 
            this.TransportBusStop.Caption = "ReLoad New Bus Stop";
            this.TransportBusStop.Category = "RecordEdit";
            this.TransportBusStop.ConfirmationMessage = null;
            this.TransportBusStop.Id = "TransportBusStop";
            this.TransportBusStop.ImageName = "Action_Edit";
            this.TransportBusStop.ToolTip = null;
            this.TransportBusStop.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.TransportBusStopList_Execute);
            // 
            // TransportBusStopList
            // 
            this.Activated += new System.EventHandler(this.TransportBusStopList_Activated);
        }
    } 
}
