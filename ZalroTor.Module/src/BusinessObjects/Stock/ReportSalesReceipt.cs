namespace ZalroTor.Module.BusinessObjects.Stock {
    using System;
    using DevExpress.ExpressApp;
    using DevExpress.ExpressApp.Actions;
    using DevExpress.Xpo;


public class ReportSalesReceipt : ObjectViewController {
        protected override void OnActivated() {
            base.OnActivated();
            if (((View.Id == "SalesReceipt_DetailView" && View.ObjectSpace.TypesInfo != typeof(SalesReceipt)) ||
                (View.Id == "SalesBill_ListView"))) View.ObjectSpace.Committed += ObjectSpace_Committed;
        }
        protected override void OnDeactivated() {
            base.OnDeactivated();
            if (View != null && ((View.Id == "SalesReceipt_DetailView" && View.ObjectSpace.TypesInfo != typeof(SalesReceipt)) ||
                                 (View.Id == "SalesBill_ListView"))) View.ObjectSpace.Committed -= ObjectSpace_Committed;

        }

        void ObjectSpace_Committed(object sender, EventArgs e) {
             IObjectSpace objectSpace = (IObjectSpace)sender;
            var session = ((DevExpress.ExpressApp.Xpo.XPObjectSpace) objectSpace).Session;
            if (View.Id == "SalesReceipt_DetailView" || View.ObjectSpace.TypesInfo == typeof(SalesReceipt))
            {
                var salesReceipt = (SalesReceipt)View.CurrentObject;

                var totalReceiptsAmount =  session.Evaluate<SalesReceipt>(
                   DevExpress.Data.Filtering.CriteriaOperator.Parse("Sum(ReceiptAmount)"),
                DevExpress.Data.Filtering.CriteriaOperator.Parse("SalesBillNo = ? and Cancel = 0", salesReceipt.SalesBillNo));


                var  salesBill = base.ObjectSpace.FindObject<SalesBill>( DevExpress.Data.Filtering.CriteriaOperator.Parse("Oid = ?", salesReceipt.SalesBillNo));
               

                if (Convert.ToDouble(totalReceiptsAmount) == 0 ||(totalReceiptsAmount == null)) salesBill.Status = eSalesBillStatus.NotPaid;
                else if (Convert.ToDouble(totalReceiptsAmount) == salesBill.BillAmount ) salesBill.Status = eSalesBillStatus.Paid;
                else salesBill.Status = eSalesBillStatus.Balance;
                salesBill.Save();
                base.ObjectSpace.Committed -= ObjectSpace_Committed;
                base.ObjectSpace.CommitChanges();
                base.ObjectSpace.Committed += ObjectSpace_Committed;
            }
            else if (View.Id == "SalesBill_ListView")
            {
                var salesBill = (SalesBill) View.CurrentObject;
                if (salesBill == null) return;

                var totalReceiptsAmount = session.Evaluate<SalesReceipt>(
                   DevExpress.Data.Filtering.CriteriaOperator.Parse("Sum(ReceiptAmount)"),
                    DevExpress.Data.Filtering.CriteriaOperator.Parse("SalesBillNo = ? and Cancel = 0",salesBill.Oid));

                using (var unitOfWork = new UnitOfWork(session.DataLayer))
                {
                    var salesBill1 = unitOfWork.FindObject<SalesBill>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Oid = ?", salesBill.Oid));

                    if (Convert.ToDouble(totalReceiptsAmount) == 0 || totalReceiptsAmount == null) salesBill1.Status = eSalesBillStatus.NotPaid;
                    else if (Convert.ToDouble(totalReceiptsAmount) == salesBill1.BillAmount) salesBill1.Status = eSalesBillStatus.Paid;
                    else salesBill1.Status = eSalesBillStatus.Balance;
                    unitOfWork.Save(salesBill1);
                    unitOfWork.CommitChanges();
                }
            }
        }
    }
}
