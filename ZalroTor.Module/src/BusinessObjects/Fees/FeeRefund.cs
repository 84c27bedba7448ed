/*
 * Records a fee refund or reversal against a student, either as one lump refund amount or as
 * FeeRefundDetail lines that each refund part of an earlier fee receipt line. FeeWiseBreakup
 * chooses between the two. It starts true, which shows RefundAmount; when false, the detail grid
 * and its summed TotalAmountRefund are shown instead. ReceiptNo and ReceiptCode come from the
 * sequential number, while class, section and the amount in words are read through the student and
 * the detail total. Setting Cancel stamps CancelDate, and the class appearance rules then disable
 * every item and show it in red strikeout.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Demos;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;



namespace ZalroTor.Module.BusinessObjects.Fees
{
	// Filter1 is the default list filter. Both week filters run from the start of the week through
	// five days after it.
	[DefaultClassOptions(), NavigationItem("Fees")]
	[System.ComponentModel.DisplayName("Fee Refund / Reversal")]
	[ListViewFilter("FeeRefund.Filter1", "[ReceiptDate] = LocalDateTimeToday()", "Today          ", true, Index = 1)]
	[ListViewFilter("FeeRefund.Filter2", "[ReceiptDate] >= ADDDAYS(LocalDateTimeToday(), -3)  AND [ReceiptDate] < LocalDateTimeToday()", "In three Days  ", Index = 2)]
	[ListViewFilter("FeeRefund.Filter3", "[ReceiptDate] >= ADDDAYS(LocalDateTimeToday(), -14) AND [ReceiptDate] < LocalDateTimeToday()", "In two Weeks   ", Index = 3)]
	[ListViewFilter("FeeRefund.Filter4", "[ReceiptDate] >= LocalDateTimeThisWeek() AND [ReceiptDate] <= ADDDAYS(LocalDateTimeThisWeek(), 5)", "This Week      ", Index = 4)]
	[ListViewFilter("FeeRefund.Filter5", "[ReceiptDate] >= LocalDateTimeLastWeek() AND [ReceiptDate] <= ADDDAYS(LocalDateTimeLastWeek(), 5)", "The last Week  ", Index = 5)]
	[ListViewFilter("FeeRefund.Filter6", "[ReceiptDate] >= LocalDateTimeThisMonth() AND [ReceiptDate] < LocalDateTimeNextMonth()", "This Month     ", Index = 6)]
	[ListViewFilter("FeeRefund.Filter7", "", "This Year", Index = 7)]
	[Hint(" Receipt Not PrintOut  DarkBlue & Bold / Function Key F12 Student Fees Due /  Function Key F11 Direct Print / Cancel Receipt Red Colour & Strikeout / Direct Tally Posting Key F9", ViewType.Any)]
	[DefaultProperty("ReceiptNo")]
	[Appearance("Disable FeeRefund by Cancel Reason", TargetItems = "*", Criteria = "Cancel = true", Enabled = false)]
	[Appearance("FeeRefund Cancel Receipt No", TargetItems = "*", Criteria = "Cancel = true", FontColor = "Red", FontStyle = FontStyle.Strikeout)]
	public class FeeRefund : Utils.BasePersistentObject, Utils.ISchoolDependent, Utils.IAcademicYearDependent, Utils.ISupportSequentialNumber
	{
		#region "FIELDS"

		string strReceiptNo;
		DateTime dtpReceiptDate;
		BusinessObjects.StudentInfo.StudentSection objStudentName;
		double dblAmount;
		string strRemarks;
		bool boolCancel;

		#endregion

		public FeeRefund(DevExpress.Xpo.Session session) : base(session) { }
		public override void AfterConstruction()
		{
			base.AfterConstruction();
			// New refunds start in lump-sum mode. The FeeWiseBreakup appearance rule has no
			// criteria, so the item is always disabled and the user cannot switch modes from the
			// view.
			FeeWiseBreakup = true;
		}

		// The alias renders SequentialNumber as text, and the getter parses it back to an int. A
		// null evaluation yields 0.
		[RuleRequiredField("RuleRequiredField for FeeRefund.ReceiptNo", DefaultContexts.Save)]
		[PersistentAlias("ToStr(SequentialNumber)")]
		public int ReceiptNo { get { string temp = Convert.ToString(EvaluateAlias("ReceiptNo")); return temp != null ? Convert.ToInt32(temp) : 0; } }
		public string ReceiptCode
		{
			get
			{
				// The prefix comes from the base class for this object's class info. The number is
				// zero-padded to at least four digits, so ReceiptNo 7 gives the prefix plus
				// "0007", while 12345 stays "12345". The result is also kept in strReceiptNo.
				string strPrifix = PrefixCode(Session.GetClassInfo(this), "");
				strReceiptNo = Convert.ToString(ReceiptNo);
				strReceiptNo = strPrifix + strReceiptNo.PadLeft(4, '0');
				return strReceiptNo;
			}
		}

		[RuleRequiredField("RuleRequiredField for FeeRefund.ReceiptDate", DefaultContexts.Save)]
		public DateTime ReceiptDate
		{
			get { return dtpReceiptDate; }
			set { SetPropertyValue("ReceiptDate", ref dtpReceiptDate, value); }
		}

		#region OtherInformation
		[RuleRequiredField("RuleRequiredField for FeeRefund.StudentName", DefaultContexts.Save)]
		[ImmediatePostData()]
		public BusinessObjects.StudentInfo.StudentSection StudentName
		{
			get { return objStudentName; }
			set { SetPropertyValue("StudentName", ref objStudentName, value); }
		}

		[PersistentAlias("StudentName.ClassName")]
		[ImmediatePostData()]
		public ClassMaster ClassName
		{
			get
			{
				// The alias walks through StudentName, so this is null until a student is chosen.
				object tempObject = EvaluateAlias("ClassName");
				if (tempObject != null)
					return (ClassMaster)tempObject;
				else
					return null;
			}
		}

		[PersistentAlias("StudentName.SectionName")]
		[ImmediatePostData()]
		public SectionMaster SectionName
		{
			get
			{
				// Same null rule as ClassName: there is no section until a student is chosen.
				object tempObject = EvaluateAlias("SectionName");
				if (tempObject != null)
					return (SectionMaster)tempObject;
				else
					return null;
			}
		}

		[Appearance("FeeRefund.FeeWiseBreakup", Enabled = false)]
		public bool FeeWiseBreakup { get; set; }
		public eFeeRefundReversal TransType { get; set; }

		// Shown only in lump-sum mode (FeeWiseBreakup true). The required rule still applies on
		// save in either mode.
		[ImmediatePostData()]
		[RuleRequiredField("RuleRequiredField for FeeRefund.RefundAmount", DefaultContexts.Save)]
		[Appearance("FeeRefund.RefundAmount", Visibility = ViewItemVisibility.Show, Criteria = "FeeWiseBreakup='True'")]
		public double RefundAmount
		{
			get { return dblAmount; }
			set { SetPropertyValue("RefundAmount", ref dblAmount, value); }
		}

		[PersistentAlias("FeeRefundDetails.Sum(RefundAmount)")]
		[Appearance("FeeRefund.TotalAmountRefund", Visibility = ViewItemVisibility.Show, Criteria = "FeeWiseBreakup='False'")]
		public double? TotalAmountRefund
		{
			get
			{
				// Sums RefundAmount over the detail lines. With no lines the sum is null and 0 is
				// returned. Otherwise the result is rounded to two places, for example 100.456
				// gives 100.46.
				object tempTotal = EvaluateAlias("TotalAmountRefund");
				if (tempTotal != null)
					return Math.Round((double)tempTotal, 2);
				else
					return 0;
			}
		}

		[Size(SizeAttribute.Unlimited)]
		public string Remarks
		{
			get { return strRemarks; }
			set { SetPropertyValue("Remarks", ref strRemarks, value); }
		}

		// Clearing Cancel leaves the earlier CancelDate in place. Only a change to true stamps a
		// new date.
		public bool Cancel
		{
			get { return boolCancel; }
			set
			{
				// CancelDate is stamped when the refund is newly cancelled, not while it is
				// loaded from storage.
				if (SetPropertyValue("Cancel", ref boolCancel, value) && !IsLoading && value)
					CancelDate = DateTime.Now;
			}
		}

		[VisibleInDetailView(true)]
		[VisibleInListView(false)]
		[Appearance("Disable FeeReceipt.CancelDate", Enabled = false)]
		public DateTime CancelDate { get; set; }

		// Built from TotalAmountRefund cast to int, so fractions are dropped: 1250.75 is spelled
		// as 1250. When GetInWords returns null, the text "Rupees Only" is used.
		[RuleRequiredField("RuleRequiredField for FeeRefund.RupeesInWords", DefaultContexts.Save)]
		[VisibleInListView(false)]
		public string RupeesInWords { get { string temp = ZalroTor.Module.RupeesInWords.RupeesInWords.GetInWords((int)TotalAmountRefund.Value); return temp != null ? temp : "Rupees Only"; } }

		[Appearance("Disable FeeRefund.PostingNo", Enabled = false)]
		public string PostingNo { get; set; }

		[VisibleInDetailView(false)]
		[VisibleInListView(true)]
		[Appearance("Disable FeeRefund.PostingStatus", Enabled = false)]
		public eTallyPost PostingStatus { get; set; }

		#endregion

		#region OthersManupulation
		// AcademicYearId, SchoolId and DataInput use XPO's keyed property storage and are hidden
		// from both views. They still carry required rules, so they have to be set before a save
		// can pass validation.
		[RuleRequiredField("RuleRequiredField for FeeRefund.AcademicYearId", DefaultContexts.Save)]
		[VisibleInDetailView(false)]
		[VisibleInListView(false)]
		public AcademicYearMaster AcademicYearId
		{
			get { return GetPropertyValue<AcademicYearMaster>("AcademicYearId"); }
			set { SetPropertyValue<AcademicYearMaster>("AcademicYearId", value); }
		}

		[RuleRequiredField("RuleRequiredField for FeeRefund.SchoolId", DefaultContexts.Save)]
		[VisibleInDetailView(false)]
		[VisibleInListView(false)]
		public School SchoolId
		{
			get { return GetPropertyValue<School>("SchoolId"); }
			set { SetPropertyValue<School>("SchoolId", value); }
		}

		[RuleRequiredField("RuleRequiredField for FeeRefund.DataInput", DefaultContexts.Save)]
		[VisibleInDetailView(false)]
		[VisibleInListView(true)]
		public Settings.DataLocation DataInput
		{
			get { return GetPropertyValue<Settings.DataLocation>("DataInput"); }
			set { SetPropertyValue<Settings.DataLocation>("DataInput", value); }
		}
		#endregion

		// Aggregated makes the detail lines part of this refund, so they are saved and deleted
		// with it. The grid appears only when FeeWiseBreakup is false.
		[Aggregated]
		[Association("FeeRefundDetailReferenceFeeRefund", typeof(FeeRefundDetail))]
		[ImmediatePostData()]
		[Appearance("FeeRefund.FeeRefundDetails", Visibility = ViewItemVisibility.Show, Criteria = "FeeWiseBreakup='False'")]
		public XPCollection<FeeRefundDetail> FeeRefundDetails { get { return GetCollection<FeeRefundDetail>("FeeRefundDetails"); } }
	}
}
