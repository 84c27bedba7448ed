/*
 * Builds the list of fees a student still owes and shows it in gcFeeDueList. fnShowFueDue reads
 * the current academic year, the school and the student's section from a shared object space. It
 * then collects due rows from four sources in turn: optional-subject fee structures, regular class
 * fee structures, the student's extra fees, and the transport fee and deposit named in the yearly
 * settings. Every source uses the same arithmetic: fee amount less concession, exclusion and
 * receipts paid, plus refunds. Rows with a non-zero balance go into an in-memory collection, which
 * is bound to the grid, totalled into label2 and used to set the Auto check box.
 */
using System;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.Fees;
using ZalroTor.Module.BusinessObjects.Library;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Transport;
using ZalroTor.Module.BusinessObjects.Settings;
using DevExpress.ExpressApp.Win;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using System.Collections.Generic;
using DevExpress.Persistent.BaseImpl;



namespace ZalroTor.Module.Win.ShowFeeDueList
{
    public partial class ShowFeeGroupReceipt_frm : XtraForm
    {
        /// <summary>
        /// Requires myStudentName to be set and Captions.myObjectSpace to be open before the call.
        /// Several missing lookups end the method early: the year, school, section, admission
        /// group, gender group and the transport fee or deposit fee masters. The grid is bound only
        /// after every source has been read, so an early return leaves whatever list the grid
        /// showed before. Every FeeDueList row is created in the same object space that the lookups
        /// read from.
        /// </summary>
        public void fnShowFueDue()
        {
            // This one object space serves every query below and receives every FeeDueList row
            // created here. When it is null nothing can be read, so the method returns with the
            // grid unchanged.
            IObjectSpace objectSpace = Captions.myObjectSpace;

            if (objectSpace == null) return;

            // objCS gathers only the rows that pass the balance test. Each row is added with
            // objCS.Add, and its Collection becomes the grid's data source at the end.
            CollectionSource objCS = new CollectionSource(objectSpace, typeof(FeeDueList));
            // With loading turned off, the XPO collection does not fetch stored FeeDueList
            // records. It starts empty and holds only the rows computed in this call.
            if (objCS.Collection is XPBaseCollection)
            {
                ((XPBaseCollection)objCS.Collection).LoadingEnabled = false;
            }
           
            // myStudentName supplies two keys below. Its own Oid matches receipts and transport
            // entries, and its StudentName.Oid finds the section record.
            if (myStudentName==null) return;

            // CurrentAcademicYearId() is evaluated as a criteria function. The year it yields
            // filters the section lookup and every fee-structure query.
            AcademicYearMaster objCAYear = objectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
            if (objCAYear==null) return;

            // The school is only checked for presence: if the current user has none, the method
            // returns. objSchool is not read afterwards.
            School objSchool = (School)objectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
            if (objSchool == null) return;
            
            // The section record links the student to this academic year. Its Oid, not
            // myStudentName.Oid, is the key for concessions, exclusions and extra fees. Its
            // ClassName, SectionGroup and OptionalSubjectName choose which fee structures apply.
            StudentSection objStudSection = objectSpace.FindObject<StudentSection>(CriteriaOperator.Parse("StudentName = '" + myStudentName.StudentName.Oid + "' And AcademicYearId = '" + objCAYear.Oid + "'"));
            if (objStudSection == null) return;
                        
            // The letter chosen here names the admission group whose fees are left out. A student
            // whose OldNew is "Old Admission" gives ShortDesc "N". Any other value, including
            // null, gives "O".
            string sAdmissionGroup = (objStudSection.StudentName.OldNew == "Old Admission") ? "N" : "O";
            // The constant found is used only inside Not(FeeName.Applicablefor In(...)), so fee
            // structures marked for this group are filtered out. If no such constant exists, the
            // method returns and no rows are shown.
            ConstantInfo objAdminGroup = objectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 5 And ShortDesc = '" + sAdmissionGroup + "'"));
            if (objAdminGroup == null)
            {
               
                return;
            }
            // Gender follows the same pattern: a ShortDesc of "M" selects group "G", anything else
            // selects "B", and fees tied to that group are excluded. The path
            // StudentName.ApplicationNo.Gender is dereferenced without a check, so every link in
            // it must be set.
            string sGenderGroup = (objStudSection.StudentName.ApplicationNo.Gender.ShortDesc == "M") ? "G" : "B";
            // As with the admission group, a missing gender-group constant ends the method before
            // any row is built.
            ConstantInfo objGenderGroup = objectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 110 And ShortDesc = '" + sGenderGroup + "'"));
            if (objGenderGroup == null)
            {
               
                return;
            }

            // Optional-subject fees are gathered only when the section has an optional subject.
            // Otherwise feeOptionalGroup stays null, and both the first block and the duplicate
            // check further down are skipped.
            SubjectMaster SubjNameObj = null;
            if (objStudSection.OptionalSubjectName != null)           SubjNameObj = objStudSection.OptionalSubjectName;
          
            

            IList<FeeStructure> feeOptionalGroup = null;
            if (SubjNameObj != null)
            {
                // When the class uses section groups, the query also matches the section's
                // SectionGroup, which must then be set. Both branches keep only structures whose
                // FeeName.StudentWiseFee has ShortDesc "N", and they match OptionalSubject to the
                // section's subject Oid.
                if (objStudSection.ClassName.IsSectionGroupAvailable)
                    feeOptionalGroup = objectSpace.GetObjects<FeeStructure>(CriteriaOperator.Parse("FeeName.StudentWiseFee.ShortDesc = 'N' and ClassName = '" + objStudSection.ClassName.Oid +
                                                    "' And SectionGroup = '" + objStudSection.SectionGroup.Oid +
                                                    "' And Not(FeeName.Applicablefor In('" + objAdminGroup.Oid +
                                                    "')) And Not(FeeName.GenderGroup In('" + objGenderGroup.Oid +
                                                    "')) And AcademicYearId = '" + objCAYear.Oid + "' and OptionalSubject='"+SubjNameObj.Oid+"'"));
                else
                    feeOptionalGroup = objectSpace.GetObjects<FeeStructure>(CriteriaOperator.Parse("FeeName.StudentWiseFee.ShortDesc = 'N' and ClassName = '" + objStudSection.ClassName.Oid +
                                                  "' And Not(FeeName.Applicablefor In('" + objAdminGroup.Oid +
                                                  "')) And Not(FeeName.GenderGroup In('" + objGenderGroup.Oid +
                                                  "')) And AcademicYearId = '" + objCAYear.Oid + "' and OptionalSubject='" + SubjNameObj.Oid + "'"));
            }
            if (feeOptionalGroup != null)
            {
                // Each optional-subject structure becomes one candidate row marked
                // OptionalSubjectFee = true.
                if (feeOptionalGroup.Count > 0)
                {
                    foreach (FeeStructure objFeeStructRow in feeOptionalGroup)
                    {
                       
                        // The row is created in the object space before its balance is known. Only
                        // the Add call further down decides whether it reaches the grid.
                        FeeDueList objFeeDueListRow = objectSpace.CreateObject<FeeDueList>();
                        // IsAdd starts false, so the row's selection box begins unchecked.
                        objFeeDueListRow.IsAdd = false;
                        // FeeType holds the enum's text, and FeeIndex and FeeName hold display
                        // strings, so the row keeps no reference to the structure it came from.
                        objFeeDueListRow.FeeType = objFeeStructRow.FeeType.ToString();
                        objFeeDueListRow.FeeIndex = objFeeStructRow.FeeIndex.Description;
                        objFeeDueListRow.FeeName = objFeeStructRow.FeeName.FeeName;
                        objFeeDueListRow.OptionalSubjectFee = true;
                        objFeeDueListRow.FeeAmount = objFeeStructRow.Amount;
                        // At most one concession is used: FindObject returns a single
                        // non-cancelled StudentFeeConcession for this section, fee index and fee
                        // name.
                        StudentFeeConcession objStudFeeConce = objectSpace.FindObject<StudentFeeConcession>(CriteriaOperator.Parse("StudentName = '" + objStudSection.Oid +
                                                                                            "' And ConcessionName.FeeIndex = '" + objFeeStructRow.FeeIndex.Oid +
                                                                                            "' And ConcessionName.FeeName = '" + objFeeStructRow.FeeName.Oid + "' and Cancel=0"));
                        if (objStudFeeConce != null)
                        {
                            // A concession type of "P" is a percentage of the structure amount;
                            // any other type is a fixed sum. With Amount 5000 and
                            // ConcessionPercentage 10, the concession is 5000 * 10 / 100 = 500. A
                            // fixed ConcessionAmount of 750 is used as it is, whatever the fee
                            // amount.
                            if (objStudFeeConce.ConcessionName.ConcessionName.ConcessionType.ShortDesc == "P")
                            {
                                objFeeDueListRow.ConcessionAmount = objFeeStructRow.Amount * objStudFeeConce.ConcessionName.ConcessionPercentage / 100;
                            }
                            else
                            {
                                objFeeDueListRow.ConcessionAmount = objStudFeeConce.ConcessionName.ConcessionAmount;
                            }
                        }
                        else
                        {
                            objFeeDueListRow.ConcessionAmount = 0;
                        }
                        // An exclusion for the same section, fee index and fee name subtracts its
                        // ExclusionAmount. Without one, the exclusion is zero.
                        StudentFeeExclusion objStudFeeExc = objectSpace.FindObject<StudentFeeExclusion>(CriteriaOperator.Parse("StudentName = '" +
                                                            objStudSection.Oid + "' And FeeIndex = '" + objFeeStructRow.FeeIndex.Oid + "' And FeeName = '" + objFeeStructRow.FeeName.Oid + "'"));
                        if (objStudFeeExc != null)
                        {
                            objFeeDueListRow.ExclusionAmount = objStudFeeExc.ExclusionAmount;
                        }
                        else
                        {
                            objFeeDueListRow.ExclusionAmount = 0;
                        }
                        // NetAmount is the amount owed before any payment. In the example above it
                        // is 5000 - (500 + 0) = 4500.
                        objFeeDueListRow.NetAmount = objFeeStructRow.Amount - (objFeeDueListRow.ConcessionAmount + objFeeDueListRow.ExclusionAmount);

                        // Both totals start at zero because they are built up with += over the
                        // receipts found next.
                        objFeeDueListRow.PaidAmount = 0;
                        objFeeDueListRow.RefundAmount = 0;
                        // Receipts are matched by fee index, fee name and myStudentName.Oid, and
                        // cancelled receipts are skipped. Every matching detail's Payable is
                        // added, so receipts of 2000 and 1000 give PaidAmount 3000.
                        IList<FeeReceiptDetail> objfeeReceiptDet = objectSpace.GetObjects<FeeReceiptDetail>(CriteriaOperator.Parse("[FeeIndex] = '" + objFeeStructRow.FeeIndex.Oid + "' And [FeeName] = '" + objFeeStructRow.FeeName.Oid + "' And ReceiptNo.StudentName = '" + myStudentName.Oid + "' and ReceiptNo.Cancel = false"));
                        if (objfeeReceiptDet != null)
                        {
                            foreach (FeeReceiptDetail objfeeReceiptDetRow in objfeeReceiptDet)
                            {
                                objFeeDueListRow.PaidAmount += objfeeReceiptDetRow.Payable;
                                // For each receipt detail, refunds against it count only when
                                // their master has FeeWiseBreakup true. Refunds under other
                                // masters leave the balance unchanged.
                                IList<FeeRefundDetail> feerefundDets = objectSpace.GetObjects<FeeRefundDetail>(CriteriaOperator.Parse("FeeReceiptNo=? and MasterId.FeeWiseBreakup='True'", objfeeReceiptDetRow.Oid));
                                if (feerefundDets != null)
                                {
                                    foreach (FeeRefundDetail refundRow in feerefundDets)
                                    {
                                        objFeeDueListRow.RefundAmount += refundRow.RefundAmount;

                                    }

                                }

                            }
                        }
                        // The balance is the amount minus concession, exclusion and payments, plus
                        // refunds. Continuing the example with a 200 refund: 5000 - (500 + 0 +
                        // 3000) + 200 = 1700.
                        double BalanceAmount = (objFeeStructRow.Amount - (objFeeDueListRow.ConcessionAmount + objFeeDueListRow.ExclusionAmount + objFeeDueListRow.PaidAmount) + objFeeDueListRow.RefundAmount);
                        objFeeDueListRow.BalanceAmount = BalanceAmount;
                        // The test is != 0, so a fully paid fee is dropped. An overpaid fee, whose
                        // balance is negative, is still listed.
                        if (BalanceAmount != 0)
                        {
                            objCS.Add(objFeeDueListRow);
                        }

                    }
                }
            }
            // Regular class fees use the same filters as the optional query, except that they
            // require OptionalSubject is null.
            IList<FeeStructure> feeGroup = null;
            if (objStudSection.ClassName.IsSectionGroupAvailable)
                 feeGroup = objectSpace.GetObjects<FeeStructure>(CriteriaOperator.Parse("FeeName.StudentWiseFee.ShortDesc = 'N' and ClassName = '" + objStudSection.ClassName.Oid + 
                                                    "' And SectionGroup = '" + objStudSection.SectionGroup.Oid +
                                                    "' And Not(FeeName.Applicablefor In('" + objAdminGroup.Oid +
                                                    "')) And Not(FeeName.GenderGroup In('" + objGenderGroup.Oid +
                                                    "')) And AcademicYearId = '" + objCAYear.Oid + "' and  OptionalSubject is null"));
            else
                 feeGroup = objectSpace.GetObjects<FeeStructure>(CriteriaOperator.Parse("FeeName.StudentWiseFee.ShortDesc = 'N' and ClassName = '" + objStudSection.ClassName.Oid +
                                                  "' And Not(FeeName.Applicablefor In('" + objAdminGroup.Oid +
                                                  "')) And Not(FeeName.GenderGroup In('" + objGenderGroup.Oid +
                                                  "')) And AcademicYearId = '" + objCAYear.Oid + "' and OptionalSubject is null"));
            // Returning here also skips extra fees, transport rows and the grid binding at the
            // end.
            if (feeGroup == null)
            {

                return;
            }
            if (feeGroup.Count > 0)
            {
                foreach (FeeStructure objFeeStructRow in feeGroup)
                {
                    // result stays 1 unless an optional-subject structure has the same FeeName and
                    // FeeIndex. When one does, the regular structure is skipped whatever the
                    // optional row's balance was, so one fee and index are never counted from both
                    // lists.
                    int result = 1;

                  

                    if (feeOptionalGroup != null)
                    {
                        if (feeOptionalGroup.Count > 0)
                        {
                            foreach (FeeStructure objFeeStructRow1 in feeOptionalGroup)
                            {
                                if ((objFeeStructRow1.FeeName == objFeeStructRow.FeeName) && (objFeeStructRow1.FeeIndex == objFeeStructRow.FeeIndex))
                                {
                                    result = 0;
                                    // The search stops at the first match, since a single match is
                                    // enough to skip this structure.
                                    break;
                                }
                            }
                        }
                    }
                    if (result == 1)
                    {
                        // Apart from OptionalSubjectFee = false, the row is filled the same way as
                        // in the optional block.
                        FeeDueList objFeeDueListRow = objectSpace.CreateObject<FeeDueList>();
                        objFeeDueListRow.IsAdd = false;
                        objFeeDueListRow.FeeType = objFeeStructRow.FeeType.ToString();
                        objFeeDueListRow.FeeIndex = objFeeStructRow.FeeIndex.Description;
                        objFeeDueListRow.FeeName = objFeeStructRow.FeeName.FeeName;
                        objFeeDueListRow.OptionalSubjectFee = false;
                        objFeeDueListRow.FeeAmount = objFeeStructRow.Amount; 
                        
                        // Concessions and exclusions are keyed by objStudSection.Oid, while
                        // receipts further down are keyed by myStudentName.Oid. The balance is
                        // only consistent when both keys belong to the same student.
                        StudentFeeConcession objStudFeeConce = objectSpace.FindObject<StudentFeeConcession>(CriteriaOperator.Parse("StudentName = '" + objStudSection.Oid +
                                                                                            "' And ConcessionName.FeeIndex = '" + objFeeStructRow.FeeIndex.Oid +
                                                                                            "' And ConcessionName.FeeName = '" + objFeeStructRow.FeeName.Oid + "' and Cancel=0"));
                        if (objStudFeeConce != null)
                        {
                            if (objStudFeeConce.ConcessionName.ConcessionName.ConcessionType.ShortDesc == "P")
                            {
                                objFeeDueListRow.ConcessionAmount = objFeeStructRow.Amount * objStudFeeConce.ConcessionName.ConcessionPercentage / 100;
                            }
                            else
                            {
                                objFeeDueListRow.ConcessionAmount = objStudFeeConce.ConcessionName.ConcessionAmount;
                            }
                        }
                        else
                        {
                            objFeeDueListRow.ConcessionAmount = 0;
                        }
                        StudentFeeExclusion objStudFeeExc = objectSpace.FindObject<StudentFeeExclusion>(CriteriaOperator.Parse("StudentName = '" +
                                                            objStudSection.Oid + "' And FeeIndex = '" + objFeeStructRow.FeeIndex.Oid + "' And FeeName = '" + objFeeStructRow.FeeName.Oid + "'"));
                        if (objStudFeeExc != null)
                        {
                            objFeeDueListRow.ExclusionAmount = objStudFeeExc.ExclusionAmount;
                        }
                        else
                        {
                            objFeeDueListRow.ExclusionAmount = 0;
                        }
                        // For a 12000 fee with a fixed 1000 concession and a 2000 exclusion,
                        // NetAmount is 12000 - (1000 + 2000) = 9000.
                        objFeeDueListRow.NetAmount = objFeeStructRow.Amount-(objFeeDueListRow.ConcessionAmount+ objFeeDueListRow.ExclusionAmount);

                        objFeeDueListRow.PaidAmount = 0;
                        objFeeDueListRow.RefundAmount = 0;
                        // Receipts for a regular fee are matched the same way as for an optional
                        // one: by index, fee name and student, ignoring cancelled receipts.
                        IList<FeeReceiptDetail> objfeeReceiptDet = objectSpace.GetObjects<FeeReceiptDetail>(CriteriaOperator.Parse("[FeeIndex] = '" + objFeeStructRow.FeeIndex.Oid + "' And [FeeName] = '" + objFeeStructRow.FeeName.Oid + "' And ReceiptNo.StudentName = '" + myStudentName.Oid + "' and ReceiptNo.Cancel = false"));
                        if (objfeeReceiptDet != null)
                        {
                            foreach (FeeReceiptDetail objfeeReceiptDetRow in objfeeReceiptDet)
                            {
                                objFeeDueListRow.PaidAmount += objfeeReceiptDetRow.Payable;
                                IList<FeeRefundDetail> feerefundDets = objectSpace.GetObjects<FeeRefundDetail>(CriteriaOperator.Parse("FeeReceiptNo=? and MasterId.FeeWiseBreakup='True'", objfeeReceiptDetRow.Oid));
                                if (feerefundDets != null)
                                {
                                    foreach (FeeRefundDetail refundRow in feerefundDets)
                                    {
                                        objFeeDueListRow.RefundAmount += refundRow.RefundAmount;

                                    }

                                }
                            }
                        }
                        // Continuing that example with 9000 paid and no refunds, the balance is 0,
                        // so the row stays out of the grid.
                        double BalanceAmount = (objFeeStructRow.Amount - (objFeeDueListRow.ConcessionAmount + objFeeDueListRow.ExclusionAmount + objFeeDueListRow.PaidAmount) + objFeeDueListRow.RefundAmount);
                        objFeeDueListRow.BalanceAmount = BalanceAmount;
                        if (BalanceAmount != 0)
                        {
                            objCS.Add(objFeeDueListRow);
                        }

                    }

                }
            }
            // Extra fees are attached to the section record rather than to a fee structure. They
            // are not compared with either structure list, so an extra fee with the same name and
            // index as a structure fee gets its own row.
            IList<ExtraFees> objExtraFee = objectSpace.GetObjects<ExtraFees>(CriteriaOperator.Parse("StudentName= ?", objStudSection.Oid));
            // A null list ends the method before the transport rows and the grid binding.
            if (objExtraFee == null) return;
            if (objExtraFee.Count>0)
            {
                foreach (ExtraFees row in objExtraFee)
                {
                    FeeDueList objFeeDueListRow = objectSpace.CreateObject<FeeDueList>();
                    objFeeDueListRow.IsAdd = false;
                    objFeeDueListRow.FeeType = row.FeeType.ToString();
                    objFeeDueListRow.FeeIndex = row.FeeIndex.Description;
                    objFeeDueListRow.FeeName = row.FeeName.FeeName;
                    objFeeDueListRow.OptionalSubjectFee = false;
                    // The amount comes from the extra fee itself, and a percentage concession is
                    // taken on that amount. A 2000 extra fee with a 25 percent concession gives
                    // 500.
                    objFeeDueListRow.FeeAmount = row.FeeAmount;
                    StudentFeeConcession objStudFeeConce = objectSpace.FindObject<StudentFeeConcession>(CriteriaOperator.Parse("StudentName = '" + objStudSection.Oid +
                                                                                            "' And ConcessionName.FeeIndex = '" + row.FeeIndex.Oid +
                                                                                            "' And ConcessionName.FeeName = '" + row.FeeName.Oid + "' and Cancel=0"));
                    if (objStudFeeConce != null)
                    {
                        if (objStudFeeConce.ConcessionName.ConcessionName.ConcessionType.ShortDesc == "P")
                            objFeeDueListRow.ConcessionAmount = row.FeeAmount * objStudFeeConce.ConcessionName.ConcessionPercentage / 100;
                        else
                            objFeeDueListRow.ConcessionAmount = objStudFeeConce.ConcessionName.ConcessionAmount;
                    }
                    else
                        objFeeDueListRow.ConcessionAmount = 0;
                  
                    StudentFeeExclusion objStudFeeExc = objectSpace.FindObject<StudentFeeExclusion>(CriteriaOperator.Parse("StudentName = '" +
                                                        objStudSection.Oid + "' And FeeIndex = '" + row.FeeIndex.Oid + "' And FeeName = '" + row.FeeName.Oid + "'"));
                    if (objStudFeeExc != null)                    
                        objFeeDueListRow.ExclusionAmount = objStudFeeExc.ExclusionAmount;
                    else
                        objFeeDueListRow.ExclusionAmount = 0;
                    
                    objFeeDueListRow.NetAmount = row.FeeAmount - (objFeeDueListRow.ConcessionAmount + objFeeDueListRow.ExclusionAmount);

                    objFeeDueListRow.PaidAmount = 0;
                    objFeeDueListRow.RefundAmount = 0;
                    // Payments against an extra fee are found by its index, fee name and student,
                    // exactly as for structure fees.
                    IList<FeeReceiptDetail> objfeeReceiptDet = objectSpace.GetObjects<FeeReceiptDetail>(CriteriaOperator.Parse("[FeeIndex] = '" + row.FeeIndex.Oid + "' And [FeeName] = '" + row.FeeName.Oid + "' And ReceiptNo.StudentName = '" + myStudentName.Oid + "' and ReceiptNo.Cancel = false "));
                    if (objfeeReceiptDet != null)
                    {
                        foreach (FeeReceiptDetail objfeeReceiptDetRow in objfeeReceiptDet)
                        {
                            objFeeDueListRow.PaidAmount += objfeeReceiptDetRow.Payable;
                            IList<FeeRefundDetail> feerefundDets = objectSpace.GetObjects<FeeRefundDetail>(CriteriaOperator.Parse("FeeReceiptNo=? and MasterId.FeeWiseBreakup='True'", objfeeReceiptDetRow.Oid));
                            if (feerefundDets != null)
                            {
                                foreach (FeeRefundDetail refundRow in feerefundDets)
                                {
                                    objFeeDueListRow.RefundAmount += refundRow.RefundAmount;

                                }

                            }
                        }
                    }
                    // For the 2000 fee with a 500 concession and 1500 paid, the balance is 2000 -
                    // (500 + 0 + 1500) = 0, and the row is dropped.
                    double BalanceAmount = (row.FeeAmount - (objFeeDueListRow.ConcessionAmount + objFeeDueListRow.ExclusionAmount + objFeeDueListRow.PaidAmount) + objFeeDueListRow.RefundAmount);
                    objFeeDueListRow.BalanceAmount = BalanceAmount;
                    if (BalanceAmount != 0)
                        objCS.Add(objFeeDueListRow);

                }
            }
            // The yearly settings for the current year and school name the transport fee and the
            // transport deposit. Without them neither transport row is built, but the grid is
            // still bound.
            YearlySettings objYearlySettings = objectSpace.FindObject<YearlySettings>(CriteriaOperator.Parse("AcademicYearId = CurrentAcademicYearId() and SchoolId = CurrentUserSchoolId()"));
            if (objYearlySettings != null)
            {
                if (objYearlySettings.TransportFee != null)
                {
                    
                    // The fee master is matched by the name of the settings' TransportFee within
                    // the user's school. If none is found, the method returns and skips both the
                    // deposit row and the grid binding.
                    FeeMaster objFeeMast = objectSpace.FindObject<FeeMaster>(CriteriaOperator.Parse("SchoolId = CurrentUserSchoolId() and FeeName = ?", objYearlySettings.TransportFee.FeeName));
                    if (objFeeMast == null) return;
                    // Fee is set back to zero for each fee index, so rates do not carry over from
                    // one index to the next.
                    double Fee = 0;
                    // Transport fee rows are built only when this fee master's StudentWiseFee has
                    // ShortDesc "Y".
                    if (objFeeMast.StudentWiseFee.ShortDesc == "Y")
                    {
                        // Only an entry whose Status has ShortDesc "A" counts. With none, no
                        // transport fee rows are built and control moves on to the deposit.
                        TransportEntryDetail objTranEntryDet = objectSpace.FindObject<TransportEntryDetail>(CriteriaOperator.Parse("StudentName.StudentName = '" + myStudentName.Oid +
                                                                                    "' and Status.ShortDesc = 'A' "));
                        if (objTranEntryDet != null)
                        {
                            // The structure is found by the entry's own year and school, and only
                            // its FeeType is used. That type chooses the list of fee indexes and
                            // supplies the row's FeeType text when no stop detail is found.
                            TransportFeeStructure objTransBillSetup = objectSpace.FindObject<TransportFeeStructure>(CriteriaOperator.Parse("AcademicYearId =? and SchoolId=?",
                                                                                                                    objTranEntryDet.StudentName.AcademicYearId,
                                                                                                                    objTranEntryDet.StudentName.SchoolId));
                            if (objTransBillSetup != null)
                            {
                                #region Term

                                // A Term structure iterates the ConstantInfo records with
                                // constantName 121, and any other type iterates those with
                                // constantName 50. One candidate row is produced for each record.
                                if (objTransBillSetup.FeeType == eFeeType.Term)
                                {
                                    IList<ConstantInfo> objTransStoreIndxNameList = objectSpace.GetObjects<ConstantInfo>(CriteriaOperator.Parse("constantName = 121"));
                                    foreach (ConstantInfo objRow in objTransStoreIndxNameList)
                                    {
                                        // When pickup and drop are the same stop, that stop's
                                        // BothRate is the fee. Otherwise the pickup stop's
                                        // PickupRate and the drop stop's DropRate are added
                                        // together.
                                        if (objTranEntryDet.PickupPoint == objTranEntryDet.DropPoint)
                                        {
                                            Fee = 0;
                                            // The rate detail is matched by stop, the entry's
                                            // academic year and the current index record. A
                                            // missing detail leaves Fee at 0.
                                            TransportFeeStructureDetail objTransBillDet = objectSpace.FindObject<TransportFeeStructureDetail>(CriteriaOperator.Parse("BusStopName = ? and TransportFeeStructure.AcademicYearId =? and FeeIndex=?", objTranEntryDet.PickupPoint,
                                                                               objTranEntryDet.StudentName.AcademicYearId, objRow));
                                            if (objTransBillDet != null)
                                                Fee = Fee + objTransBillDet.BothRate;


                                            FeeDueList objFeeDueListRow = objectSpace.CreateObject<FeeDueList>();
                                            objFeeDueListRow.IsAdd = false;
                                            // The FeeType text comes from the structure found for
                                            // the stop, or from objTransBillSetup when the stop has
                                            // no rate detail.
                                            objFeeDueListRow.FeeType = ((objTransBillDet != null ? objTransBillDet.TransportFeeStructure.FeeType : objTransBillSetup.FeeType) == eFeeType.Term) ? "Term" : "Month";
                                            // The index record's Description becomes the row's
                                            // FeeIndex text, and its Oid keys the concession,
                                            // exclusion and receipt lookups below.
                                            objFeeDueListRow.FeeIndex = objRow.Description;
                                            objFeeDueListRow.FeeName = objFeeMast.FeeName;
                                            objFeeDueListRow.OptionalSubjectFee = false;
                                            objFeeDueListRow.FeeAmount = Fee;

                                            // Transport concessions are looked up by the index
                                            // record and the transport fee master, so a percentage
                                            // concession applies to the computed Fee.
                                            StudentFeeConcession objStudFeeConce = objectSpace.FindObject<StudentFeeConcession>(CriteriaOperator.Parse("StudentName = '" + objStudSection.Oid +
                                                                                                "' And ConcessionName.FeeIndex = '" + objRow.Oid +
                                                                                                "' And ConcessionName.FeeName = '" + objFeeMast.Oid + "' and Cancel=0"));
                                            if (objStudFeeConce != null)
                                            {
                                                if (objStudFeeConce.ConcessionName.ConcessionName.ConcessionType.ShortDesc == "P")
                                                    objFeeDueListRow.ConcessionAmount = Fee * objStudFeeConce.ConcessionName.ConcessionPercentage / 100;
                                                else
                                                    objFeeDueListRow.ConcessionAmount = objStudFeeConce.ConcessionName.ConcessionAmount;
                                            }
                                            else
                                                objFeeDueListRow.ConcessionAmount = 0;

                                            StudentFeeExclusion objStudFeeExc = objectSpace.FindObject<StudentFeeExclusion>(CriteriaOperator.Parse("StudentName = '" +
                                                                                objStudSection.Oid + "' And FeeIndex = '" + objRow.Oid + "' And FeeName = '" + objFeeMast.Oid + "'"));
                                            if (objStudFeeExc != null)
                                                objFeeDueListRow.ExclusionAmount = objStudFeeExc.ExclusionAmount;
                                            else
                                                objFeeDueListRow.ExclusionAmount = 0;

                                            // With a BothRate of 800 and no concession or
                                            // exclusion, NetAmount is 800.
                                            objFeeDueListRow.NetAmount = Fee - (objFeeDueListRow.ConcessionAmount + objFeeDueListRow.ExclusionAmount);

                                            objFeeDueListRow.PaidAmount = 0;
                                            objFeeDueListRow.RefundAmount = 0;
                                            // Receipts are matched by the index record's Oid and
                                            // the fee master's Oid, so each payment counts only
                                            // against its own index.
                                            IList<FeeReceiptDetail> objfeeReceiptDet = objectSpace.GetObjects<FeeReceiptDetail>(CriteriaOperator.Parse("[FeeIndex] = '" + objRow.Oid + "' And [FeeName] = '" + objFeeMast.Oid + "' And ReceiptNo.StudentName = '" + myStudentName.Oid + "' and ReceiptNo.Cancel = false"));
                                            if (objfeeReceiptDet != null)
                                            {
                                                foreach (FeeReceiptDetail objfeeReceiptDetRow in objfeeReceiptDet)
                                                {
                                                    objFeeDueListRow.PaidAmount += objfeeReceiptDetRow.Payable;
                                                    IList<FeeRefundDetail> feerefundDets = objectSpace.GetObjects<FeeRefundDetail>(CriteriaOperator.Parse("FeeReceiptNo=? and MasterId.FeeWiseBreakup='True'", objfeeReceiptDetRow.Oid));
                                                    if (feerefundDets != null)
                                                    {
                                                        foreach (FeeRefundDetail refundRow in feerefundDets)
                                                        {
                                                            objFeeDueListRow.RefundAmount += refundRow.RefundAmount;

                                                        }

                                                    }

                                                }
                                            }
                                            // If no rate detail exists and nothing was paid, Fee
                                            // and balance are both 0, so that index is not listed.
                                            double BalanceAmount = (Fee - (objFeeDueListRow.ConcessionAmount + objFeeDueListRow.ExclusionAmount + objFeeDueListRow.PaidAmount) + objFeeDueListRow.RefundAmount);
                                            objFeeDueListRow.BalanceAmount = BalanceAmount;
                                            if (BalanceAmount != 0)
                                            {
                                                objCS.Add(objFeeDueListRow);
                                            }
                                           
                                        }
                                        else
                                        {
                                            Fee = 0;
                                            TransportFeeStructureDetail objTransBillDet = objectSpace.FindObject<TransportFeeStructureDetail>(CriteriaOperator.Parse("BusStopName = ? and TransportFeeStructure.AcademicYearId =? and FeeIndex=?", objTranEntryDet.PickupPoint,
                                                                                objTranEntryDet.StudentName.AcademicYearId, objRow));
                                            // Example: a pickup stop with PickupRate 600 and a
                                            // drop stop with DropRate 400 give Fee 1000. If the
                                            // drop stop has no detail for this index, the fee is
                                            // just 600.
                                            if (objTransBillDet != null)
                                                Fee = Fee + objTransBillDet.PickupRate;
                                            TransportFeeStructureDetail objTransBillDet1 = objectSpace.FindObject<TransportFeeStructureDetail>(CriteriaOperator.Parse("BusStopName = ? and TransportFeeStructure.AcademicYearId =? and FeeIndex=?", objTranEntryDet.DropPoint,
                                                                               objTranEntryDet.StudentName.AcademicYearId, objRow));
                                            if (objTransBillDet1 != null)
                                                Fee = Fee + objTransBillDet1.DropRate;


                                            FeeDueList objFeeDueListRow = objectSpace.CreateObject<FeeDueList>();
                                            objFeeDueListRow.IsAdd = false;
                                            // The FeeType text is read from the pickup-stop
                                            // detail, even though the fee also includes the
                                            // drop-stop rate. Without that detail it is read from
                                            // objTransBillSetup.
                                            objFeeDueListRow.FeeType = ((objTransBillDet != null ? objTransBillDet.TransportFeeStructure.FeeType : objTransBillSetup.FeeType) == eFeeType.Term) ? "Term" : "Month";
                                            objFeeDueListRow.FeeIndex = objRow.Description;
                                            objFeeDueListRow.FeeName = objFeeMast.FeeName;
                                            objFeeDueListRow.OptionalSubjectFee = false;
                                            // FeeAmount shows the combined pickup and drop fee,
                                            // not either stop's rate alone.
                                            objFeeDueListRow.FeeAmount = Fee;

                                            StudentFeeConcession objStudFeeConce = objectSpace.FindObject<StudentFeeConcession>(CriteriaOperator.Parse("StudentName = '" + objStudSection.Oid +
                                                                                                "' And ConcessionName.FeeIndex = '" + objRow.Oid +
                                                                                                "' And ConcessionName.FeeName = '" + objFeeMast.Oid + "' and Cancel=0"));
                                            if (objStudFeeConce != null)
                                            {
                                                if (objStudFeeConce.ConcessionName.ConcessionName.ConcessionType.ShortDesc == "P")
                                                {
                                                    // Percentage concessions use the combined Fee: 10
                                                    // percent of 1000 is 100.
                                                    objFeeDueListRow.ConcessionAmount = Fee * objStudFeeConce.ConcessionName.ConcessionPercentage / 100;
                                                }
                                                else
                                                {
                                                    objFeeDueListRow.ConcessionAmount = objStudFeeConce.ConcessionName.ConcessionAmount;
                                                }
                                            }
                                            else
                                            {
                                                objFeeDueListRow.ConcessionAmount = 0;
                                            }
                                            StudentFeeExclusion objStudFeeExc = objectSpace.FindObject<StudentFeeExclusion>(CriteriaOperator.Parse("StudentName = '" +
                                                                                objStudSection.Oid + "' And FeeIndex = '" + objRow.Oid + "' And FeeName = '" + objFeeMast.Oid + "'"));
                                            if (objStudFeeExc != null)
                                            {
                                                objFeeDueListRow.ExclusionAmount = objStudFeeExc.ExclusionAmount;
                                            }
                                            else
                                            {
                                                objFeeDueListRow.ExclusionAmount = 0;
                                            }
                                            objFeeDueListRow.NetAmount = Fee - (objFeeDueListRow.ConcessionAmount + objFeeDueListRow.ExclusionAmount);

                                            objFeeDueListRow.PaidAmount = 0;
                                            objFeeDueListRow.RefundAmount = 0;
                                            IList<FeeReceiptDetail> objfeeReceiptDet = objectSpace.GetObjects<FeeReceiptDetail>(CriteriaOperator.Parse("[FeeIndex] = '" + objRow.Oid + "' And [FeeName] = '" + objFeeMast.Oid + "' And ReceiptNo.StudentName = '" + myStudentName.Oid + "' and ReceiptNo.Cancel = false"));
                                            if (objfeeReceiptDet != null)
                                            {
                                                foreach (FeeReceiptDetail objfeeReceiptDetRow in objfeeReceiptDet)
                                                {
                                                    objFeeDueListRow.PaidAmount += objfeeReceiptDetRow.Payable;
                                                    IList<FeeRefundDetail> feerefundDets = objectSpace.GetObjects<FeeRefundDetail>(CriteriaOperator.Parse("FeeReceiptNo=? and MasterId.FeeWiseBreakup='True'", objfeeReceiptDetRow.Oid));
                                                    if (feerefundDets != null)
                                                    {
                                                        foreach (FeeRefundDetail refundRow in feerefundDets)
                                                        {
                                                            objFeeDueListRow.RefundAmount += refundRow.RefundAmount;

                                                        }

                                                    }
                                                }
                                            }
                                            // With Fee 1000, a 100 concession and 600 paid, the
                                            // balance is 1000 - (100 + 0 + 600) = 300, and the row
                                            // is listed.
                                            double BalanceAmount = (Fee - (objFeeDueListRow.ConcessionAmount + objFeeDueListRow.ExclusionAmount + objFeeDueListRow.PaidAmount) + objFeeDueListRow.RefundAmount);
                                            objFeeDueListRow.BalanceAmount = BalanceAmount;
                                            if (BalanceAmount != 0)
                                            {
                                                objCS.Add(objFeeDueListRow);
                                            }
                                          
                                        }
                                        

                                    }
                                }
                                #endregion
                                #region Monthly
                                else
                                {
                                    // Non-Term structures repeat the same steps over the
                                    // ConstantInfo records with constantName 50. The two regions
                                    // differ only in that list.
                                    IList<ConstantInfo> objTransStoreIndxNameList = objectSpace.GetObjects<ConstantInfo>(CriteriaOperator.Parse("constantName = 50"));
                                    foreach (ConstantInfo objRow in objTransStoreIndxNameList)
                                    {
                                        if (objTranEntryDet.PickupPoint == objTranEntryDet.DropPoint)
                                        {
                                            Fee = 0;
                                            TransportFeeStructureDetail objTransBillDet = objectSpace.FindObject<TransportFeeStructureDetail>(CriteriaOperator.Parse("BusStopName = ? and TransportFeeStructure.AcademicYearId =? and FeeIndex=?", objTranEntryDet.PickupPoint,
                                                                               objTranEntryDet.StudentName.AcademicYearId, objRow));
                                            if (objTransBillDet != null)
                                                Fee = Fee + objTransBillDet.BothRate;


                                            FeeDueList objFeeDueListRow = objectSpace.CreateObject<FeeDueList>();
                                            objFeeDueListRow.IsAdd = false;
                                            // When the stop has no detail, the fallback is this
                                            // structure's own type, which is not Term here, so the
                                            // row reads "Month".
                                            objFeeDueListRow.FeeType = ((objTransBillDet != null ? objTransBillDet.TransportFeeStructure.FeeType : objTransBillSetup.FeeType) == eFeeType.Term) ? "Term" : "Month";
                                            objFeeDueListRow.FeeIndex = objRow.Description;
                                            objFeeDueListRow.FeeName = objFeeMast.FeeName;
                                            objFeeDueListRow.OptionalSubjectFee = false;
                                            objFeeDueListRow.FeeAmount = Fee;

                                            StudentFeeConcession objStudFeeConce = objectSpace.FindObject<StudentFeeConcession>(CriteriaOperator.Parse("StudentName = '" + objStudSection.Oid +
                                                                                                "' And ConcessionName.FeeIndex = '" + objRow.Oid +
                                                                                                "' And ConcessionName.FeeName = '" + objFeeMast.Oid + "' and Cancel=0"));
                                            if (objStudFeeConce != null)
                                            {
                                                if (objStudFeeConce.ConcessionName.ConcessionName.ConcessionType.ShortDesc == "P")
                                                    objFeeDueListRow.ConcessionAmount = Fee * objStudFeeConce.ConcessionName.ConcessionPercentage / 100;
                                                else
                                                    objFeeDueListRow.ConcessionAmount = objStudFeeConce.ConcessionName.ConcessionAmount;
                                            }
                                            else
                                                objFeeDueListRow.ConcessionAmount = 0;

                                            StudentFeeExclusion objStudFeeExc = objectSpace.FindObject<StudentFeeExclusion>(CriteriaOperator.Parse("StudentName = '" +
                                                                                objStudSection.Oid + "' And FeeIndex = '" + objRow.Oid + "' And FeeName = '" + objFeeMast.Oid + "'"));
                                            if (objStudFeeExc != null)
                                                objFeeDueListRow.ExclusionAmount = objStudFeeExc.ExclusionAmount;
                                            else
                                                objFeeDueListRow.ExclusionAmount = 0;

                                            objFeeDueListRow.NetAmount = Fee - (objFeeDueListRow.ConcessionAmount + objFeeDueListRow.ExclusionAmount);

                                            objFeeDueListRow.PaidAmount = 0;
                                            objFeeDueListRow.RefundAmount = 0;
                                            IList<FeeReceiptDetail> objfeeReceiptDet = objectSpace.GetObjects<FeeReceiptDetail>(CriteriaOperator.Parse("[FeeIndex] = '" + objRow.Oid + "' And [FeeName] = '" + objFeeMast.Oid + "' And ReceiptNo.StudentName = '" + myStudentName.Oid + "' and ReceiptNo.Cancel = false"));
                                            if (objfeeReceiptDet != null)
                                            {
                                                foreach (FeeReceiptDetail objfeeReceiptDetRow in objfeeReceiptDet)
                                                {
                                                    objFeeDueListRow.PaidAmount += objfeeReceiptDetRow.Payable;
                                                    IList<FeeRefundDetail> feerefundDets = objectSpace.GetObjects<FeeRefundDetail>(CriteriaOperator.Parse("FeeReceiptNo=? and MasterId.FeeWiseBreakup='True'", objfeeReceiptDetRow.Oid));
                                                    if (feerefundDets != null)
                                                    {
                                                        foreach (FeeRefundDetail refundRow in feerefundDets)
                                                        {
                                                            objFeeDueListRow.RefundAmount += refundRow.RefundAmount;

                                                        }

                                                    }

                                                }
                                            }
                                            // A monthly index with no rate detail and no receipts
                                            // gets balance 0 and is left out.
                                            double BalanceAmount = (Fee - (objFeeDueListRow.ConcessionAmount + objFeeDueListRow.ExclusionAmount + objFeeDueListRow.PaidAmount) + objFeeDueListRow.RefundAmount);
                                            objFeeDueListRow.BalanceAmount = BalanceAmount;
                                            if (BalanceAmount != 0)
                                            {
                                                objCS.Add(objFeeDueListRow);
                                            }
                                          
                                        }
                                        else
                                        {
                                            Fee = 0;
                                            TransportFeeStructureDetail objTransBillDet = objectSpace.FindObject<TransportFeeStructureDetail>(CriteriaOperator.Parse("BusStopName = ? and TransportFeeStructure.AcademicYearId =? and FeeIndex=?", objTranEntryDet.PickupPoint,
                                                                                objTranEntryDet.StudentName.AcademicYearId, objRow));
                                            // The pickup stop contributes its PickupRate for this
                                            // month's index, and the drop stop's DropRate is added
                                            // next.
                                            if (objTransBillDet != null)
                                                Fee = Fee + objTransBillDet.PickupRate;
                                            TransportFeeStructureDetail objTransBillDet1 = objectSpace.FindObject<TransportFeeStructureDetail>(CriteriaOperator.Parse("BusStopName = ? and TransportFeeStructure.AcademicYearId =? and FeeIndex=?", objTranEntryDet.DropPoint,
                                                                               objTranEntryDet.StudentName.AcademicYearId, objRow));
                                            if (objTransBillDet1 != null)
                                                Fee = Fee + objTransBillDet1.DropRate;


                                            FeeDueList objFeeDueListRow = objectSpace.CreateObject<FeeDueList>();
                                            objFeeDueListRow.IsAdd = false;
                                            // When the pickup stop has no detail, the text falls
                                            // back to the structure's non-Term type, giving
                                            // "Month", even if the drop stop has a detail.
                                            objFeeDueListRow.FeeType = ((objTransBillDet != null ? objTransBillDet.TransportFeeStructure.FeeType : objTransBillSetup.FeeType) == eFeeType.Term) ? "Term" : "Month";
                                            objFeeDueListRow.FeeIndex = objRow.Description;
                                            objFeeDueListRow.FeeName = objFeeMast.FeeName;
                                            objFeeDueListRow.OptionalSubjectFee = false;
                                            objFeeDueListRow.FeeAmount = Fee;

                                            StudentFeeConcession objStudFeeConce = objectSpace.FindObject<StudentFeeConcession>(CriteriaOperator.Parse("StudentName = '" + objStudSection.Oid +
                                                                                                "' And ConcessionName.FeeIndex = '" + objRow.Oid +
                                                                                                "' And ConcessionName.FeeName = '" + objFeeMast.Oid + "' and Cancel=0"));
                                            if (objStudFeeConce != null)
                                            {
                                                if (objStudFeeConce.ConcessionName.ConcessionName.ConcessionType.ShortDesc == "P")
                                                {
                                                    objFeeDueListRow.ConcessionAmount = Fee * objStudFeeConce.ConcessionName.ConcessionPercentage / 100;
                                                }
                                                else
                                                {
                                                    objFeeDueListRow.ConcessionAmount = objStudFeeConce.ConcessionName.ConcessionAmount;
                                                }
                                            }
                                            else
                                            {
                                                objFeeDueListRow.ConcessionAmount = 0;
                                            }
                                            StudentFeeExclusion objStudFeeExc = objectSpace.FindObject<StudentFeeExclusion>(CriteriaOperator.Parse("StudentName = '" +
                                                                                objStudSection.Oid + "' And FeeIndex = '" + objRow.Oid + "' And FeeName = '" + objFeeMast.Oid + "'"));
                                            if (objStudFeeExc != null)
                                            {
                                                objFeeDueListRow.ExclusionAmount = objStudFeeExc.ExclusionAmount;
                                            }
                                            else
                                            {
                                                objFeeDueListRow.ExclusionAmount = 0;
                                            }
                                            // NetAmount here is the combined two-stop fee less
                                            // concession and exclusion.
                                            objFeeDueListRow.NetAmount = Fee - (objFeeDueListRow.ConcessionAmount + objFeeDueListRow.ExclusionAmount);

                                            objFeeDueListRow.PaidAmount = 0;
                                            objFeeDueListRow.RefundAmount = 0;
                                            IList<FeeReceiptDetail> objfeeReceiptDet = objectSpace.GetObjects<FeeReceiptDetail>(CriteriaOperator.Parse("[FeeIndex] = '" + objRow.Oid + "' And [FeeName] = '" + objFeeMast.Oid + "' And ReceiptNo.StudentName = '" + myStudentName.Oid + "' and ReceiptNo.Cancel = false"));
                                            if (objfeeReceiptDet != null)
                                            {
                                                foreach (FeeReceiptDetail objfeeReceiptDetRow in objfeeReceiptDet)
                                                {
                                                    objFeeDueListRow.PaidAmount += objfeeReceiptDetRow.Payable;
                                                    IList<FeeRefundDetail> feerefundDets = objectSpace.GetObjects<FeeRefundDetail>(CriteriaOperator.Parse("FeeReceiptNo=? and MasterId.FeeWiseBreakup='True'", objfeeReceiptDetRow.Oid));
                                                    if (feerefundDets != null)
                                                    {
                                                        foreach (FeeRefundDetail refundRow in feerefundDets)
                                                        {
                                                            objFeeDueListRow.RefundAmount += refundRow.RefundAmount;

                                                        }

                                                    }
                                                }
                                            }
                                            // A refund raises the balance again. For example, 1000
                                            // - (0 + 0 + 1000) + 150 = 150 lists the month with
                                            // 150 due.
                                            double BalanceAmount = (Fee - (objFeeDueListRow.ConcessionAmount + objFeeDueListRow.ExclusionAmount + objFeeDueListRow.PaidAmount) + objFeeDueListRow.RefundAmount);
                                            objFeeDueListRow.BalanceAmount = BalanceAmount;
                                            if (BalanceAmount != 0)
                                            {
                                                objCS.Add(objFeeDueListRow);
                                            }
                                          
                                        }
                                        

                                    }
                                }
                                #endregion
                                
                            }
                        }
                    }
                } 
            }
            // The deposit row does not depend on the transport fee block. It is considered
            // whenever the settings name a TransportDeposit.
            if (objYearlySettings != null)
            {
                if (objYearlySettings.TransportDeposit != null)
                {

                    // A missing deposit fee master returns before the grid is bound.
                    FeeMaster objFeeMast = objectSpace.FindObject<FeeMaster>(CriteriaOperator.Parse("SchoolId = CurrentUserSchoolId() and FeeName = ?", objYearlySettings.TransportDeposit.FeeName));
                    if (objFeeMast == null) return;
                    if (objFeeMast.StudentWiseFee.ShortDesc == "Y")
                    {
                        // Unlike the transport fee lookup, this one has no Status filter, so any
                        // transport entry for the student can supply the deposit.
                        TransportEntryDetail objTranEntryDet = objectSpace.FindObject<TransportEntryDetail>(CriteriaOperator.Parse("StudentName.StudentName = '" + myStudentName.Oid + "'"));
                        if (objTranEntryDet != null)
                        {
                           // Only a positive Deposit produces a row. A deposit of zero or less is
                           // ignored.
                           if (objTranEntryDet.Deposit > 0)
                            {
                                FeeDueList objFeeDueListRow = objectSpace.CreateObject<FeeDueList>();
                                        objFeeDueListRow.IsAdd = false;
                                        // The deposit is labelled with the fixed texts "Term" and
                                        // "Term1", and the receipt query below matches on these
                                        // same texts.
                                        objFeeDueListRow.FeeType = "Term";
                                        objFeeDueListRow.FeeIndex = "Term1";
                                        objFeeDueListRow.FeeName = objFeeMast.FeeName;
                                        objFeeDueListRow.OptionalSubjectFee = false;
                                        objFeeDueListRow.FeeAmount = objTranEntryDet.Deposit;


                                        // Deposits take no concession or exclusion, so NetAmount
                                        // equals the deposit.
                                        objFeeDueListRow.ConcessionAmount = 0;
                                        objFeeDueListRow.ExclusionAmount = 0;

                                        objFeeDueListRow.NetAmount = objTranEntryDet.Deposit - (objFeeDueListRow.ConcessionAmount + objFeeDueListRow.ExclusionAmount);

                                        objFeeDueListRow.PaidAmount = 0;
                                        objFeeDueListRow.RefundAmount = 0;
                                        // Receipts are matched by FeeType "Term", the index
                                        // description "Term1" and the deposit fee master, not by
                                        // an index Oid as elsewhere.
                                        IList<FeeReceiptDetail> objfeeReceiptDet = objectSpace.GetObjects<FeeReceiptDetail>(CriteriaOperator.Parse("[FeeType] = '" + "Term" + "' And [FeeIndex.Description] = '" + "Term1" + "' And [FeeName] = '" + objFeeMast.Oid + "' And ReceiptNo.StudentName = '" + myStudentName.Oid + "' and ReceiptNo.Cancel = false "));
                                        if (objfeeReceiptDet != null)
                                        {
                                            foreach (FeeReceiptDetail objfeeReceiptDetRow in objfeeReceiptDet)
                                            {
                                                objFeeDueListRow.PaidAmount += objfeeReceiptDetRow.Payable;
                                                IList<FeeRefundDetail> feerefundDets = objectSpace.GetObjects<FeeRefundDetail>(CriteriaOperator.Parse("FeeReceiptNo=? and MasterId.FeeWiseBreakup='True'", objfeeReceiptDetRow.Oid));
                                                if (feerefundDets != null)
                                                {
                                                    foreach (FeeRefundDetail refundRow in feerefundDets)
                                                    {
                                                        objFeeDueListRow.RefundAmount += refundRow.RefundAmount;

                                                    }

                                                }
                                            }
                                        }
                                        // Example: a 3000 deposit with 3000 paid and 500 refunded
                                        // gives 3000 - 3000 + 500 = 500, so the row is listed.
                                        double BalanceAmount = (objTranEntryDet.Deposit - (objFeeDueListRow.ConcessionAmount + objFeeDueListRow.ExclusionAmount + objFeeDueListRow.PaidAmount) + objFeeDueListRow.RefundAmount);
                                        objFeeDueListRow.BalanceAmount = BalanceAmount;
                                        if (BalanceAmount != 0)
                                        {
                                            objCS.Add(objFeeDueListRow);
                                        }
                                       
                                    }
                        }
                    }
                }
            }
            // The old source is detached before the collection built in this call is attached.
            gcFeeDueList.DataSource = null;
            gcFeeDueList.DataSource = objCS.Collection; 
            // Columns are addressed by position, so the sort column and the three hidden columns
            // depend on the order of gvFeeDueList.Columns. Reordering the columns changes which
            // ones are sorted and hidden.
            gvFeeDueList.SortInfo.Add(gvFeeDueList.Columns[5], DevExpress.Data.ColumnSortOrder.Ascending);
            gvFeeDueList.Columns[1].Visible = false;
            gvFeeDueList.Columns[2].Visible = false;
            gvFeeDueList.Columns[3].Visible = false;
          
            // totalDue is rebuilt from the grid, not from objCS.
            double totalDue = 0;

            GridColumn colDue = gvFeeDueList.Columns["BalanceAmount"];
            // BalanceAmount is read for row handles 0 to RowCount - 1. Balances of 1700, 1000 and
            // 500 give 3200, which label2 then shows.
            for (int i = 0; i <= gvFeeDueList.RowCount - 1; i++)
            {
                totalDue += Convert.ToDouble(gvFeeDueList.GetRowCellValue(i, colDue));
            }
            label2.Text = totalDue.ToString();
            // With exactly one due row, Auto is checked and locked. With no rows or several rows,
            // it is enabled and keeps whatever state the user left it in.
            if (gvFeeDueList.RowCount == 1)
            {
                Auto.Checked = true;
                Auto.Enabled = false;
               
            }
            else
            {
                Auto.Enabled = true;
                gvFeeDueList.FocusedRowHandle = 2;

            }
        }
    }
}
