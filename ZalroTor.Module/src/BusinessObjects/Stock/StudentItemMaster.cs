using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.Utils;

namespace ZalroTor.Module.BusinessObjects.Stock
{
    /// <summary>
    /// The items one student owes for an academic year, generated from the class items by an
    /// ItemDueGenerate run. GrossTotal is the sum of the detail amounts.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("Inventory")]
    [System.ComponentModel.DisplayName("Student Items")]
    [DefaultProperty("StudentName")]
    [RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique For StudentItemMaster.StudentName", DefaultContexts.Save, "StudentName, AcademicYearId")]
    public class StudentItemMaster : BaseObject, IAcademicYearDependent, IDataInputDependent
    {
        private ItemDueGenerate objItemDueGenerate;
        private StudentSection objStudentName;
        private DateTime dtEntryDate;
        private double dblGrossTotal;
        public StudentItemMaster(Session session) : base(session) { }

        [Association("DueGenerateReferenceStudentItemMaster")]
        public ItemDueGenerate ItemDueGenerate
        {
            get { return objItemDueGenerate; }
            set { SetPropertyValue<ItemDueGenerate>("ItemDueGenerate", ref objItemDueGenerate, value); }
        }
        [RuleRequiredField("RuleRequiredField for StudentItemMaster.StudentName", DefaultContexts.Save)]
        public StudentSection StudentName
        {
            get { return objStudentName; }
            set { SetPropertyValue<StudentSection>("StudentName", ref objStudentName, value); }
        }
        public DateTime EntryDate
        {
            get { return dtEntryDate; }
            set { SetPropertyValue<DateTime>("EntryDate", ref dtEntryDate, value); }
        }
        public double GrossTotal
        {
            get { return dblGrossTotal; }
            set { SetPropertyValue<double>("GrossTotal", ref dblGrossTotal, value); }
        }
        /// <summary>
        /// Recomputes GrossTotal from the details; change events are raised only when asked for.
        /// </summary>
        public void UpdateGrossTotal(bool forceChangeEvents)
        {
            double oldGrossTotal = dblGrossTotal;
            double tempTotal = 0;
            foreach (StudentItemDetail detail in StudentItemDetail)
                tempTotal += detail.NetAmount;
            dblGrossTotal = tempTotal;
            if (forceChangeEvents)
                OnChanged("GrossTotal", oldGrossTotal, dblGrossTotal);
        }
        [VisibleInDetailView(false), VisibleInListView(false)]
        public AcademicYearMaster AcademicYearId
        {
            get { return GetPropertyValue<AcademicYearMaster>("AcademicYearId"); }
            set { SetPropertyValue<AcademicYearMaster>("AcademicYearId", value); }
        }
        [VisibleInDetailView(false), VisibleInListView(false)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        }
        [VisibleInDetailView(false), VisibleInListView(false)]
        public DataLocation DataInput
        {
            get { return GetPropertyValue<DataLocation>("DataInput"); }
            set { SetPropertyValue<DataLocation>("DataInput", value); }
        }

        [Association("StudentItemMasterReferenceDetail"), Aggregated]
        public XPCollection<StudentItemDetail> StudentItemDetail { get { return GetCollection<StudentItemDetail>("StudentItemDetail"); } }
    }

    /// <summary>
    /// One item a student owes: the class item with the quantity and rate it had when generated.
    /// </summary>
    [DefaultProperty("ItemName")]
    public class StudentItemDetail : BaseObject
    {
        private StudentItemMaster objStudentItemMaster;
        private ClassItems objItemName;
        private FeeMaster objFeeName;
        private double dblQuantity;
        private double dblRate;
        public StudentItemDetail(Session session) : base(session) { }

        [Association("StudentItemMasterReferenceDetail")]
        public StudentItemMaster StudentItemMaster
        {
            get { return objStudentItemMaster; }
            set
            {
                StudentItemMaster oldMaster = objStudentItemMaster;
                SetPropertyValue<StudentItemMaster>("StudentItemMaster", ref objStudentItemMaster, value);
                // The master the line leaves, or the one it joins, totals its lines again.
                if (!IsLoading && !IsSaving && oldMaster != objStudentItemMaster) (oldMaster ?? objStudentItemMaster).UpdateGrossTotal(true);
            }
        }
        [RuleRequiredField("RuleRequiredField for StudentItemDetail.ItemName", DefaultContexts.Save)]
        public ClassItems ItemName
        {
            get { return objItemName; }
            set { SetPropertyValue<ClassItems>("ItemName", ref objItemName, value); }
        }
        /// <summary>
        /// The item type's name, which groups the items into fee rows.
        /// </summary>
        [PersistentAlias("ItemName.ItemName.ItemType")]
        public string ReceiptType
        {
            get { object tempObject = EvaluateAlias("ReceiptType"); return tempObject != null ? tempObject.ToString() : ""; }
        }
        /// <summary>
        /// The fee the item is collected under.
        /// </summary>
        public FeeMaster FeeName
        {
            get { return objFeeName; }
            set { SetPropertyValue<FeeMaster>("FeeName", ref objFeeName, value); }
        }
        public double Quantity
        {
            get { return dblQuantity; }
            set { SetPropertyValue<double>("Quantity", ref dblQuantity, value); if (!IsLoading && !IsSaving && StudentItemMaster != null) StudentItemMaster.UpdateGrossTotal(true); }
        }
        public double Rate
        {
            get { return dblRate; }
            set { SetPropertyValue<double>("Rate", ref dblRate, value); if (!IsLoading && !IsSaving && StudentItemMaster != null) StudentItemMaster.UpdateGrossTotal(true); }
        }
        [PersistentAlias("Quantity * Rate")]
        public double NetAmount
        {
            get { object tempObject = EvaluateAlias("NetAmount"); return tempObject != null ? Convert.ToDouble(tempObject) : 0; }
        }
    }
}
