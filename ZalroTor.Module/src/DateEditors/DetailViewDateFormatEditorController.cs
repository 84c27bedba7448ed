using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects.Stock;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZalroTor.Module.DateEditors {

    public class DetailViewDateFormatEditorController : ViewController<DetailView> {

        private ZalroTor.Module.BusinessObjects.Settings.Settings StrSet;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        Font fnt = null;      

        public DetailViewDateFormatEditorController() {
            InitializeComponent();
            RegisterActions(components);
        }

        private void DateFormatEditorController_Activated(object sender, EventArgs e) {

            IObjectSpace ospace = View.ObjectSpace;     

            FinanceYearMaster objYear = ospace.FindObject<FinanceYearMaster>
                                              (CriteriaOperator.Parse("Oid = CurrentFinanceYearId()"));
            if (objYear == null) return;

            Captions.GlobalFinancialStartDate = objYear.StartDate;
            Captions.GlobalFinancialEndDate   = objYear.EndDate;

            if (View.Id == "IStockConsolidateValue_DetailView") return;

            if (View.Model.Parent.ToString() == "AccountLedger_ListView_Supplier") Captions.AccountsID = 0;  // Supplier
            else Captions.AccountsID = -1;

            if (View != null)
            {
                foreach (ViewItem cx in View.Items)
                {
                    PropertyEditor ps = cx as PropertyEditor;
                    if ((ps != null) && ps is DatePropertyEditor)
                    {
                        if (ps.Control != null)
                            UpdateDateDisplayEditFormat(ps);
                        else
                            ps.ValueRead += new EventHandler(PropertyDateEditor_ValueRead);
                    }
                    else if ((ps != null) && ps is StringPropertyEditor)
                    {
                        if (ps.Control != null)
                            UpdateStringDisplayEditFormat(ps);
                        else
                            ps.ValueRead += new EventHandler(PropertyStringEditor_ValueRead);
                    }
                    else if ((ps != null) && ps is IntegerPropertyEditor)
                    {
                        if (ps.Control != null)
                            UpdateIntDisplayEditFormat(ps);
                        else
                            ps.ValueRead += new EventHandler(PropertyIntEditor_ValueRead);
                    }
                }

                DetailView dw = View;
                var os = View.ObjectSpace;
                if ((!os.IsNewObject(View.CurrentObject)))
                {
                    if ((dw.ObjectTypeInfo.Type == typeof(ItemMaster)))         // Item Master
                    {
                        try
                        {
                            ItemMaster itm = (ItemMaster)dw.CurrentObject;
                            School school = os.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
                            FinanceYearMaster finYear = ospace.FindObject<FinanceYearMaster>
                                                                        (CriteriaOperator.Parse("Oid = CurrentFinanceYearId()"));

                            IList<ERPMaster> dep = ospace.GetObjects<ERPMaster>
                                                                (CriteriaOperator.Parse("MasterName = ? and DepartmentType is not null", "Department"));
                            foreach (ERPMaster d in dep)
                            {
                                ItemOpening item = ospace.FindObject<ItemOpening>(CriteriaOperator.Parse("ItemName = ? and Department =?", itm, d));
                                if (item == null)
                                {
                                    ItemOpening opi = ospace.CreateObject<ItemOpening>();
                                    opi.Department = d;
                                    opi.SchoolId = school;
                                    opi.LastPurchaseRate = 0;
                                    opi.SalesRate = 0;
                                    opi.FinanceYearId = finYear;
                                    opi.Date = DateTime.Now.Date;

                                    itm.ItemOpenings.Add(opi);

                                    View.ObjectSpace.CommitChanges();
                                }
                            }
                        }
                        catch (Exception) { }
                    }
                }                
            }
        }

        private static void PropertyDateEditor_ValueRead(object sender, EventArgs e) {
            UpdateDateDisplayEditFormat((PropertyEditor)sender);
        }
        private static void PropertyIntEditor_ValueRead(object sender, EventArgs e) {
            UpdateIntDisplayEditFormat((PropertyEditor)sender);
        }
        private static void PropertyStringEditor_ValueRead(object sender, EventArgs e) {
            UpdateStringDisplayEditFormat((PropertyEditor)sender);
        }

        private static void UpdateIntDisplayEditFormat(PropertyEditor propertyEditor) {

            IntegerEdit editor = propertyEditor.Control as IntegerEdit;
            if (editor == null) return;

            editor.Properties.Mask.MaskType = MaskType.RegEx;

            switch (propertyEditor.PropertyName) {
                case "YearOfManufacturing":
                    editor.Properties.MinValue = 1947;
                    editor.Properties.Mask.EditMask = @"[0-9]+";
                    editor.Properties.MaxValue = DateTime.Now.Year;                    
                    break;               

                default:

                    editor.Properties.MinValue = 0;
                    editor.Properties.Mask.EditMask = @"[0-9.]+";

                    break;
            }
        }
        private static void UpdateStringDisplayEditFormat(PropertyEditor propertyEditor) {

            StringEdit editor = propertyEditor.Control as StringEdit;
            if (editor == null) return;

            if (editor.Name.Contains("Tamil"))
            {
                IObjectSpace spe = Captions.myObjectSpace;
                ZalroTor.Module.BusinessObjects.Master.School school =
                             spe.FindObject<ZalroTor.Module.BusinessObjects.Master.School>
                                                          (CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
                Settings StrSet = spe.FindObject<Settings>(CriteriaOperator.Parse("SchoolId = ?", school));
                if (StrSet != null)
                    if (StrSet.TamilFontName != null)
                        editor.Font = new Font(StrSet.TamilFontName, (float)StrSet.TamilFontSize, StrSet.TamilBold);
            }

            if (editor.Name.Contains("Name"))
            {
                switch (propertyEditor.PropertyName)

                {
                    case "PlanningName":
                    case "RackName":
                        editor.Properties.Mask.MaskType = MaskType.RegEx;
                        editor.Properties.MaxLength = 15;
                        editor.Properties.Mask.EditMask = @"[a-zA-Z0-9 /-]+";
                        break;

                    case "ShortName":
                        editor.Properties.Mask.MaskType = MaskType.RegEx;
                        editor.Properties.MaxLength = 4;
                        editor.Properties.Mask.EditMask = @"[a-zA-Z0-9 /-]+";
                        break;

                    case "ClassName":
                        editor.Properties.Mask.MaskType = MaskType.RegEx;
                        editor.Properties.MaxLength = 4;
                        editor.Properties.Mask.EditMask = @"[a-zA-Z0-9 /()-]+";
                        break;
                }
            }

            if (propertyEditor.PropertyName == "PanNo")
            {
                editor.Properties.Mask.MaskType = MaskType.RegEx;
                editor.Properties.MaxLength = 25;
                editor.Properties.Mask.EditMask = @"[a-zA-Z0-9 /-]+";
            }
            else if (editor.Name.Contains("CellNo") || editor.Name.Contains("Mobile") || editor.Name.Contains("Phone"))
            {
                String Str = propertyEditor.PropertyName;
                editor.Properties.Mask.MaskType = MaskType.RegEx;
                editor.Properties.MaxLength = 25;
                editor.Properties.Mask.EditMask = @"[0-9,]+";
            }
            else if (editor.Name.Contains("Email") || editor.Name.Contains("EMail"))
            {
                String Str = propertyEditor.PropertyName;
                editor.Properties.Mask.MaskType = MaskType.RegEx;
                editor.Properties.MaxLength = 40;
                editor.Properties.Mask.EditMask = @"[a-zA-Z0-9_.@-]+";
            }
             
        }

        private static void UpdateDateDisplayEditFormat(PropertyEditor propertyEditor) {

            if (propertyEditor.PropertyName == "CancelDate") return;

            if (propertyEditor.PropertyName.Contains("ReceiptDate"))
            {
                if (Captions.GlobalAcademicYearStartDate < System.DateTime.Today)
                {
                    DateEdit edx = propertyEditor.Control as DateEdit;
                    edx.Properties.MinValue = Captions.GlobalAcademicYearStartDate;
                    edx.Properties.MaxValue = System.DateTime.Today;
                }
                return;
            }

            DateEdit editor = propertyEditor.Control as DateEdit;

            switch (propertyEditor.PropertyName)
            {
                case "StartOn":
                case "EndOn":
                case "StartDate":
                case "EndDate":
                   
                   
                    break;

                case "RegistrationDate":

                    editor.Properties.MaxValue = DateTime.Today;
                    break;

                case "DateOfPurchase":

                    editor.Properties.MaxValue = DateTime.Today;
                    break;

                case "ValidDate":

                    editor.Properties.MinValue = DateTime.Today;
                    break;

                case "DateOfBirth":                         // Restricting Date

                    editor.Properties.MinValue = DateTime.Today.AddYears(-58);
                    editor.Properties.MaxValue = DateTime.Today.AddYears(-2);                 

                    break;

                case "Birthday":                            // Restricting Date

                    editor.Properties.MinValue = DateTime.Today.AddYears(-18);
                    editor.Properties.MaxValue = DateTime.Today.AddYears(-1);               

                    break;            
                
                case "FromDate":

                    editor.Properties.MinValue = DateTime.Today.AddDays(-30);
                    editor.Properties.MaxValue = Captions.GlobalAcademicYearEndDate;

                    break;

                case "ToDate":

                    editor.Properties.MinValue = DateTime.Today.AddDays(-30);
                    editor.Properties.MaxValue = Captions.GlobalAcademicYearEndDate;

                    break;

                case "DiscontinueDate":

                    DateTime tmpDt = Captions.TmpDt;

                    editor.Properties.MinValue = tmpDt;
                    editor.Properties.MaxValue = Captions.GlobalFinancialEndDate; 

                    break;
            }

            if ((editor.Name.Contains("FromTime") || editor.Name.Contains("ToTime")))           // Time
            {
                editor.Properties.DisplayFormat.FormatString = "hh:mm tt";
                editor.Properties.EditFormat.FormatString = "{0:hh:mm tt}";
                editor.Properties.EditMask = "hh:mm tt";                       
            }
            else if ((editor.Name.Contains("LastAccessTime")))           // LastAccessTime
            {
                editor.Properties.DisplayFormat.FormatString = "dd/MM/yyyy hh:mm:ss tt";
                editor.Properties.EditFormat.FormatString = "{0:dd/MM/yyyy hh:mm:ss tt}";
                editor.Properties.EditMask = "dd/MM/yyyy hh:mm:ss tt";
            }
            else if ((editor.Name.Contains("Date")))                // Date
            {
                editor.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
                editor.Properties.EditFormat.FormatString = "{0:dd/MM/yyyy}";
                editor.Properties.EditMask = "dd/MM/yyyy";
            }
            else if (editor.Name.Contains("BoardingTime") || editor.Name.Contains("StartTime") || editor.Name.Contains("EndTime"))      // Time
            {
                editor.Properties.DisplayFormat.FormatString = "hh:mm tt";
                editor.Properties.EditFormat.FormatString = "{0:hh:mm tt}";
                editor.Properties.EditMask = "hh:mm tt";                       
            }
            else if (editor.Name.Contains("FromTime") || editor.Name.Contains("ToTime"))        // Time
            {
                editor.Properties.DisplayFormat.FormatString = "hh:mm:ss";
                editor.Properties.EditFormat.FormatString = "{0:hh:mm:ss}";
                editor.Properties.EditMask = "HH:mm:ss";                       
            }
            else if ((editor.Name.Contains("Time")))                  // Time
            {
                editor.Properties.DisplayFormat.FormatString = "hh:mm:ss tt";
                editor.Properties.EditFormat.FormatString = "{0:hh:mm:ss tt}";
                editor.Properties.EditMask = "hh:mm:ss tt";
            }
            else
            if (editor.Name.Contains("Hours") || editor.Name.Contains(""))
            {
                // No Change, Because of Calc Field in Detailview Break.
            }
            else
            {
                editor.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
                editor.Properties.EditFormat.FormatString = "{0:dd/MM/yyyy}";
                editor.Properties.EditMask = "dd/MM/yyyy";
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.Activated += new EventHandler(DateFormatEditorController_Activated);
        }

        #endregion

    }
}
