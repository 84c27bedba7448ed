/*
 * Posts account ledger entries for miscellaneous fee receipts after the fee detail view is saved,
 * then opens a print preview of the saved receipt. OnActivated subscribes a handler to the view's
 * object space Committed event, and OnDeactivated removes it. When posting is enabled, the handler
 * reads the school's Settings to choose a mode. In receipt-wise mode it rebuilds the voucher for
 * the saved receipt. In date-wise mode it rebuilds one combined voucher per ledger pair for the
 * whole receipt date. The instance fields carry running totals and narrations between steps and
 * are reset before each group is built.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.Helpers;
using DevExpress.Persistent.BaseImpl;
using System.Collections;
using DevExpress.ExpressApp.Editors;
using DevExpress.Persistent.Base;
using System.Data;
using DevExpress.ExpressApp.Win;
using Microsoft.VisualBasic;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.Xpo.DB.Helpers;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.Web;
using DevExpress.XtraEditors;
using DevExpress.Data;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects.Accounts;

namespace ZalroTor.Module.BusinessObjects.Fees
{
	public class ReportMiscellaneousFee : ObjectViewController
	{
		
		/// <summary>
		/// Shared narration and running total for cash postings; overwritten on every receipt-wise
		/// post and reset at the start of each cash ledger group.
		/// </summary>
		string strNarration = " Miscellaneous Fee : ";
		double dblAmount = 0;
		/// <summary>
		/// Running total and narration for the non-cash groups in date-wise mode, reset for each
		/// pair of fee ledger and payment ledger.
		/// </summary>
		double dblNonCashAmount = 0;
		string strNonCashNarration = " Miscellaneous Fee : ";
		DetailView dv;
		protected override void OnActivated()
		{
			base.OnActivated();
			// Only MiscellaneousFee_DetailView gets the commit hook, so saves from list views or
			// other views never post ledger entries or open a preview.
			base.TargetObjectType = typeof(MiscellaneousFee);
			if (this.View.Id == "MiscellaneousFee_DetailView")
				this.View.ObjectSpace.Committed += ObjectSpace_Committed;
		}
		protected override void OnDeactivated()
		{
			base.OnDeactivated();
			// View may already be gone when the controller deactivates, so it is null-checked
			// before the id test and the unsubscribe.
			if (this.View != null && this.View.Id == "MiscellaneousFee_DetailView")
				this.View.ObjectSpace.Committed -= new EventHandler(ObjectSpace_Committed);
		}

		/// <summary>
		/// Runs after each commit of the fee detail view. Any early return inside the try block,
		/// such as missing settings, missing ledgers or a cancelled receipt, also skips the report
		/// preview below, because it leaves the whole method.
		/// </summary>
		private void ObjectSpace_Committed(object sender, EventArgs e)
		{
			if (Captions.ShowAccounts && this.View.Id == "MiscellaneousFee_DetailView" )
			{
				MiscellaneousFee feeobj = (MiscellaneousFee)this.View.CurrentObject;
				// The handler unsubscribes itself before posting because the CommitChanges calls
				// below would otherwise raise Committed again and re-enter this method; the
				// finally block re-subscribes it.
				this.View.ObjectSpace.Committed -= new EventHandler(ObjectSpace_Committed);
				try
				{
				// Deletions go through the session of the object space that raised the event,
				// while lookups and new rows use the controller's ObjectSpace.
				IObjectSpace os = (IObjectSpace)sender;
				Session session = ((XPObjectSpace)os).Session;
				AccountLedger ledger;
				int sno;

				// Current data location, school and finance year are resolved through criteria
				// functions rather than taken from the fee object, and are stamped on every ledger
				// row.
				DataLocation dataloc = ObjectSpace.FindObject<DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()"));

				AcademicYearMaster ac = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
				School sc = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
				FinanceYearMaster fn = ObjectSpace.FindObject<FinanceYearMaster>(CriteriaOperator.Parse("Oid = CurrentFinanceYearId()"));
				LedgerBook lgrbook;
				// Posting needs a Settings record for the current school; with none, nothing is
				// posted and no preview opens.
				Settings.Settings mysettings = ObjectSpace.FindObject<Settings.Settings>(CriteriaOperator.Parse("SchoolId = ?", sc));
				if (mysettings == null) return;
				if (mysettings.MiscellaneousFee == ePostLedger.ReceiptWise)
				{
					// A cash receipt always posts against the school's ledger named "Cash". Any
					// other payment mode posts against the fee's own AccountLedger, so that ledger
					// must be set.
					if (feeobj.PaymentMode == ePaymentMode.Cash)
					{
						if (feeobj.FeeName.Ledger == null)
						{
							DevExpress.XtraEditors.XtraMessageBox.Show("Please Enter Challan / Bank ( Or )  Ledger ");
							return;
						}
						AccountLedger csh = ObjectSpace.FindObject<AccountLedger>(CriteriaOperator.Parse("[LedgerName] = ? And SchoolId = ?", "Cash", sc.Oid));
						ledger = csh;
					}
					else
					{
						if (feeobj.FeeName.Ledger == null || feeobj.FeeName.AccountLedger == null)
						{
							DevExpress.XtraEditors.XtraMessageBox.Show("Please Enter Challan / Bank ( Or )  Ledger ");
							return;
						}
						ledger = feeobj.FeeName.AccountLedger;
					}
					// Any earlier voucher for this receipt code is found and deleted before rows
					// are recreated, so saving the same receipt twice replaces its entries instead
					// of adding a second set.
					lgrbook = ObjectSpace.FindObject<LedgerBook>(CriteriaOperator.Parse("[VoucherNo] = ? And VoucherName = 'MiscellaneousFee' And SchoolId = ?", 
						Convert.ToString(feeobj.ReceiptCode), sc.Oid));

					if (lgrbook != null)
					{
						using (XPCollection<LedgerBook> instxn = new XPCollection<LedgerBook>(session, CriteriaOperator.Parse("[VoucherNo] = ? And VoucherName = 'MiscellaneousFee' And SchoolId = ?", 
							Convert.ToString(feeobj.ReceiptCode), sc.Oid)))
						{
							session.Delete(instxn);
						}
					}

					// For a cancelled receipt, only the deletion of its old voucher is committed
					// and no new rows are created.
					if (feeobj.Cancel) { ObjectSpace.CommitChanges(); return; }
					dblAmount = feeobj.Amount;

					if (feeobj.ReceiptTo == MiscellaneousFee.Option.ClassSectionwise)
						strNarration = feeobj.ReceiptNo + " ( " + feeobj.ClassName.ClassName + "/" + feeobj.SectionName.SectionName + "/" + feeobj.FeeName.FeeName + " : " + feeobj.Amount.ToString() + " ) ";
					else if (feeobj.ReceiptTo == MiscellaneousFee.Option.Studentwise)
						strNarration = feeobj.ReceiptNo + " ( " + feeobj.StudentName.StudentName + "/" + feeobj.FeeName.FeeName + " : " + feeobj.Amount.ToString() + " ) ";
					else
						strNarration = feeobj.ReceiptNo + " ( " + feeobj.ApplicantName.ApplicantName + "/" + feeobj.FeeName.FeeName + " : " + feeobj.Amount.ToString() + " ) ";
					// Each voucher is a pair of rows with VoucherSNo 1 and 2. For an amount of
					// 500, row 1 has debit 500 and credit 0, and row 2 has debit 0 and credit 500.
					// AccountLedger and LedgerName are swapped between the two rows so that each
					// names the other side.
					sno = 1;
					lgrbook = ObjectSpace.CreateObject<LedgerBook>(); ;
					lgrbook.VoucherNo = feeobj.ReceiptCode;
					lgrbook.VoucherDate = feeobj.ReceiptDate;
					lgrbook.AccountLedger = feeobj.FeeName.Ledger;
					lgrbook.VoucherName = "MiscellaneousFee";
					lgrbook.VoucherSNo = sno;
					lgrbook.DebitAmount = dblAmount;
					lgrbook.CreditAmount = 0;
					lgrbook.Narration = strNarration;
					lgrbook.GroupName = ledger.GroupName;
					lgrbook.LedgerName = ledger;
					lgrbook.IsAdvance = true;
					lgrbook.VoucherType = (int)VoucherType.None;
					lgrbook.DataInput = dataloc;
					lgrbook.FinanceYearId = fn;
					lgrbook.SchoolId = sc;
					sno += 1;

					lgrbook = ObjectSpace.CreateObject<LedgerBook>();
					lgrbook.VoucherNo = feeobj.ReceiptCode;
					lgrbook.VoucherDate = feeobj.ReceiptDate;
					lgrbook.AccountLedger = ledger;
					lgrbook.VoucherName = "MiscellaneousFee";
					lgrbook.VoucherSNo = sno;
					lgrbook.DebitAmount = 0;
					lgrbook.CreditAmount = dblAmount;
					lgrbook.Narration = strNarration;
					lgrbook.GroupName =  feeobj.FeeName.Ledger.GroupName;
					lgrbook.LedgerName = feeobj.FeeName.Ledger;
					lgrbook.IsAdvance = true;
					lgrbook.VoucherType = (int)VoucherType.None;
					lgrbook.DataInput = dataloc;
					lgrbook.FinanceYearId = fn;
					lgrbook.SchoolId = sc;
					// This single CommitChanges writes both new rows and the pending deletions.
					lgrbook.Save();
					ObjectSpace.CommitChanges();
				}

				else
				{
					if (feeobj.FeeName.Ledger == null || feeobj.FeeName.AccountLedger == null)
					{
						DevExpress.XtraEditors.XtraMessageBox.Show("Please Enter Challan / Bank ( Or )  Ledger ");
						return;
					}
					// Date-wise mode replaces every miscellaneous fee voucher of the school on
					// this receipt date, not only those of the saved receipt, and rebuilds them
					// from all receipts of that date.
					lgrbook = ObjectSpace.FindObject<LedgerBook>(CriteriaOperator.Parse("[VoucherDate] = ? And VoucherName = 'MiscellaneousFee' And SchoolId = ? ", 
						Convert.ToDateTime(feeobj.ReceiptDate), sc.Oid));
					if (lgrbook != null)
					{
						using (XPCollection<LedgerBook> instxn = new XPCollection<LedgerBook>(session, CriteriaOperator.Parse("[VoucherDate] = ? And VoucherName = 'MiscellaneousFee' And SchoolId = ?", 
							Convert.ToDateTime(feeobj.ReceiptDate), sc.Oid)))
						{
							session.Delete(instxn);
						}
					}

					AccountLedger csh = ObjectSpace.FindObject<AccountLedger>(CriteriaOperator.Parse("[LedgerName] = ? And SchoolId = ?", "Cash", sc.Oid));
					ledger = csh;
					// Only non-cancelled cash receipts of the same date and school are gathered.
					// Their distinct fee ledgers each become one debit and credit pair against the
					// Cash ledger.
					XPCollection<MiscellaneousFee> cashFees = new XPCollection<MiscellaneousFee>(session, CriteriaOperator.Parse("ReceiptDate = ? and Cancel='False'  and PaymentMode= ? and SchoolId = ? ",
						 feeobj.ReceiptDate, ePaymentMode.Cash, sc.Oid), new SortProperty[0]);
					AccountLedger[] cashLedgers = cashFees.AsEnumerable<MiscellaneousFee>().Select<MiscellaneousFee, AccountLedger>(row => row.FeeName.Ledger).Distinct<AccountLedger>().ToArray<AccountLedger>();
					foreach (AccountLedger dr in cashLedgers)
					{
						dblAmount = 0;
						strNarration = "MiscellaneousFee : ";
						// Amounts are summed per fee ledger. For example, cash receipts of 200 and
						// 300 under one fee ledger give one pair with debit 500 and credit 500.
						// Each receipt is appended to the narration.
						IList<MiscellaneousFee> fcols = ObjectSpace.GetObjects<MiscellaneousFee>(CriteriaOperator.Parse("ReceiptDate = ? and Cancel='False'  and PaymentMode=? and FeeName.Ledger=? and SchoolId = ?", feeobj.ReceiptDate, ePaymentMode.Cash, dr, sc.Oid));
						if (fcols != null)
						{
							foreach (MiscellaneousFee line in fcols)
							{
								dblAmount = dblAmount + line.Amount;

								if (line.ReceiptTo == MiscellaneousFee.Option.ClassSectionwise)
									strNarration = strNarration + " " + line.ReceiptNo + line.ClassName.ClassName + "/" + line.SectionName.SectionName + "/" + line.FeeName.FeeName + " : " + line.Amount.ToString() + "/" + line.PaymentMode + "/" + line.PaymentRef + " ) ";
								else if (line.ReceiptTo == MiscellaneousFee.Option.Studentwise)
									strNarration = strNarration + " " + line.ReceiptNo + " ( " + line.StudentName.StudentName + "/" + line.FeeName.FeeName + " : " + line.Amount.ToString() + "/" + line.PaymentMode + "/" + line.PaymentRef + " ) ";
								else
									strNarration = strNarration + " " + line.ReceiptNo + " ( " + line.ApplicantName.ApplicantName + "/" + line.FeeName.FeeName + " : " + line.Amount.ToString() + "/" + line.PaymentMode + "/" + line.PaymentRef + " ) ";
							}
						}
						sno = 1;
						lgrbook = ObjectSpace.CreateObject<LedgerBook>(); ;
						// Every rebuilt pair takes the voucher number of the receipt just saved,
						// although it covers all matching receipts of the day.
						lgrbook.VoucherNo = feeobj.ReceiptCode;
						lgrbook.VoucherDate = feeobj.ReceiptDate;
						lgrbook.AccountLedger = dr;
						lgrbook.VoucherName = "MiscellaneousFee";
						lgrbook.VoucherSNo = sno;
						lgrbook.DebitAmount = dblAmount;
						lgrbook.CreditAmount = 0;
						lgrbook.Narration = strNarration;
						lgrbook.GroupName = ledger.GroupName;
						lgrbook.LedgerName = ledger;
						lgrbook.IsAdvance = true;
						lgrbook.VoucherType = (int)VoucherType.None;
						lgrbook.DataInput = dataloc;
						lgrbook.FinanceYearId = fn;
						lgrbook.SchoolId = sc;
						sno += 1;

						lgrbook = ObjectSpace.CreateObject<LedgerBook>();
						lgrbook.VoucherNo = feeobj.ReceiptCode;
						lgrbook.VoucherDate = feeobj.ReceiptDate;
						lgrbook.AccountLedger = ledger;
						lgrbook.VoucherName = "MiscellaneousFee";
						lgrbook.VoucherSNo = sno;
						lgrbook.DebitAmount = 0;
						lgrbook.CreditAmount = dblAmount;
						lgrbook.Narration = strNarration;
						lgrbook.GroupName = dr.GroupName;
						lgrbook.LedgerName = dr;
						lgrbook.IsAdvance = true;
						lgrbook.VoucherType = (int)VoucherType.None;
						lgrbook.DataInput = dataloc;
						lgrbook.FinanceYearId = fn;
						lgrbook.SchoolId = sc;
						lgrbook.Save();
						// Committing after each pair writes that group's rows before the next
						// group is built.
						ObjectSpace.CommitChanges();
					}

					// Non-cash receipts are grouped twice: first by fee ledger, then within each
					// by the fee's payment AccountLedger. Each distinct combination gets its own
					// pair.
					XPCollection<MiscellaneousFee> otherFees = new XPCollection<MiscellaneousFee>(session, CriteriaOperator.Parse("ReceiptDate = ? and Cancel='False'  and PaymentMode!= ? and SchoolId = ? ",
						 feeobj.ReceiptDate, ePaymentMode.Cash, sc.Oid), new SortProperty[0]);
					AccountLedger[] otherLedgers = otherFees.AsEnumerable<MiscellaneousFee>().Select<MiscellaneousFee, AccountLedger>(row => row.FeeName.Ledger).Distinct<AccountLedger>().ToArray<AccountLedger>();
					foreach (AccountLedger drrec in otherLedgers)
					{
						XPCollection<MiscellaneousFee> ledgerFees = new XPCollection<MiscellaneousFee>(session, CriteriaOperator.Parse("ReceiptDate = ? and Cancel='False'  and PaymentMode!= ? and FeeName.Ledger=? and SchoolId = ?",
							feeobj.ReceiptDate, ePaymentMode.Cash, drrec, sc.Oid), new SortProperty[0]);
						AccountLedger[] payLedgers = ledgerFees.AsEnumerable<MiscellaneousFee>().Select<MiscellaneousFee, AccountLedger>(row => row.FeeName.AccountLedger).Distinct<AccountLedger>().ToArray<AccountLedger>();
						foreach (AccountLedger drpay in payLedgers)
						{
							dblNonCashAmount = 0;
							strNonCashNarration = " MiscellaneousFee :";
							// Selects the receipts of one fee ledger and payment ledger
							// combination on this date, so each receipt counts in exactly one
							// group total.
							IList<MiscellaneousFee> fcols = ObjectSpace.GetObjects<MiscellaneousFee>(CriteriaOperator.Parse("ReceiptDate = ? and Cancel='False' and PaymentMode != ? and FeeName.Ledger=? and FeeName.AccountLedger=? and SchoolId = ?",
								feeobj.ReceiptDate, ePaymentMode.Cash, drrec, drpay, sc.Oid));
							if (fcols != null)
							{
								foreach (MiscellaneousFee line in fcols)
								{
									dblNonCashAmount = dblNonCashAmount + line.Amount;

									if (line.ReceiptTo == MiscellaneousFee.Option.ClassSectionwise)
										strNonCashNarration = strNonCashNarration + " " + line.ReceiptNo + line.ClassName.ClassName + "/" + line.SectionName.SectionName + "/" + line.FeeName.FeeName + " : " + line.Amount.ToString()+"/"+line.PaymentMode+"/"+line.PaymentRef+ " ) ";
									else if (line.ReceiptTo == MiscellaneousFee.Option.Studentwise )
										strNonCashNarration = strNonCashNarration + " " + line.ReceiptNo + " ( " + line.StudentName.StudentName + "/" + line.FeeName.FeeName + " : " + line.Amount.ToString() + "/" + line.PaymentMode + "/" + line.PaymentRef + " ) ";
									else
										strNonCashNarration = strNonCashNarration + " " + line.ReceiptNo + " ( " + line.ApplicantName.ApplicantName + "/" + line.FeeName.FeeName + " : " + line.Amount.ToString() + "/" + line.PaymentMode + "/" + line.PaymentRef + " ) ";
								}
							}
							sno = 1;
							lgrbook = ObjectSpace.CreateObject<LedgerBook>(); ;
							lgrbook.VoucherNo = feeobj.ReceiptCode;
							lgrbook.VoucherDate = feeobj.ReceiptDate;
							lgrbook.AccountLedger = drrec;
							lgrbook.VoucherName = "MiscellaneousFee";
							lgrbook.VoucherSNo = sno;
							// In the non-cash pair, the first row debits under the fee ledger with
							// the payment ledger as LedgerName, and the second row credits under
							// the payment ledger with the fee ledger as LedgerName.
							lgrbook.DebitAmount = dblNonCashAmount;
							lgrbook.CreditAmount = 0;
							lgrbook.Narration = strNonCashNarration;
							lgrbook.GroupName = drpay.GroupName;
							lgrbook.LedgerName = drpay;
							lgrbook.IsAdvance = true;
							lgrbook.VoucherType = (int)VoucherType.None;
							lgrbook.DataInput = dataloc;
							lgrbook.FinanceYearId = fn;
							lgrbook.SchoolId = sc;
							sno += 1;

							lgrbook = ObjectSpace.CreateObject<LedgerBook>();
							lgrbook.VoucherNo = feeobj.ReceiptCode;
							lgrbook.VoucherDate = feeobj.ReceiptDate;
							lgrbook.AccountLedger = drpay;
							lgrbook.VoucherName = "MiscellaneousFee";
							lgrbook.VoucherSNo = sno;
							lgrbook.DebitAmount = 0;
							lgrbook.CreditAmount = dblNonCashAmount;
							lgrbook.Narration = strNonCashNarration;
							lgrbook.GroupName = drrec.GroupName;
							lgrbook.LedgerName = drrec;
							lgrbook.IsAdvance = true;
							lgrbook.VoucherType = (int)VoucherType.None;
							lgrbook.DataInput = dataloc;
							lgrbook.FinanceYearId = fn;
							lgrbook.SchoolId = sc;
							lgrbook.Save();
							ObjectSpace.CommitChanges();

						}
					}

				}
				}
				finally
				{
					// Re-subscribing in finally restores the hook even when posting returns early
					// or throws, so later saves of this view are still handled.
					this.View.ObjectSpace.Committed += ObjectSpace_Committed;
				}
			}

				// This lookup runs after every commit of the view, whether or not posting was
				// enabled. It re-reads the current object by key so the preview only opens when
				// the saved fee can be found.
				MiscellaneousFee miscfee = ObjectSpace.FindObject<MiscellaneousFee>(new BinaryOperator("Oid", ObjectSpace.GetKeyValue(View.CurrentObject)));
				if (miscfee != null)
				{
					string reportname = "MiscellaneousFee_RPrint";
					// Reports are matched by display name, and each matching record is looked up
					// again by that name to get its storage handle.
					IList<ReportDataV2> reports = ObjectSpace.GetObjects<ReportDataV2>(new BinaryOperator("DisplayName", reportname, BinaryOperatorType.Equal));
					if (reports != null)
					{
						foreach (ReportDataV2 rec in reports)
						{
							DevExpress.ExpressApp.ReportsV2.IReportDataV2 reportData = ObjectSpace.FindObject<ReportDataV2>(CriteriaOperator.Parse("[DisplayName] = ?", rec.DisplayName));
							string handle = DevExpress.ExpressApp.ReportsV2.ReportDataProvider.ReportsStorage.GetReportContainerHandle(reportData);
							DevExpress.ExpressApp.ReportsV2.ReportServiceController controller = Frame.GetController<DevExpress.ExpressApp.ReportsV2.ReportServiceController>();
							if (controller != null)
							{
								// The preview is filtered to the saved fee's Oid, so it prints
								// only this receipt. It opens only when the frame has a
								// ReportServiceController.
								controller.ShowPreview(handle, CriteriaOperator.Parse("Oid = ?", ObjectSpace.GetKeyValue(View.CurrentObject)));
							}
						}
					}
				}


			}
		}
	}
