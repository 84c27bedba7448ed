/*
 * A WinForms controller for the purchase inward detail view. After the inward is saved, it turns
 * each library-book line into numbered library copies, or deletes those copies when the inward is
 * cancelled. For orders of type PO, it then marks the linked purchase order as fully received or
 * not, and commits these changes in the same object space. OnActivated and OnDeactivated attach
 * and detach the Committed handler, which does all of this work.
 */
using System;
using System.Collections.Generic;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using ZalroTor.Module.BusinessObjects.Library;
using DevExpress.ExpressApp.Win;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Xpo.DB;
using DevExpress.XtraPrinting;
using System.Windows.Forms;
using System.Web;
namespace ZalroTor.Module.BusinessObjects.Stock
{
    public class PurchaseInwardDetailView : DevExpress.ExpressApp.ObjectViewController
    {
        protected override void OnActivated()
        {
            base.OnActivated();
            // The type is set after base.OnActivated, and the handler is attached only when the
            // view id matches the purchase inward detail view.
            TargetObjectType = typeof(PurchaseInWardMaster);
            if (View.Id == "PurchaseInWardMaster_DetailView")
                View.ObjectSpace.Committed += new EventHandler(ObjectSpace_Committed);
        }
        protected override void OnDeactivated()
        {
            base.OnDeactivated();
            // The null check on View lets deactivation run safely when no view is bound.
            if (View != null && View.Id == "PurchaseInWardMaster_DetailView")
                View.ObjectSpace.Committed -= new EventHandler(ObjectSpace_Committed);
        }
        void ObjectSpace_Committed(object sender, EventArgs e)
        {
            if (View.Id == "PurchaseInWardMaster_DetailView")
            {
                // The handler detaches itself before it makes changes, so the CommitChanges call
                // at its end does not run it again. It is not attached again, so later saves in
                // the same activation skip this work.
                View.ObjectSpace.Committed -= new EventHandler(ObjectSpace_Committed);

                IObjectSpace newl1 = (IObjectSpace)sender;
                // The cast assumes an XPO object space, because the Max query below needs its
                // Session.
                Session currentSession = ((XPObjectSpace)newl1).Session;
                PurchaseInWardMaster objGrpName = (PurchaseInWardMaster)View.CurrentObject;

                // This status is given to new copies, and the cancel branch also uses it to find
                // the copies to delete.
                ConstantInfo Status = this.ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = 138 And ShortDesc = 'R'")));
                int i = 0;
                int iCopy = 0;
                var today = DateTime.Today.Date;
                // Only the first association with an effective date before today is used, and it
                // may be null.
                LibrarianAssociation Library = this.ObjectSpace.FindObject<LibrarianAssociation>(CriteriaOperator.Parse("EffectiveDate < ?", today));
                foreach (PurchaseInWardDetails item in objGrpName.InWardDetails)
                {
                    if (item.ItemName.ItemType == eItemType.LibraryBooks)
                    {
                        // i counts only library-book lines, and that count becomes part of the
                        // barcode.
                        i += 1;
                        if (!objGrpName.Cancel)
                        {
                            LibraryItems objCheck = this.ObjectSpace.FindObject<LibraryItems>(CriteriaOperator.Parse("TitleOfBook=? and IssueNo=? ", item.ItemName, objGrpName.InwardNo));
                            if (objCheck != null)
                                return;

                            for (int it = 1; it <= item.Quantity; it++)
                            {
                                // New copies are not committed yet, so this maximum stays the same
                                // for every copy of the inward. Adding the copies counted over all
                                // its lines numbers them in order: with a maximum of 400, two
                                // copies of one line and one of the next get 401, 402 and 403.
                                object sMaxRecordOut = currentSession.Evaluate<LibraryItems>(CriteriaOperator.Parse("Max(AccessionNo)"), null);
                                Int64 inewBarCode = Convert.ToInt64(objGrpName.FinanceYearId.FinanceYear.Replace("-", "") + objGrpName.InwardNo.ToString() + i + it);

                                // An existing copy with the same title, inward and barcode is
                                // updated instead of duplicated.
                                LibraryItems objLibrary = this.ObjectSpace.FindObject<LibraryItems>(CriteriaOperator.Parse("TitleOfBook=? and IssueNo=? and Barcode=? ", item.ItemName, objGrpName.InwardNo, inewBarCode));
                                if (objLibrary == null)
                                    objLibrary = ObjectSpace.CreateObject<LibraryItems>();

                                objLibrary.BookName = item.ItemName;
                                objLibrary.TitleOfBook = item.ItemName;
                                if (Library != null && Library.LibraryName != null)
                                    objLibrary.LibraryName = Library.LibraryName;
                                // Convert.ToInt32 turns a null maximum into 0, so when no copies
                                // exist yet the numbering starts at 1.
                                objLibrary.AccessionNo = Convert.ToInt32(sMaxRecordOut) + ++iCopy;
                                objLibrary.Barcode = inewBarCode.ToString();
                                objLibrary.Edition = item.Edition;
                                objLibrary.YearOfEdition = item.YearOfEdition;
                                objLibrary.PurchaseDate = objGrpName.InwardDate;
                                objLibrary.ReceivedType = this.ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = 63 And ShortDesc = 'SR'")));
                                objLibrary.Price = item.ItemName.SalesRate;
                                objLibrary.Status = Status;
                                objLibrary.IssueNo = objGrpName.InwardNo.ToString();
                                objLibrary.DataInput = objGrpName.DataInput;
                                objLibrary.Save();
                            }
                        }
                        else // If Its Cancelled
                        {
                            // This deletes every copy of this inward that still has the status
                            // loaded above. The same query runs again for each library-book line.
                            IList<LibraryItems> objLibrary = ObjectSpace.GetObjects<LibraryItems>(CriteriaOperator.Parse("IssueNo=? and Status=?", objGrpName.InwardNo, Status));
                            if (objLibrary.Count > 0)
                                ObjectSpace.Delete(objLibrary);
                        }
                    }
                }

                if (objGrpName.InwardType == PurchaseInWardMaster.InwardTypes.PO)
                {
                    bool bStatus = true;
                    foreach (PurchaseOrderDetail itemPO in objGrpName.PONo.Purchase_Details)
                    {
                        // The order counts as complete only when every detail's inward quantity
                        // equals its ordered quantity. An order with no details stays true.
                        if (!(itemPO.InwardQty == itemPO.OrderQty))
                        {
                            bStatus = false;
                            break;
                        }
                    }
                    objGrpName.PONo.Status = bStatus;
                }
                // This saves the copies, the deletions and the order status together in the object
                // space that raised the event.
                newl1.CommitChanges();
            }
        }
    }
}
