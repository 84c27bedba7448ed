/*
 * Applies per-view font and colour settings to the editors of a detail view. Styling happens only
 * when Captions.ControlFont is on. It runs when the view's controls are created, when the current
 * object changes, and when a FeeReceipt in the object space changes. Each pass reads the active
 * UserControlSettings rows for the view and sets the font of each editor they name. On the
 * FeeReceipt and StudentSection views it can also set the text colour from the student's RTE and
 * Concession flags.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.ExpressApp.Win.Templates;
using DevExpress.XtraEditors;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
using ZalroTor.Module.BusinessObjects.Fees;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Templates;
using DevExpress.ExpressApp.Win.Controls;
using DevExpress.Persistent.Base;
using DevExpress.Xpo.DB;
using DevExpress.Data.Filtering;
using System.Collections;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.Win.Controllers
{
    public class CustomViewController : ViewController<DetailView>
    {
        private System.ComponentModel.IContainer components = null;

        public CustomViewController() {
            InitializeComponent();
        }

        protected override void OnActivated() {
            base.OnActivated();
            // The flag is read only here, so if it is off at activation no handlers are attached
            // for the life of this activation.
            if (Captions.ControlFont)
            {
                DetailView detailView = View;
                View.ObjectSpace.ObjectChanged += ObjectSpace_ObjectChanged;
                detailView.CurrentObjectChanged += detailView_CurrentObjectChanged;   
            }     
        }

        void ObjectSpace_ObjectChanged(object sender, ObjectChangedEventArgs e)
        {
            // Any changed object other than a FeeReceipt leaves the styling alone; unlike the
            // other handlers, this one does not recheck Captions.ControlFont.
            if (e.Object is FeeReceipt)
            {
                ChangeControlView();
            }
        }

        void detailView_CurrentObjectChanged(object sender, EventArgs e)
        {
            if (Captions.ControlFont)
                ChangeControlView();
        }
        
        /// <summary>
        /// Editor controls do not exist before this point, so this is the earliest moment
        /// ChangeControlView can cast and restyle them.
        /// </summary>
        protected override void OnViewControlsCreated() {
            base.OnViewControlsCreated();
            // Access and customize the target View control.
            if (Captions.ControlFont)
                ChangeControlView();   
        }

        private void ChangeControlView()
        {
            // Settings are keyed by the bare view name: for example, "FeeReceipt_DetailView"
            // becomes "FeeReceipt".
            String viewID = View.Id.Replace("_DetailView", "");

            ICollection CollUserControlSettings;
            // The query uses its own UnitOfWork rather than the view's ObjectSpace. The collection
            // is still read after the unit is disposed.
            using (UnitOfWork uow = new UnitOfWork())
            {
                XPClassInfo UserControlSettingsInfo = uow.GetClassInfo(typeof(UserControlSettings));
                SortingCollection sorts = new SortingCollection();
                sorts.Add(new SortProperty("ViewID", DevExpress.Xpo.DB.SortingDirection.Ascending));
                CriteriaOperator critURS = CriteriaOperator.Parse("IsActive = 'True' and ViewID = ?", viewID);
                // Int32.MaxValue returns every match, false leaves out deleted rows, and true
                // forces a reload from the store instead of using cached objects.
                CollUserControlSettings = uow.GetObjects(UserControlSettingsInfo, critURS, sorts, Int32.MaxValue, false, true);

            }
          
            // With no matching settings, nothing is restyled, including colour.
            if (CollUserControlSettings != null && CollUserControlSettings.Count > 0)
            {
                StudentSection tmpObj = null;
                // colourView is true only on the two student-related screens; on every other view
                // tmpObj stays null and ForeColor is never touched.
                bool colourView = Captions.RTEControlColor && (viewID == "FeeReceipt" || viewID == "StudentSection");
                if (Captions.RTEControlColor && ((viewID == "FeeReceipt" || viewID == "StudentSection")))
                {
                    if (viewID == "FeeReceipt")
                    {
                        FeeReceipt tmpFeeReceipt = (FeeReceipt)View.CurrentObject;
                        // On a receipt the flags come from its StudentName, which can be null;
                        // tmpObj then stays null and only the colour reset applies.
                        tmpObj = tmpFeeReceipt.StudentName;
                    }
                    else
                    {
                        StudentSection tmpStudentSection = (StudentSection)View.CurrentObject;
                        tmpObj = tmpStudentSection;
                    }
                }

                foreach (UserControlSettings uc in CollUserControlSettings)
                {
                    // Rows were already filtered on IsActive in the query; this check repeats it
                    // per row.
                    if (uc.IsActive)
                    {
                        // ControlID must be the id of a view item; an id that matches nothing is
                        // skipped.
                        PropertyEditor itemEffected = (PropertyEditor)((CompositeView)View).FindItem(uc.ControlID);
                        if (itemEffected != null)
                        {
                            // The setting's type selects which editor class the control is cast
                            // to, and the control must really be that class.
                            switch (uc.ControlType.ToString())
                            {
                                case "ListControl":
                                    ListBoxControl lstCtrl = (ListBoxControl)itemEffected.Control;
                                    lstCtrl.Font = new Font(uc.FontName, (float)uc.FontSize);
                                    // On the colour screens ForeColor is reset first, so a record
                                    // with neither flag shows the default colour.
                                    if (colourView) lstCtrl.ForeColor = Color.Empty;
                                    // Order matters: RTE sets red, then Concession overrides it.
                                    // For example, a student with RTE true and Concession true
                                    // ends up YellowGreen, and one with only RTE ends up Red.
                                    if (tmpObj != null ? tmpObj.RTE : false) lstCtrl.ForeColor = Color.Red;
                                    if (tmpObj != null && tmpObj.Concession == true) lstCtrl.ForeColor = Color.YellowGreen;
                                    break;
                                case "LookupControl":
                                    LookupEdit luCtrl = (LookupEdit)itemEffected.Control;
                                    luCtrl.Font = new Font(uc.FontName, (float)uc.FontSize);
                                    if (colourView) luCtrl.ForeColor = Color.Empty;
                                    if (tmpObj != null ? tmpObj.RTE : false) luCtrl.ForeColor = Color.Red;
                                    if (tmpObj != null && tmpObj.Concession == true) luCtrl.ForeColor = Color.YellowGreen;
                                    break;
                                // Any type other than ListControl or LookupControl is treated as a
                                // TextEdit.
                                default:
                                    TextEdit txtCtrl = (TextEdit)itemEffected.Control;
                                    // FontSize is converted to float and used as the size in
                                    // points for the named font family.
                                    txtCtrl.Font = new Font(uc.FontName, (float)uc.FontSize);
                                    if (colourView) txtCtrl.ForeColor = Color.Empty;
                                    if (tmpObj != null ? tmpObj.RTE : false) txtCtrl.ForeColor = Color.Red;
                                    if (tmpObj != null && tmpObj.Concession == true) txtCtrl.ForeColor = Color.YellowGreen;
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hard-coded styling for FeeReceipt views: editors are matched by display caption instead
        /// of by settings rows.
        /// </summary>
        private void ChangeObjectView()
        {
            if (View.ObjectTypeInfo.Type == typeof(FeeReceipt))
            {
                FeeReceipt currObj = (FeeReceipt)View.CurrentObject;
                foreach (var item in ((CompositeView)View).GetItems<PropertyEditor>())
                {
                    Control ctrl = (Control)item.Control;
                    if (ctrl != null)
                    {
                        // Matching is on exact caption text, so a renamed caption drops out of
                        // this styling.
                        if (item.Caption == "Student" || item.Caption == "Amountpaid" || item.Caption == "Admission No")
                        {
                            TextEdit txtCtrl = (TextEdit)item.Control;
                            txtCtrl.Font = new Font("Calibri", 20);
                            // Red is applied only when the receipt has a student and that
                            // receipt's RTE is true; otherwise ForeColor is left as it was.
                            if (currObj.StudentName != null)
                            {
                                if (currObj.RTE) txtCtrl.ForeColor = Color.Red;
                            }
                        }   
                    }
                }
            }
        }

        protected override void OnDeactivated() {
            base.OnDeactivated();
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base
        /// controller release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
