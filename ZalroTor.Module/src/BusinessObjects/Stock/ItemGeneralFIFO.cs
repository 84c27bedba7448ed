/*
 * Represents one allocation row linking an issue line (IGD), a sales bill line (IBD) or an
 * issue-return line (IRD) to a source stock line. The source can be a purchase inward line, an
 * earlier issue line or a sales line, and it supplies the row's item, document number, date and
 * available stock. A save rule keeps DeliveryQty within that stock when no return line is set.
 * OnLoaded records the stored quantities, so StockQty can add back the row's own saved delivery,
 * and sets the edit and Visible flags that the appearance rules read. A small helper adds a
 * collection sort only when none exists for that property.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Editors;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.BusinessObjects.Master;
namespace ZalroTor.Module.BusinessObjects.Stock
{
    /// <summary>
    /// Save rule: for rows without a return line, DeliveryQty may not exceed StockQty; rows with a
    /// return line are exempt from this check.
    /// </summary>
    [DefaultClassOptions]
    [RuleCriteria("RuleRequiredField ItemGeneralFIFO.DeliveryQty", DefaultContexts.Save, "DeliveryQty<='@This.StockQty'", TargetCriteria = "IRD is null", CustomMessageTemplate = "Stock Qty Not Available")]
    [NavigationItem(false)]
    [System.ComponentModel.DefaultProperty("ItemName")]

    public class ItemGeneralFIFO : BaseObject
    {
        /// <summary>
        /// Assigned only in OnLoaded, so it stays null on newly constructed rows.
        /// </summary>
        protected IObjectSpace ObjectSpace { get; set; }
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool edit { get; private set; } = Captions.EditReceiptPayable;
        /// <summary>
        /// Stored quantities captured in OnLoaded; both stay 0 for a new row.
        /// </summary>
        double oldDelQty = 0.0, oldRetQty = 0.0;
        /// <summary>
        /// True when the row belongs to an issue or sales bill line; the appearance rules use it to
        /// choose between the delivery and return columns.
        /// </summary>
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool Visible { get; private set; } = false;
        public ItemGeneralFIFO(Session session)
            : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // Copies the edit flag from the first parent set, checking the issue line, then the
            // sales bill line, then the return line; with none set it keeps the Captions default.
            if (IGD != null)
                edit = IGD.edit;
            else    
            if (IBD != null)
                edit = IBD.edit;
            else
            if (IRD != null)
                edit = IRD.edit;
        }
        protected override void OnLoading()
        {
            base.OnLoading();
            if ((IGD != null) || ( IBD !=null))
                Visible = true;
        }
        protected override void OnLoaded()
        {
            base.OnLoaded();
            if (!IsLoading)
            {
                if ((IGD != null) || (IBD != null))
                    Visible = true;
                // Issue rows whose IssueNo is 0 are always editable, and any other number falls
                // back to the Captions default; return rows follow the same rule with ReturnNo.
                // Sales bill rows keep their current flag.
                if (IGD != null)
                    if (IGD.IssueNo.IssueNo == 0)
                        edit = true;
                    else
                        edit = Captions.EditReceiptPayable;
                else           
                    if (IRD != null)
                    if (IRD.ReturnNo.ReturnNo == 0)
                        edit = true;
                    else
                        edit = Captions.EditReceiptPayable;

                ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
                if (ObjectSpace != null)
                {
                    // Looks the row up by its own Oid in the session and takes its stored
                    // DeliveryQty and ReturnQty as baselines; if nothing is found, both stay 0.
                    ItemGeneralFIFO obj = Session.FindObject<ItemGeneralFIFO>(CriteriaOperator.Parse("Oid=?", this));
                    if (obj != null)
                    {
                        oldDelQty = obj.DeliveryQty;
                        oldRetQty = obj.ReturnQty;
                    }
                }
            }
        }
        [Appearance("Appearance for ItemGeneralFIFO.IGD", Visibility = ViewItemVisibility.Hide, Criteria = "IGD is Null")]
        [Appearance("Disable ItemGeneralFIFO IGD", Enabled = false, Criteria = "IGD is Null")]
        [Association("IGD - FIFO")]
        public ItemGeneralDetail IGD
        {
            get;
            set;
        }
        [RuleRequiredField("RuleRequiredField for ItemGeneralFIFO.Type", DefaultContexts.Save)]
        public eFIFOType Type
        {
            get;
            set;
        }
        [Appearance("Appearance for ItemGeneralFIFO.IBD", Visibility = ViewItemVisibility.Hide, Criteria = "IBD is Null")]
        [Appearance("Disable ItemGeneralFIFO IBD", Enabled = false, Criteria = "IBD is Null")]
        [Association("IBD - FIFO")]
        public SalesBillDetail IBD
        {
            get;
            set;
        }
        [Appearance("Appearance for ItemGeneralFIFO.IRD", Visibility = ViewItemVisibility.Hide, Criteria = "IRD is Null")]
        [Appearance("Disable ItemGeneralFIFO IRD", Enabled = false, Criteria = "IRD is Null")]
        [Association("IRD - FIFO")]
        public ItemIssueReturnDetail IRD
        {
            get;
            set;
        }
        /// <summary>
        /// Purchase inward source line, hidden and read-only. In the derived properties below it
        /// overrides an issue source and is overridden by a sales source.
        /// </summary>
        [Appearance("Appearance for ItemGeneralFIFO.InwItemName", Visibility = ViewItemVisibility.Hide, Criteria = "Visible <> 'true' and InwItemName is null")]
        [ImmediatePostData(true)]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        [ModelDefault("AllowEdit", "False")]
        public PurchaseInWardDetails InwItemName
        {
            get;
            set;
        }
        [Appearance("Appearance for ItemGeneralFIFO.IssuedItemName1", Enabled = false, Criteria = "(IGD.IssueNo.Cancel = 'True') or edit = 'False'")]
        [Appearance("Appearance for ItemGeneralFIFO.IssuedItemName", Visibility = ViewItemVisibility.Hide, Criteria = "IssuedItemName is null")]
        public ItemGeneralDetail IssuedItemName
        {
            get;
            set;
        }
        [Appearance("Appearance for ItemGeneralFIFO.SalesItemName", Visibility = ViewItemVisibility.Hide, Criteria = "SalesItemName is null")]
        public SalesBillDetail SalesItemName
        {
            get;
            set;
        }
        [Appearance("Appearance for ItemGeneralFIFO.ItemName", Visibility = ViewItemVisibility.Hide, Criteria = "Visible = 'false' and InwItemName is Null")]
        [PersistentAlias("InwItemName.ItemName.ItemName")]
        public string ItemName
        {
            get
            {
                // Resolves the alias through the inward line; with no inward line it gives null,
                // and an empty string is returned.
                object tempObject = EvaluateAlias("ItemName");
                if (tempObject != null)
                {
                    return (string)tempObject;
                }
                else
                {
                    return "";
                }
            }
            
        }
        /// <summary>
        /// An inward line wins over an issue line, and with neither set the result is null; a sales
        /// source is not consulted here.
        /// </summary>
        [DisplayName("ItemName")]
        public ItemMaster ItemMaster
        {
            get
            {
                ItemMaster IM = null;
                if (IssuedItemName != null)
                    IM = IssuedItemName.ItemName;
                if (InwItemName != null)
                    IM = InwItemName.ItemName;
                return IM;
            }

        }
        /// <summary>
        /// Later checks overwrite earlier ones, so a sales bill number beats a purchase invoice
        /// number, which beats an issue number; with no source the result is an empty string.
        /// </summary>
        public string IssueInvoiceNo
        {
            get
            {
                string invoiceNo = "";
                if (IssuedItemName != null)
                   invoiceNo = Convert.ToString(IssuedItemName.IssueNo.IssueNo);
                if (InwItemName != null)
                   invoiceNo = InwItemName.PurchaseMasterId.InvoiceNo;
                if (SalesItemName != null)
                   invoiceNo = Convert.ToString(SalesItemName.BillNo.BillNo);
                return invoiceNo;
            }
        }
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        [Appearance("Appearance for ItemGeneralFIFO.InvoiceDate", Visibility = ViewItemVisibility.Hide, Criteria = "Visible = 'false' and InwItemName is null")]
        [PersistentAlias("InwItemName.PurchaseMasterId.InvoiceDate")]
        public DateTime InvoiceDate
        {
            get
            {
                // Purchase invoice date through the alias, or today's date when the alias gives
                // null.
                object tempObject = EvaluateAlias("InvoiceDate");
                if (tempObject != null)
                {
                    return (DateTime)tempObject;
                }
                else
                {
                    return DateTime.Today;
                }
            }
        }
        /// <summary>
        /// Same precedence as IssueInvoiceNo: sales bill date, then purchase invoice date, then
        /// issue date, otherwise today.
        /// </summary>
        [DisplayName("InvoiceDate")]
        public DateTime InvoiceIssueDate
        {
            get
            {
                DateTime InvoiceIssueDate = DateTime.Now.Date;
                if (IssuedItemName != null)
                    InvoiceIssueDate = IssuedItemName.IssueNo.IssueDate;
                if (InwItemName != null)
                    InvoiceIssueDate = InwItemName.PurchaseMasterId.InvoiceDate;
                if (SalesItemName != null)
                    InvoiceIssueDate = SalesItemName.BillNo.BillDate;
                return InvoiceIssueDate;

            }

        }
        public double StockQty
        {
            get
            {
                double Qty = 0.0;
                if (IssuedItemName != null)
                {
                    // Remaining stock on an issue source. For example, 10 issued, 2 returned, 3
                    // consumed, 1 issued to others and 1 returned from others gives 10-2-3-1+1 =
                    // 5.
                    Qty = IssuedItemName.Quantity - IssuedItemName.ReturnQty -
                                    IssuedItemName.ConsumedQty - IssuedItemName.IssuedToOthers +
                                    IssuedItemName.ReturnfromOthers;
                }
                if (InwItemName != null)
                {
                   Qty = (InwItemName.StockInHand);
                }
                if (SalesItemName != null)
                {
                    Qty = (SalesItemName.Quantity);
                }
                // Adds back this row's stored delivery. For example, a saved row with DeliveryQty
                // 4 on a source showing 5 is checked against 9; a new row adds 0.
                return (Qty + oldDelQty);
            }
        }
        /// <summary>
        /// Delivery rows only: hidden outside the delivery layout or when a return line exists,
        /// locked for cancelled issues or when edit is false, and required on save unless a return
        /// line is set.
        /// </summary>
        [Appearance("Appearance for ItemGeneralFIFO.DeliveryQty", Visibility = ViewItemVisibility.Hide, Criteria = "Visible = 'false' or Not IRD is null")]
        [Appearance("Disable ItemGeneralFIFO DeliveryQty", Enabled = false, Criteria = "(IGD.IssueNo.Cancel = 'True') or edit = 'False'")]
        [RuleRequiredField("RuleRequiredField for ItemGeneralFIFO.DeliveryQty", DefaultContexts.Save, TargetCriteria = "IRD is null")]
        [ImmediatePostData(true)]
        public double DeliveryQty
        {
            get;
            set;
        }
        /// <summary>
        /// Mirror of DeliveryQty: shown only for return rows, locked for cancelled returns, when
        /// edit is false or when there is no return line, and required on save when a return line
        /// is set.
        /// </summary>
        [Appearance("Appearance for ItemGeneralFIFO.ReturnQty Show", Visibility = ViewItemVisibility.Show, Criteria = "Visible = 'False' or Not IRD is null")]
        [Appearance("Appearance for ItemGeneralFIFO.ReturnQty Hide", Visibility = ViewItemVisibility.Hide, Criteria = "Visible = 'True' or IRD is null")]
        [Appearance("Disable ItemGeneralFIFO ReturnQty", Enabled = false, Criteria = "IRD.ReturnNo.Cancel = 'True' or edit = 'False' or IRD is null")]
        [RuleRequiredField("RuleRequiredField for ItemGeneralFIFO.ReturnQty", DefaultContexts.Save, TargetCriteria = "Not IRD is null")]
        [ImmediatePostData(true)]
        public double ReturnQty
        {
            get;
            set;
        }
        /// <summary>
        /// Part of the delivery not yet returned; hidden and read-only.
        /// </summary>
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        [ModelDefault("AllowEdit", "False")]
        public double DelBal
        {
            get
            {
                double BalQty = 0.0;
                // Sums ReturnQty over rows whose IssuedItemName is this row's issue line, skipping
                // cancelled returns. If the sum is null, the balance is DeliveryQty.
                object o = Session.Evaluate<ItemGeneralFIFO>(CriteriaOperator.Parse("Sum(ReturnQty)"), CriteriaOperator.Parse("IssuedItemName=? and IRD.ReturnNo.Cancel ='False'", IGD));
                 // Starts from the full delivery. For example, DeliveryQty 8 with matching returns
                 // summing to 3 gives 5; when the sum is null, the result is 8.
                 BalQty = DeliveryQty;
                 if (o != null)
                   BalQty = (DeliveryQty - Convert.ToDouble(o));
                return BalQty;
            }
        }
    }
    /// <summary>
    /// Adds a sort on a property to an XPO collection unless a sort on that property already
    /// exists, so repeated calls do not stack duplicate entries.
    /// </summary>
    public class SortingHelper
    {
        public static void Sort(XPBaseCollection collection, string property, DevExpress.Xpo.DB.SortingDirection direction)
        {
            bool isExists = false;
            foreach (SortProperty sortProp in collection.Sorting)
            {
                // Properties are compared as parsed criteria, so the name must parse to the same
                // operand as the existing sort's property.
                if (sortProp.Property.Equals(CriteriaOperator.Parse(property)))
                {
                    isExists = true;
                }
            }
            // An existing sort keeps its own direction; in that case the direction argument has no
            // effect.
            if (!isExists)
            {
                collection.Sorting.Add(new SortProperty(property, direction));
            }
        }
    }

}
