/*
 * Rebuilds first-in-first-out consumption records after an item consumption is saved in its detail
 * view. The controller hooks the object space's Committed event only for
 * ItemConsumption_DetailView. The handler walks each consumption detail: it clears earlier
 * ItemConsumptionFIFO rows, then draws the quantity from purchase inward lines (oldest invoice
 * first) and then from stock issued to the department (oldest issue first). It writes one FIFO row
 * for each source line it draws from. Because the handler commits while it runs, it unsubscribes
 * itself for the duration and resubscribes at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp.Model.NodeGenerators;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo.Metadata;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.XtraEditors;
using DevExpress.ExpressApp.Templates;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.ExpressApp.Web;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.Stock;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.BusinessObjects.Stock
{
    public class ItemConsumptionDetailView : ObjectViewController
    {
        /// <summary>
        /// Subscribes only when the view is the item consumption detail view. OnDeactivated removes
        /// the same handler under the same check, so subscribe and unsubscribe stay paired.
        /// </summary>
        protected override void OnActivated()
        {
            base.OnActivated();
            this.TargetObjectType = typeof(ItemConsumption);
            if (View.Id == "ItemConsumption_DetailView")
                this.View.ObjectSpace.Committed += new EventHandler(ObjectSpace_Committed);
        }
        DetailView dv;
        protected override void OnDeactivated()
        {
            base.OnDeactivated();
            if ((this.View != null) && (View.Id == "ItemConsumption_DetailView"))
                this.View.ObjectSpace.Committed -= new EventHandler(ObjectSpace_Committed);

        }

        /// <summary>
        /// Runs after each commit of the view's object space. The current object is taken to be an
        /// ItemConsumption, and the sender is cast to XPObjectSpace to get the Session that the
        /// XPCollection queries below need.
        /// </summary>
        void ObjectSpace_Committed(object sender, EventArgs e)
        {
            if (View.Id == "ItemConsumption_DetailView")
            {
                // Detached first because the CommitChanges calls inside this handler raise
                // Committed again. Without this, every nested commit would re-enter the handler.
                this.View.ObjectSpace.Committed -= new EventHandler(ObjectSpace_Committed);
                IObjectSpace os = sender as IObjectSpace;
                Session s = ((XPObjectSpace)os).Session;

                ItemConsumption p = (ItemConsumption)View.CurrentObject;
                foreach (ItemConsumptionDetail d in p.ItemConsumptionDetails)
                {
                    // qtyToIssue is the amount still to allocate for this detail and carries over
                    // from the purchase pass to the issue pass. A zero quantity needs no
                    // allocation, so that detail is skipped.
                    double qtyToIssue = d.Quantity;
                    if (qtyToIssue == 0) continue;
                    // Earlier FIFO rows linked to this detail are deleted and committed before
                    // allocation, so the rows built below reflect the current quantity.
                    IList<ItemConsumptionFIFO> iff = ObjectSpace.GetObjects<ItemConsumptionFIFO>(CriteriaOperator.Parse("ItemConsId = ? ", d));
                    if (iff != null)
                    {
                        if (iff.Count > 0)
                        {
                            for (int i = 0; i <= iff.Count; i++)
                            {
                                iff[0].Delete();
                                if (iff.Count == 1)
                                {
                                    i = 0;
                                }
                                else if (i == iff.Count)
                                {
                                    i = 0;
                                }
                            }
                            ObjectSpace.CommitChanges();
                        }
                    }
                    // Selects purchase lines for the same item and department whose purchase is
                    // not cancelled. They are sorted by InvoiceDate ascending so the oldest stock
                    // is consumed first.
                    XPCollection<PurchaseInWardDetails> purchaseDetails = new XPCollection<PurchaseInWardDetails>(s, CriteriaOperator.Parse("ItemName = ?  and PurchaseMasterId.Department = ? and PurchaseMasterId.Cancel = 0", d.ItemName, p.Department), new SortProperty("InvoiceDate", DevExpress.Xpo.DB.SortingDirection.Ascending));
                    if (purchaseDetails.Count > 0)
                    {
                        foreach (PurchaseInWardDetails di in purchaseDetails)
                        {
                            double qtyInStock = di.StockInHand;
                            if (qtyInStock > 0)
                            {
                                // A new row is built only when no FIFO row already links this
                                // detail to this purchase line.
                                ItemConsumptionFIFO fifo = ObjectSpace.FindObject<ItemConsumptionFIFO>(CriteriaOperator.Parse("ItemConsId = ? and InwItemName=? ", d, di));
                                if (fifo == null || fifo.Oid.ToString() == "00000000-0000-0000-0000-000000000000")
                                {
                                    // Each pass takes the smaller of the remaining stock and the
                                    // remaining quantity, so with positive amounts one of them
                                    // reaches zero after one pass. Example: a quantity of 10
                                    // against lines holding 4 and 8 gives a row of 4 (stock 0, 6
                                    // left), then a row of 6 (stock 2, 0 left).
                                    do
                                    {
                                        fifo = ObjectSpace.CreateObject<ItemConsumptionFIFO>();
                                        fifo.ItemConsId = d;
                                        fifo.Type = eFIFOType.Purchase;
                                        fifo.InwItemName = di;
                                        if (qtyInStock > qtyToIssue)
                                            fifo.ConsumedQty = qtyToIssue;
                                        else
                                            fifo.ConsumedQty = qtyInStock;

                                        qtyInStock -= fifo.ConsumedQty;
                                        qtyToIssue -= fifo.ConsumedQty;
                                        // Rows are saved and committed only when they carry a
                                        // positive quantity.
                                        if (fifo.ConsumedQty > 0)
                                        {
                                            fifo.Save();
                                            ObjectSpace.CommitChanges();
                                        }
                                    }
                                    while (qtyInStock > 0 && qtyToIssue > 0);
                                    // Once the whole quantity is allocated, the remaining purchase
                                    // lines are not visited.
                                    if (qtyInStock >= 0 && qtyToIssue == 0)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // Any quantity left after the purchase pass is drawn the same way from issue
                    // lines received by this department whose issue is not cancelled, oldest
                    // IssueDate first. This pass uses AvailableQty and the Recevied type.
                    XPCollection<ItemGeneralDetail> issueDetails = new XPCollection<ItemGeneralDetail>(s, CriteriaOperator.Parse("ItemName = ?  and IssueNo.ReceivedDept = ? and IssueNo.Cancel = 0", d.ItemName, p.Department), new SortProperty("IssueNo.IssueDate", DevExpress.Xpo.DB.SortingDirection.Ascending));
                    if (issueDetails.Count > 0)
                    {
                        foreach (ItemGeneralDetail di in issueDetails)
                        {
                            double qtyInStock = di.AvailableQty;
                            if (qtyInStock > 0)
                            {
                                // When a FIFO row already links this detail to this issue line, a
                                // direct delete query keyed on both Oids runs and fifo is cleared.
                                // The block below then builds a fresh row.
                                ItemConsumptionFIFO fifo = ObjectSpace.FindObject<ItemConsumptionFIFO>(CriteriaOperator.Parse("ItemConsId = ? and IssuedItemName=? ", d, di));
                                //replace item consumption
                                if (fifo != null && fifo.Oid.ToString() != "00000000-0000-0000-0000-000000000000")
                                {
                                    ZalroTor.Module.BusinessObjects.StudentInfo.Func.ExecuteQuery(string.Format("Delete from ItemGeneralFifo Where ItemConsId='{0}' and IssuedItemName='{1}'", d.Oid.ToString(), di.Oid.ToString()));
                                    fifo = null;
                                }

                                if (fifo == null || fifo.Oid.ToString() == "00000000-0000-0000-0000-000000000000")
                                {
                                    do
                                    {
                                        fifo = ObjectSpace.CreateObject<ItemConsumptionFIFO>();
                                        fifo.ItemConsId = d;
                                        fifo.Type = eFIFOType.Recevied;
                                        fifo.IssuedItemName = di;
                                        if (qtyInStock > qtyToIssue)
                                            fifo.ConsumedQty = qtyToIssue;
                                        else
                                            fifo.ConsumedQty = qtyInStock;

                                        qtyInStock -= fifo.ConsumedQty;
                                        qtyToIssue -= fifo.ConsumedQty;
                                        if (fifo.ConsumedQty > 0)
                                        {
                                            fifo.Save();
                                            ObjectSpace.CommitChanges();
                                        }
                                    }
                                    while (qtyInStock > 0 && qtyToIssue > 0);
                                    if (qtyInStock >= 0 && qtyToIssue == 0)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }

                }
                // Final commit of the sender's object space. The handler is then reattached so the
                // next save of the view runs the allocation again.
                os.CommitChanges();
                this.View.ObjectSpace.Committed += new EventHandler(ObjectSpace_Committed);
            }
        }
    }
}
