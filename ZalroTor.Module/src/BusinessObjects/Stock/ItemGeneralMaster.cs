/*
 * Records a stock issue from the store to another department and keeps linked records in step.
 * When a requisition is picked, its lines are copied into issue lines and both departments follow
 * the requisition. Saving passes the Cancel flag down to the lines, adds or removes issued
 * quantities on the requisition lines and sets the requisition's status. When the receiving
 * department is a library, saving also creates one library item per copy issued. OnLoaded, the
 * Cancel setter and OnSaving share the Cancel_Edit snapshot, so each of these steps runs only when
 * Cancel has changed since the load or the last save.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.Utils;
using DevExpress.ExpressApp.Model.NodeGenerators;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.ConditionalAppearance;
using System.Drawing;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects.Library;
using DevExpress.ExpressApp.Model;

namespace ZalroTor.Module.BusinessObjects.Stock
{
    /// <summary>
    /// A save is rejected unless the issue has at least one detail line, and a cancelled issue is
    /// shown in red strikeout in every view item.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("Inventory")]
    [System.ComponentModel.DisplayName("General Store Issues")]
    [RuleCriteria("RuleCriteria for General Issue Details", DefaultContexts.Save, "ItemGeneralDetails.Count > 0", CustomMessageTemplate = "Item Issue Details not enclosed for the IssueNo: '{TargetObject}'")]
    [System.ComponentModel.DefaultProperty("IssueNo")]
    [Appearance("ItemGeneralMaster Cancel Issue No ", TargetItems = "*", Criteria = "Cancel = true", FontColor = "Red", FontStyle = FontStyle.Strikeout)]
    public class ItemGeneralMaster : BasePersistentObject, ISupportSequentialNumber, ISchoolDependent, IFinanceYearDependent, IDataInputDependent
    {
        ERPMaster DefaultDept;
        /// <summary>
        /// Backing field for IssueDept, overwritten from the chosen requisition whenever the getter
        /// runs.
        /// </summary>
        ERPMaster objIssueDept;
        ERPMaster objReceivedDept;
        DateTime dtpDate;
        ItemRequisitionMaster objRequisitionNo;
        bool boolCancel;

        /// <summary>
        /// Looked up again from this object before each step that needs it, and null when the
        /// object is not held by an object space.
        /// </summary>
        protected IObjectSpace ObjectSpace
        {
            get; set;
        }

        /// <summary>
        /// New objects set this to true in AfterConstruction. While it is false, the dates,
        /// departments, requisition and received person cannot be edited.
        /// </summary>
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool edit { get; private set; } = Captions.EditReceiptPayable;
        /// <summary>
        /// True for new objects and taken from Captions.GlobalSeqDateChange for loaded ones. When
        /// it is false, IssueDate is read-only.
        /// </summary>
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool DateVisible { get; private set; } = false;
        protected bool Cancel_Edit = false;
        /// <summary>
        /// When false, IssueType cannot be edited, and new issues are fixed to General in
        /// AfterConstruction.
        /// </summary>
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool MaterialRequisition { get; } = Captions.MaterialRequisition;

        public ItemGeneralMaster(Session session)
            : base(session)
        {
        }

        /// <summary>
        /// Sets defaults only for a newly created issue. Loaded objects take their values from
        /// storage, with OnLoaded setting the flags.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            CheckUpdate = 0;
            edit = true;
            // The date comes from evaluating the Now function through the session, not from the
            // local clock, and only its date part is kept.
            var now = (DateTime)Session.Evaluate(typeof(XPObjectType), new FunctionOperator(FunctionOperatorType.Now), null);
            IssueDate = now.Date;
            DateVisible = true;
            ObjectSpace = DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this);
            // Without an object space, the issuing person, store department, input user and issue
            // type stay unset.
            if (ObjectSpace == null) return;
            UserAccess objIssuePerson = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", Captions.GlobalUserName));
            if (objIssuePerson != null) IssuePerson = objIssuePerson.StaffName;
            // Defaults the issuing department to the Department master record described as Store.
            IssueDept = ObjectSpace.FindObject<ERPMaster>(CriteriaOperator.Parse("MasterName = ? and Description = ?", "Department", "Store"));
            // CurrentUserId() is evaluated in the criteria, so UserInput is the logged-in user's
            // account.
            UserInput = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"));
            if (!Captions.MaterialRequisition)
            {
                IssueType = eIssueType.General;
            }
        }

        protected override void OnLoaded()
        {
            base.OnLoaded();
            // Takes the stored Cancel value as the baseline that OnSaving compares against.
            Cancel_Edit = Cancel;
            DateVisible = Captions.GlobalSeqDateChange;
        }

        protected override void OnSaving()
        {
            base.OnSaving();
            // Derived again on every save. For example, an IssueDate of 15 March stores CMonth 3.
            CMonth = IssueDate.Month;
            if (!IsLoading && IsSaving && ItemGeneralDetails == null & CheckUpdate == 0)
                if (IssueDept == null) return;
            // Cancel_Edit holds the Cancel value as loaded or last saved, so issue lines are only
            // changed when Cancel was toggled in this edit.
            if (Cancel_Edit != Cancel)
                 UpdateDetailCancel();
            // Runs before the library step, so requisition quantities are updated even when
            // ReceivedDept is empty. They change only on the first save or when Cancel was
            // toggled in this edit.
            if (IssueType == eIssueType.Requisistion && (Session.IsNewObject(this) || Cancel_Edit != Cancel))
                UpdateRequisitionQuantity();
            // Resets the baseline after the cancel steps, so a second save of the same edit does
            // not subtract or add the requisition quantities again.
            Cancel_Edit = Cancel;
            // The library step below needs a receiving department, so an issue without one stops
            // here.
            if (ReceivedDept == null) return;
            if (ReceivedDept.DepartmentType == DepartmentType.Library && IssueCode != "")
            {
                UpdatetBookEntryDetails(false);
                // Marks that library items have been created for this issue.
                CheckUpdate = 1;
            }
        }

        /// <summary>
        /// Runs only for issues tied to a requisition. Other issues are deleted without touching
        /// any requisition.
        /// </summary>
        protected override void OnDeleting()
        {
            base.OnDeleting();
            if (RequisitionNo == null) return;
            // Deleting an issue reopens its requisition. The requisition lines' IssuedQty is given
            // back by each issue line as it is deleted.
            RequisitionNo.Status = ItemRequisitionMaster.eRequisitionStatus.None;
            RequisitionNo.Save();
        }

        /// <summary>
        /// Aliased to the sequential number, and read through the alias. For example, a
        /// SequentialNumber of 12 gives IssueNo 12.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ItemGeneralMaster.IssueNo", DefaultContexts.Save)]
        [PersistentAlias("SequentialNumber")]
        public int IssueNo
        {
            get
            {
                string temp = Convert.ToString(EvaluateAlias("IssueNo"));
                return temp != null ? Convert.ToInt32(temp) : 0;
            }
        }

        public string IssueCode
        {
            get
            {
                string issueprfx = PrefixCode(this.ClassInfo, "");
                string code = Convert.ToString(EvaluateAlias("IssueNo"));
                // PadLeft only widens, so number 12 becomes the prefix followed by "0012", while
                // 12345 keeps all five digits.
                code = issueprfx + code.PadLeft(4, '0');
                return code;
            }
        }

        /// <summary>
        /// Read-only when DateVisible is false, when the issue is cancelled, or when edit is false.
        /// </summary>
        [Appearance("Appearance Disable Edit ItemGeneralMaster.IssueDate", Enabled = false, Criteria = "DateVisible= 'False'")]
        [Appearance("Appearance Disable ItemGeneralMaster.IssueDate", Enabled = false, Criteria = "Cancel = 'True' or edit ='False'")]
        [RuleRequiredField("RuleRequiredField for ItemGeneralMaster.IssueDate", DefaultContexts.Save)]
        public DateTime IssueDate
        {
            get { return dtpDate; }
            set { SetPropertyValue("Date", ref dtpDate, value); }
        }

        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public int CMonth
        {
            get;
            set;
        }
        /// <summary>
        /// Selects between a general issue and an issue against a requisition. Which one it is
        /// decides whether RequisitionNo or the person and student fields are shown.
        /// </summary>
        [Appearance("Appearance Disable Edit ItemGeneralMaster.IssueType", Enabled = false, Criteria = "MaterialRequisition='False'")]
        public eIssueType IssueType
        {
            get;
            set;
        }
     

        /// <summary>
        /// The requisitions offered are those whose receiving department is this issue's IssueDept
        /// and that are not cancelled, filtered further by Status.
        /// </summary>
        [Appearance("Appearance Disable Edit ItemGeneralMaster.RequisitionNo1", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide, Criteria = "IssueType=0")]
        [Appearance("Appearance Disable Edit ItemGeneralMaster.RequisitionNo", Enabled = false, Criteria = "Cancel = 'True' or edit ='False'")]
        [RuleRequiredField("RuleRequiredField for ItemGeneralMaster.RequisitionNo", DefaultContexts.Save, TargetCriteria = "IssueType=1")]
        [DataSourceCriteria("ReceivedDept = '@This.IssueDept' and (Cancel=False or Cancel is Null)  and Status=0")]
        [ImmediatePostData]
        public ItemRequisitionMaster RequisitionNo
        {
            get { return objRequisitionNo; }
            set
            {
                SetPropertyValue<ItemRequisitionMaster>(nameof(RequisitionNo), ref objRequisitionNo, value);
                // Only a choice made while editing rebuilds the lines, so assigning the value
                // during load or save leaves the existing lines in place.
                if (objRequisitionNo != null)
                    if (!IsLoading)
                        if (!IsSaving)
                            fnRequisitionItemList();
            }
        }


        [Appearance("Appearance Disable Edit ItemGeneralMaster.IssueDept", Enabled = false, Criteria = "Cancel = 'True' or edit ='False'")]
        [RuleRequiredField("RuleRequiredField for ItemGeneralMaster.IssueDept", DefaultContexts.Save)]
        [DataSourceCriteria("MasterName=14 and DepartmentType > 0 ")]
        [ImmediatePostData(true)]
        public ERPMaster IssueDept
        {
            get
            {
                // Once a requisition is set, the department it was sent to becomes the issuing
                // department, and any value assigned directly is replaced on the next read.
                if (RequisitionNo != null)
                    objIssueDept = RequisitionNo.ReceivedDept;
                return objIssueDept;
            }
            set 
            { 
                SetPropertyValue(nameof(IssueDept), ref objIssueDept, value);
            }
        }

        /// <summary>
        /// The offered departments exclude the current issuing department, so an issue cannot be
        /// made from a department to itself.
        /// </summary>
        [Appearance("Appearance Disable Edit ItemGeneralMaster.ReceivedDept", Enabled = false, Criteria = "Cancel = 'True' or edit ='False'")]
        [RuleRequiredField("RuleRequiredField for ItemGeneralMaster.ReceivedDept", DefaultContexts.Save)]
        [DataSourceCriteria("MasterName=14 and DepartmentType > 0 and Oid <> '@This.IssueDept'")]
        [ImmediatePostData(true)]
        public ERPMaster ReceivedDept
        {
            get 
            {
                // With a requisition, the department that raised it becomes the receiver.
                if (RequisitionNo != null)
                    objReceivedDept = RequisitionNo.RequisitionDept;
                return objReceivedDept;
            }
            set {SetPropertyValue(nameof(ReceivedDept), ref objReceivedDept, value); }
        }

        [Appearance("Appearance Disable Edit ItemGeneralMaster.ReceivedPerson1", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide, Criteria = "IssueType=1")]
        [Appearance("Appearance Disable Edit ItemGeneralMaster.ReceivedPerson", Enabled = false, Criteria = "Cancel = 'True' or edit ='False'")]
        [DataSourceCriteria("Department.Description <> 'Academic' And (Status.constantName = 35 And Status.ShortDesc = 'A')")]
        public StaffMaster ReceivedPerson
        {
            get;set;
        }

        public string Reference
        {
            get;set;
        }

        /// <summary>
        /// The students offered come from the current academic year with the listed status codes,
        /// and the field is hidden for requisition issues.
        /// </summary>
        [Appearance("Appearance Disable Edit ItemGeneralMaster.StudentName", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide, Criteria = "IssueType=1")]
        [DataSourceCriteria("AcademicYearId = CurrentAcademicYearId() and Status.ShortDesc In ('N','A','T')")]
        [ImmediatePostData(true)]
        public StudentSection StudentName
        {
            get;set;
        }

        /// <summary>
        /// Once true, the field is disabled, so an issue cannot be un-cancelled from the view.
        /// </summary>
        [Appearance("Disable ItemGeneralMaster.Cancel", Enabled = false, Criteria = "Cancel = 'True'")]
        public bool Cancel
        {
            get { return boolCancel; }
            set 
            { 
                SetPropertyValue("Cancel", ref boolCancel, value);
                // Every assignment stamps CancelDate with the local time.
                CancelDate = DateTime.Now;
            }
        }

        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        [Appearance("Disable ItemGeneralMaster.CancelDate", Enabled = false)]
        public DateTime CancelDate
        {
            get;set;
        }

        [Appearance("Disable ItemGeneralMaster.IssuePerson", Enabled = false)]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]

        public StaffMaster IssuePerson
        {
            get;set;
        }

        /// <summary>
        /// Its FinanceYear text, with dashes removed, forms the first digits of each library
        /// barcode.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ItemGeneralMaster.FinanceYear", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public FinanceYearMaster FinanceYearId
        {
            get { return GetPropertyValue<FinanceYearMaster>("FinanceYearId"); }
            set { SetPropertyValue<FinanceYearMaster>("FinanceYearId", value); }
        }

        [RuleRequiredField("RuleRequiredField for ItemGeneralMaster.SchoolId", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        }

        [RuleRequiredField("RuleRequiredField for ItemGeneralMaster.DataInput", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(true)]
        public DataLocation DataInput
        {
            get { return GetPropertyValue<DataLocation>("DataInput"); }
            set { SetPropertyValue<DataLocation>("DataInput", value); }
        }

        [VisibleInDetailView(false)]
        [VisibleInListView(true)]
        public UserAccess UserInput
        {
            get { return GetPropertyValue<UserAccess>("UserInput"); }
            set { SetPropertyValue<UserAccess>("UserInput", value); }
        }

        /// <summary>
        /// 0 on creation, and set to 1 by OnSaving once library items have been generated. It is
        /// not editable in the UI.
        /// </summary>
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        [ModelDefault("AllowEdit", "False")]
        public int CheckUpdate
        {
            get;
            set;
        }


        /// <summary>
        /// Aggregated, so the lines belong to the issue and are deleted along with it.
        /// </summary>
        [Aggregated, Association("ItemGeneralMasterReferenceGeneralDetail", typeof(ItemGeneralDetail))]
        public XPCollection<ItemGeneralDetail> ItemGeneralDetails
        {
            get { return GetCollection<ItemGeneralDetail>("ItemGeneralDetails"); }
        }

         
        /// <summary>
        /// Copies the header's Cancel value to every line. OnSaving calls it only when Cancel has
        /// changed.
        /// </summary>
        public void UpdateDetailCancel()
        {
            foreach (ItemGeneralDetail Itm in ItemGeneralDetails)
               Itm.Cancel = Cancel;
        }

        /// <summary>
        /// Needs RequisitionNo to be set, because the status step dereferences it.
        /// </summary>
        public void UpdateRequisitionQuantity()
        {
            ObjectSpace = DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null) return;
            foreach (ItemGeneralDetail GenMaster in ItemGeneralDetails)
            {
                if(GenMaster.ProductName != null)
                {
                    // Each line's ProductName is the requisition line it was built from, so it is
                    // looked up by that object's Oid.
                    ItemRequisitionDetail objGenRqDet = ObjectSpace.FindObject<ItemRequisitionDetail>(CriteriaOperator.Parse("Oid = ?", GenMaster.ProductName));
                    if(objGenRqDet != null)
                    {
                        // A live issue adds its quantity to the requisition line, and a cancelled
                        // one subtracts it.
                        if(!Cancel) objGenRqDet.IssuedQty = objGenRqDet.IssuedQty + GenMaster.Quantity;
                        else objGenRqDet.IssuedQty = objGenRqDet.IssuedQty - GenMaster.Quantity;
                    }
                }
            }
            // Totals run over every line of the requisition, not only the lines in this issue.
            // Returned quantities count against the amount issued.
            double rqQty = 0;
            double issuQty = 0;
            using (XPCollection<ItemRequisitionDetail> RqDetails = new XPCollection<ItemRequisitionDetail>(Session, CriteriaOperator.Parse("[ItemRequisitionNo] = ?", RequisitionNo)))
            {
                foreach(ItemRequisitionDetail RqDetail in RqDetails)
                {
                    rqQty = rqQty + RqDetail.RequestQty;
                    issuQty = issuQty + (RqDetail.IssuedQty - RqDetail.ReturnQty);
                }
            }
            // Compares the totals exactly. For example, requested 10 and 5 against issued 10 and 6
            // with 1 returned gives 15 and 15, so the requisition is Completed, while any
            // difference reopens it as None.
            if (rqQty == issuQty)
            {
                RequisitionNo.Status = ItemRequisitionMaster.eRequisitionStatus.Completed;
                RequisitionNo.Save();
            }
            else
            {
                RequisitionNo.Status = ItemRequisitionMaster.eRequisitionStatus.None;
                RequisitionNo.Save();
            }
        }

        /// <summary>
        /// Rebuilds the issue lines from the selected requisition, and it is called from the
        /// RequisitionNo setter.
        /// </summary>
        public void fnRequisitionItemList()
        {
            ObjectSpace = DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this);
            // Deleting the first line removes it from the collection, and resetting i keeps the
            // loop going until the collection is empty.
            if (ItemGeneralDetails.Count > 0)
                for (int i = 0; i <= ItemGeneralDetails.Count; i++)
                {
                    ItemGeneralDetails[0].Delete();
                    if (ItemGeneralDetails.Count > 0) i = 0;
                }
            if (ObjectSpace == null) return;
            using (XPCollection<ItemRequisitionDetail> ItmGenDet = new XPCollection<ItemRequisitionDetail>(Session, CriteriaOperator.Parse("ItemRequisitionNo = ?  ", objRequisitionNo)))
            {
                if (ItmGenDet != null)
                {
                    foreach (ItemRequisitionDetail objItemGDets in ItmGenDet)
                    {
                        // Requisition lines with nothing left to issue are skipped.
                        if (objItemGDets.TobeIssued == 0)
                            continue;
                        // The new line points back at its requisition line through ProductName and
                        // copies its ItemType. The quantity is left for the user to enter.
                        ItemGeneralDetail objProdName = ObjectSpace.CreateObject<ItemGeneralDetail>();
                        objProdName.ProductName = objItemGDets;
                        objProdName.ItemType = objItemGDets.ItemType;
                        ERPMaster objDept = ObjectSpace.FindObject<ERPMaster>(CriteriaOperator.Parse("MasterName = ? and Description = ?", "Department", "Store"));
                        ItemOpening objItemOpening = ObjectSpace.FindObject<ItemOpening>(CriteriaOperator.Parse("ItemName = ? and  Department = ?", objItemGDets.ItemName, objDept));
                        ItemGeneralDetails.Add(objProdName);
                    }
                }
            }
        }
        
        /// <summary>
        /// With false, it creates library items for the copies issued. With true, it removes a
        /// library item tied to this issue.
        /// </summary>
        public void UpdatetBookEntryDetails(bool IsDeleting)
        {
            ObjectSpace = DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null) return;
            // This status is given to each library item created here and is also used to find the
            // item to delete.
            ConstantInfo objRS = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(String.Format("constantName = 138 And ShortDesc = 'R'")));
            int icount = 0;
            int iCopy = 0;
            foreach (ItemGeneralDetail GenMaster in ItemGeneralDetails)
            {
                // The 1-based position of the line in the collection, used in the barcode.
                icount++;
                if (!IsDeleting)
                {
                    LibraryItems objItemK = ObjectSpace.FindObject<LibraryItems>(CriteriaOperator.Parse("TitleOfBook=? and IssueNo=? ", GenMaster.ItemName, GenMaster.IssueNo));
                    // If the title already has an item for this line's IssueNo, the whole method
                    // returns, so no items are created for the remaining lines either.
                    if (objItemK != null) return;
                    // One library item per unit. For example, a Quantity of 3 runs i through 0, 1
                    // and 2.
                    for (int i = 0; i <= GenMaster.Quantity - 1; i++)
                    {
                        int irslt;
                        if (Convert.ToString(GenMaster.ItemName.ItemName).Length > 7)
                            irslt = 6;
                        else
                            irslt = Convert.ToString(GenMaster.ItemName.ItemName).Length;

                        string BookCode = Convert.ToString(GenMaster.ItemName.ItemName).Substring(0, irslt);
                        object MaxAcessNo = Session.Evaluate<LibraryItems>(CriteriaOperator.Parse("Max(AccessionNo)"), null);
                        // Builds the barcode from the finance year with its dashes removed, IssueNo,
                        // the 1-based line position and the 0-based copy index, concatenated as
                        // digits and then parsed, as the purchase inward's. For example, issue 12,
                        // line 3 and copy 0 append "1230" to "20262027".
                        Int64 Barcode = Convert.ToInt64(FinanceYearId.FinanceYear.Replace("-", "") + IssueNo.ToString() + icount.ToString() + i.ToString());
                        // Created in the object space and committed with the issue's save.
                        LibraryItems Lbr = ObjectSpace.CreateObject<LibraryItems>();
                        Lbr.TitleOfBook = GenMaster.ItemName;
                        // Accession numbers continue from the highest one already stored.
                        // MaxAcessNo is read once per copy, while new objects stay unsaved, so
                        // the copies counted over all lines of the issue number them Max+1,
                        // Max+2 and so on in one run.
                        Lbr.AccessionNo = Convert.ToInt32(MaxAcessNo) + ++iCopy;
                        Lbr.Barcode = Barcode.ToString();
                        // The receiving library owns the new copy, its purchase date is the issue
                        // date and its price is the item's sales rate.
                        Lbr.LibraryName = ReceivedDept;
                        Lbr.Edition = GenMaster.Edition;
                        Lbr.YearOfEdition = GenMaster.YearOfEdition;
                        Lbr.PurchaseDate = IssueDate;
                        Lbr.ReceivedType = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(String.Format("constantName = 63 And ShortDesc = 'SR'")));
                        Lbr.Price = GenMaster.ItemName.SalesRate;
                        Lbr.Status = objRS;
                        // Stores the formatted issue code, which links the copy back to this
                        // issue.
                        Lbr.IssueNo = IssueCode;
                    }
                }
            }
            if (IsDeleting)
            {
                // Deletes at most one item per call, the first that matches the issue number and
                // status.
                LibraryItems objItem = ObjectSpace.FindObject<LibraryItems>(CriteriaOperator.Parse("IssueNo=? and Status=?", IssueNo, objRS));
                if (objItem == null) return;
                objItem.Delete();
            }
        }
    }
}
