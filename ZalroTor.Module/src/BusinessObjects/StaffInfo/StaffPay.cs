/*
 * Persists one staff member's pay setup: how they are paid, the bank details tied to the payment
 * type, and PF and ESI eligibility with their dates and numbers. Validation runs on save.
 * TargetCriteria on the rules tie the bank and number fields to the payment type and the
 * eligibility flags. ImmediatePostData on those controlling fields posts each change at once, so
 * appearance rules react without leaving the editor.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Editors;

using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StaffInfo;

namespace ZalroTor.Module.BusinessObjects.StaffInfo
{
    /// <summary>
    /// This Part Handles 
    /// 1.Staff Pay 
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem(false)]
    [DefaultProperty("StaffName")]
    public class StaffPay : BaseObject
    {
        /// <summary>
        /// Backing fields for the properties below. Each setter goes through SetPropertyValue, so
        /// XPO raises change notification and marks the object modified, which a direct field write
        /// would not do.
        /// </summary>
        StaffMaster objstaff;
        ConstantInfo constPayType;
        ConstantInfo constPaymentType;
        ERPMaster erpmBank;
        string strSalaryAccountNo;
        bool boolPfEligibility;
        DateTime constPfEligibilityDate;
        string strPfNo;
        bool boolEsiEligibility;
        DateTime constEsiEligibilityDate;
        string strEsiNo;

        #region Constructor
        public StaffPay(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        #endregion

        #region Our properties
        /// <summary>
        /// Required and unique on save, so no two saved pay records can point at the same staff
        /// member. The association name must match the one on the StaffMaster end for XPO to pair
        /// the two sides.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StaffPay.StaffName", DefaultContexts.Save)]
        [RuleUniqueValue("ReleUniqueValue for StaffPay.StaffName", DefaultContexts.Save)]
        [Association("StaffPayReferenceStaffApplication")]
        public StaffMaster StaffName
        {
            get
            {
                return objstaff;
            }
            set { SetPropertyValue("StaffName", ref objstaff, value); }
        }

        /// <summary>
        /// The lookup offers only ConstantInfo rows whose constantName is 78. The filter limits the
        /// editor's list, not values assigned in code.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StaffPay.PayType", DefaultContexts.Save)]
        [DataSourceCriteria("constantName = 78")]
        public ConstantInfo PayType
        {
            get
            {
                return constPayType;
            }
            set { SetPropertyValue("PayType", ref constPayType, value); }
        }
        /// <summary>
        /// The lookup is limited to constantName 77 rows whose ShortDesc is 'C', 'B' or 'Q'. The
        /// Bank and SalaryAccountNo rules test this property's ShortDesc.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StaffPay.PaymentType", DefaultContexts.Save)]
        [DataSourceCriteria("constantName = 77 And ShortDesc In('C', 'B', 'Q')")]
        [ImmediatePostData(true)]
        public ConstantInfo PaymentType
        {
            get
            {
                return constPaymentType;
            }
            set { SetPropertyValue("PaymentType", ref constPaymentType, value); }
        }
        /// <summary>
        /// Required on save only when the payment type's ShortDesc is not 'C'. The lookup shows
        /// ERPMaster rows with MasterName 17.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StaffPay.Bank", DefaultContexts.Save, TargetCriteria = "PaymentType.ShortDesc != 'C'")]
        [Appearance("Bank", Visibility = ViewItemVisibility.Show, Criteria = "PaymentType == null Or PaymentType.ShortDesc == 'C'")]
        [DataSourceCriteria("MasterName = 17")]
        public ERPMaster Bank
        {
            get { return erpmBank; }
            set { SetPropertyValue("Bank", ref erpmBank, value); }
        }

        /// <summary>
        /// Uses the same required condition and appearance criteria as Bank, so the two fields
        /// follow the payment type together.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StaffPay.SalaryAccountNo", DefaultContexts.Save, TargetCriteria = "PaymentType.ShortDesc != 'C'")]
        [Appearance("SalaryAccountNo", Visibility = ViewItemVisibility.Show, Criteria = "PaymentType == null Or PaymentType.ShortDesc == 'C'")]
        public string SalaryAccountNo
        {
            get { return strSalaryAccountNo; }
            set { SetPropertyValue("SalaryAccountNo", ref strSalaryAccountNo, value); }
        }
        /// <summary>
        /// Drives the required and appearance rules on PfEligibilityDate and PfNo. EsiEligibility
        /// plays the same role for the ESI fields.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StaffPay.PfEligibility", DefaultContexts.Save)]
        [ImmediatePostData]
        public bool PfEligibility
        {
            get { return boolPfEligibility; }
            set { SetPropertyValue("PfEligibility", ref boolPfEligibility, value); }
        }
        /// <summary>
        /// Required only while PfEligibility is true. Being a non-nullable DateTime, an unset value
        /// holds DateTime.MinValue rather than null.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StaffPay.PfEligibilityDate", DefaultContexts.Save, TargetCriteria = "PfEligibility = 'True'")]
        [Appearance("PF Eligibility Date", Visibility = ViewItemVisibility.Show, Criteria = "PfEligibility = 'False'")]
        public DateTime PfEligibilityDate
        {
            get
            {
                return constPfEligibilityDate;
            }
            set { SetPropertyValue("PfEligibilityDate", ref constPfEligibilityDate, value); }
        }
        /// <summary>
        /// Required only with PF eligibility, but the uniqueness check runs on every save, so no
        /// two records can share a PF number. EsiNo follows the same pattern for ESI.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StaffPay.PfNo", DefaultContexts.Save, TargetCriteria = "PfEligibility = 'True'")]
        [RuleUniqueValue("RuleUniqueValue for StaffPay.PfNo", DefaultContexts.Save)]
        [Appearance("PF No", Visibility = ViewItemVisibility.Show, Criteria = "PfEligibility = 'False'")]
        public string PfNo
        {
            get { return strPfNo; }
            set { SetPropertyValue("PfNo", ref strPfNo, value); }
        }
        [RuleRequiredField("RuleRequiredField for StaffPay.EsiEligibility", DefaultContexts.Save)]
        [ImmediatePostData]
        public bool EsiEligibility
        {
            get
            {
                return boolEsiEligibility;
            }
            set { SetPropertyValue("EsiEligibility", ref boolEsiEligibility, value); }
        }
        [RuleRequiredField("RuleRequiredField for StaffPay.EsiEligibilityDate", DefaultContexts.Save, TargetCriteria = "EsiEligibility = 'True'")]
        [Appearance("ESI Eligibility Date", Visibility = ViewItemVisibility.Show, Criteria = "EsiEligibility = 'False'")]
        public DateTime EsiEligibilityDate
        {
            get
            {
                return constEsiEligibilityDate;
            }
            set { SetPropertyValue("EsiEligibilityDate", ref constEsiEligibilityDate, value); }
        }
        [RuleRequiredField("RuleRequiredField for StaffPay.EsiNo", DefaultContexts.Save, TargetCriteria = "EsiEligibility = 'True'")]
        [RuleUniqueValue("RuleUniqueValue for StaffPay.EsiNo", DefaultContexts.Save)]
        [Appearance("ESI No", Visibility = ViewItemVisibility.Show, Criteria = "EsiEligibility = 'False'")]
        public string EsiNo
        {
            get { return strEsiNo; }
            set { SetPropertyValue("EsiNo", ref strEsiNo, value); }
        }
        #endregion
    }
}
