/*
 * Posts an account ledger's opening balance into the ledger book whenever the account ledger
 * detail view's object space commits. The controller attaches its handler to that object space's
 * Committed event when it activates and detaches it when it deactivates. On each commit the
 * handler looks up the current data location, school and the finance year that contains the
 * ledger's date. It then finds or creates the ledger's "Opening" ledger book row for the current
 * school, fills it from the ledger, and commits both object spaces. The same event subscription is
 * switched off around those nested commits and switched on again afterwards.
 */
using System;
using DevExpress.ExpressApp;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Xpo;
using ZalroTor.Module.BusinessObjects.Settings;

namespace ZalroTor.Module.BusinessObjects.Accounts
{
    public class AccountLedgerObjCom : ObjectViewController
    {
        protected override void OnActivated()
        {
            base.OnActivated();
            this.TargetObjectType = typeof(AccountLedger);
            // The subscription is made only under this condition, and OnDeactivated removes it
            // under a matching check, so the handler is not left attached to an object space whose
            // view has gone.
            if (View.Id == "AccountLedger_DetailView" || View.ObjectSpace.TypesInfo == typeof(AccountLedger))
                View.ObjectSpace.Committed += new EventHandler(ObjectSpace_Committed);
        }
        protected override void OnDeactivated()
        {
            base.OnDeactivated();
            if (View != null && View.Id == "AccountLedger_DetailView" || View.ObjectSpace.TypesInfo == typeof(AccountLedger))
                View.ObjectSpace.Committed -= ObjectSpace_Committed;

        }

        void ObjectSpace_Committed(object sender, EventArgs e)
        {
            // The committing object space is the one used below to find the ledger book row,
            // create it and make the first commit.
            IObjectSpace os = (IObjectSpace)sender;
            Session session = ((XPObjectSpace)os).Session;

            LedgerBook objLedgerBook;
            AccountLedger objAccountLedger = (AccountLedger)View.CurrentObject;
            // Only the detail view with a zero or positive opening balance posts. A negative
            // balance writes nothing, and a zero balance only updates an existing opening entry.
            if (View.Id == "AccountLedger_DetailView" && objAccountLedger.OpeningBalance >= 0)
            {
                // The handler is detached before the nested commits below, so they do not re-enter
                // it. It is attached again once they finish.
                View.ObjectSpace.Committed -= new EventHandler(ObjectSpace_Committed);
                // These lookups call criteria functions instead of passing parameters, so the rows
                // they find depend on what those functions return at commit time. A lookup that
                // finds nothing leaves a null, and that null is written into the ledger book row.
                DataLocation objDataInput = ObjectSpace.FindObject<DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()"));
                AcademicYearMaster objAsstAcademicYear = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                School objSchool = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
                // The finance year is the one whose StartDate to EndDate range includes
                // ForTheDate, inclusive at both ends, so a date equal to EndDate still matches. If
                // no year matches, FinanceYearId is set to null.
                FinanceYearMaster objFinanceYear = ObjectSpace.FindObject<FinanceYearMaster>(
                    CriteriaOperator.Parse("StartDate<=? and EndDate>=?", objAccountLedger.ForTheDate, objAccountLedger.ForTheDate));

                // The opening row is found by ledger, VoucherName 'Opening', InvoiceNo 'Nil' and
                // the current school. Further down the same two values are written, so a later
                // save finds and updates this row instead of adding a second one.
                objLedgerBook = os.FindObject<LedgerBook>(CriteriaOperator.Parse("LedgerName = ? And VoucherName = 'Opening' and InvoiceNo='Nil' and SchoolId = CurrentUserSchoolId()", objAccountLedger));
                // Worked cases: a balance of 500 with no row creates one; a balance of 0 with no
                // row finds nothing and leaves at the null check; a balance of 0 with an existing
                // row overwrites that row with zero amounts.
                if (objAccountLedger.OpeningBalance > 0 && objLedgerBook == null)
                    objLedgerBook = os.CreateObject<LedgerBook>();
                if (objLedgerBook == null)
                {
                    // The handler is attached again before returning, so later commits of this
                    // view are still posted.
                    View.ObjectSpace.Committed += new EventHandler(ObjectSpace_Committed);
                    return;
                }

                objLedgerBook.TransCode = 0;
                objLedgerBook.VoucherNo = "0";
                objLedgerBook.VoucherDate = Convert.ToDateTime(objAccountLedger.ForTheDate).Date;
                objLedgerBook.LedgerName = objAccountLedger;
                objLedgerBook.GroupName = objAccountLedger.GroupName;
                objLedgerBook.InvoiceNo = "Nil";
                objLedgerBook.VoucherName = "Opening";
                objLedgerBook.VoucherSNo = 1;
                // The balance goes to one side only, chosen by AccountType. A DR ledger with 500
                // gives Debit 500 and Credit 0, a CR ledger gives the reverse, and any other type
                // leaves both at 0.
                objLedgerBook.DebitAmount = objAccountLedger.AccountType == AccountLedger.eAccountType.DR ? Convert.ToDouble(objAccountLedger.OpeningBalance) : 0;
                objLedgerBook.CreditAmount = objAccountLedger.AccountType == AccountLedger.eAccountType.CR ? Convert.ToDouble(objAccountLedger.OpeningBalance) : 0;
                objLedgerBook.Narration = string.Empty;
                objLedgerBook.IsAdvance = false;
                objLedgerBook.VoucherType = (int)VoucherType.Receipt;
                objLedgerBook.DataInput = objDataInput;
                objLedgerBook.FinanceYearId = objFinanceYear;
                objLedgerBook.SchoolId = objSchool;

                // Both commits run while the handler is detached, so neither of them starts
                // another posting.
                os.CommitChanges();
                this.View.ObjectSpace.CommitChanges();
                View.ObjectSpace.Committed += new EventHandler(ObjectSpace_Committed);
            }
        }
    }
}
