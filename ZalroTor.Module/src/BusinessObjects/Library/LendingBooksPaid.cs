/*
 * Keeps a loan's paid total and paid flag in step with its fine payments, and limits the fine
 * payment list to the current academic year. The first controller works on the loan detail view
 * and listens for commits of that view's object space. After each save it sums the loan's
 * uncancelled fine payments and writes the sum and the resulting flag through a separate unit of
 * work, then reloads the loan and refreshes the view. The second controller works on the fine
 * payment list view and adds a named filter for the academic year found through the
 * CurrentAcademicYearId() criteria function.
 */
#pragma warning disable 1591

using System;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Win;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Xpo;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.BusinessObjects.Library
{
    public class LendingBooksPaid : ObjectViewController
    {
        DetailView dv;
        protected override void OnActivated()
        {
            base.OnActivated();
            TargetObjectType = typeof(LendingBooks);
            if (View.Id == "LendingBooks_DetailView")
                View.ObjectSpace.Committed += new EventHandler(ObjectSpace_Committed);
        }

        protected override void OnDeactivated()
        {
            base.OnDeactivated();
            // View can be null at deactivation, so it is checked before its Id is read.
            if (View != null && View.Id == "LendingBooks_DetailView")
            {
                View.ObjectSpace.Committed -= new EventHandler(ObjectSpace_Committed);
                View.Refresh();
            }
        }
        void ObjectSpace_Committed(object sender, EventArgs e)
        {
            if (View.Id == "LendingBooks_DetailView")
            {
                // The handler unsubscribes while it works and subscribes again at the end, so one
                // subscription remains after each run.
                View.ObjectSpace.Committed -= new EventHandler(ObjectSpace_Committed);
                IObjectSpace iobj = (IObjectSpace)sender;
                Session ses = ((XPObjectSpace)iobj).Session;
                LendingBooks objLending = (LendingBooks)View.CurrentObject;
                object objPaidAmount = ses.Evaluate<LibraryFineAmount>(CriteriaOperator.Parse("Sum(PaidAmount)"), CriteriaOperator.Parse("LendingID = ?  and Cancel=0", objLending));
                // A separate unit of work on the same data layer writes the loan outside the
                // view's object space, so the loan is reloaded and the view refreshed afterward to show it.
                using (UnitOfWork unitOfWork = new UnitOfWork(ses.DataLayer))
                {
                    XPCollection<LendingBooks> objCollectionBooks = new XPCollection<LendingBooks>(unitOfWork, new BinaryOperator("Oid", View.ObjectSpace.GetKeyValue(View.CurrentObject)));
                    foreach (LendingBooks obj in objCollectionBooks)
                    {
                        obj.PaidAmount = Convert.ToDouble(objPaidAmount);
                        // For example, fine 50 plus extra fine 10 with 60 paid gives 0, so the
                        // loan counts as paid. With 40 paid the result is 20 and the loan stays
                        // unpaid.
                        double diff = obj.FineAmount + obj.ExtraFineAmount - obj.PaidAmount;
                        if (diff > 0)
                            obj.Paid = false;
                        else
                            obj.Paid = true;
                        unitOfWork.Save(objCollectionBooks);
                    }
                    unitOfWork.CommitChanges();
                }
                iobj.ReloadObject(objLending);
                View.Refresh();
                View.ObjectSpace.Committed += new EventHandler(ObjectSpace_Committed);
            }

        }
    }

    public class FineLendingBooksPaid : ObjectViewController
    {
        public FineLendingBooksPaid()
        {
            this.TargetObjectType = typeof(LibraryFineAmount);
        }
        protected override void OnActivated()
        {
            base.OnActivated();
            if (View.Id == "LibraryFineAmount_ListView")
            {
                IObjectSpace obj = View.ObjectSpace;
                AcademicYearMaster objAca = obj.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                CriteriaOperator academicyear = new BinaryOperator("AcademicYearId", objAca, BinaryOperatorType.Equal);
                // The filter is stored under the key FilterByAcademicYear, so a later activation
                // replaces it instead of adding a second one.
                if (String.Compare(View.GetType().Name, "DetailView", false) != 0)
                {
                    (View as DevExpress.ExpressApp.ListView).CollectionSource.Criteria["FilterByAcademicYear"] = academicyear;
                }
            }
        }

    }
}
