/*
 * Manages the ExpressionEditor action on list views of IAllowanceDeductionGradeDetails,
 * recomputing its visibility whenever the current record changes. Running it opens
 * frmFormulaEditor, whose list is filled with the ShortName of each earning-type
 * IAllowanceDeduction that belongs to the signed-in user's school. The editor text is written into
 * the selected record's Formula only when the dialog returns OK. Nothing is committed here, so the
 * change stays in the view's object space until it is saved.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using ZalroTor.Module.BusinessObjects.Payroll;

using System.Windows.Forms;
using ZalroTor.Module.Win.Editors;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.Data.Filtering;
using System.Collections.Generic;

namespace ZalroTor.Module.Win.Controllers.Payroll
{
    /// <summary>
    /// Adds an ExpressionEditor action to grade-detail list views. It is enabled only when the
    /// current record is calculated by a formula.
    /// </summary>
    public class WinShowFormulaEditor : ViewController
    {
        /// <summary>
        /// Built in the constructor. Its visibility is driven solely through the "ObjectType" key
        /// of its Active list.
        /// </summary>
        private SimpleAction actionShowFormulaEditor;
        public WinShowFormulaEditor()
        {
            TargetViewType = ViewType.ListView;
            TargetObjectType = typeof(IAllowanceDeductionGradeDetails);
            actionShowFormulaEditor = new SimpleAction(this, "ExpressionEditor", DevExpress.Persistent.Base.PredefinedCategory.Edit);
            actionShowFormulaEditor.Caption = "ExpressionEditor";
            actionShowFormulaEditor.ImageName = "BO_Product";
            actionShowFormulaEditor.Execute += new SimpleActionExecuteEventHandler(actionShowFormulaEditor_Execute);
        }

        protected override void OnActivated()
        {
            base.OnActivated();
            View.CurrentObjectChanged += View_CurrentObjectChanged;
            // Calling the handler once right after subscribing sets the action's state for the
            // record that is already current at activation, instead of waiting for the first
            // change.
            View_CurrentObjectChanged(View, EventArgs.Empty);
        }

        protected override void OnDeactivated()
        {
            // Unsubscribing here pairs with the subscription in OnActivated, so a reactivated view
            // does not end up with the handler attached twice.
            View.CurrentObjectChanged -= View_CurrentObjectChanged;
            base.OnDeactivated();
        }

        // Availability is decided again whenever the current record changes. A null record
        // leaves the action hidden.
        void View_CurrentObjectChanged(object sender, EventArgs e)
        {
            IAllowanceDeductionGradeDetails gradeDetail = (IAllowanceDeductionGradeDetails)View.CurrentObject;
            bool ExecuteAction = false;
            // The view type must equal the interface type exactly, and the record must be
            // calculated on eCalculateOn.Formula. All three conditions are needed for the action
            // to show.
            if (View.ObjectTypeInfo.Type == typeof(IAllowanceDeductionGradeDetails) && gradeDetail != null && gradeDetail.CalculatedOn == eCalculateOn.Formula)
                ExecuteAction = true;
            actionShowFormulaEditor.Active.SetItemValue("ObjectType", ExecuteAction);
        }

        void actionShowFormulaEditor_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            // Uses the record passed with the action, and returns without opening the dialog when
            // it is null.
            IAllowanceDeductionGradeDetails grdDtls = (IAllowanceDeductionGradeDetails)e.CurrentObject;
            if (grdDtls == null)
                return;
            School school = View.ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
            // The positional parameters bind in order: the first ? takes eAllowDeductType.Earning
            // and the second takes the school found above.
            IList<IAllowanceDeduction> allDedObj = View.ObjectSpace.GetObjects<IAllowanceDeduction>(CriteriaOperator.Parse("Type = ? And SchoolId = ?", eAllowDeductType.Earning, school));
            frmFormulaEditor EditorForm = new frmFormulaEditor();

            // The list is cleared first, so it holds exactly the fetched short names, in the order
            // they are returned.
            EditorForm.lstSalaryNames.Items.Clear();
            foreach (IAllowanceDeduction IAllow in allDedObj)
                EditorForm.lstSalaryNames.Items.Add(IAllow.ShortName);

            // Cancel, or any result other than OK, leaves Formula unchanged.
            if (EditorForm.ShowDialog() != DialogResult.OK)
                return;

            grdDtls.Formula = EditorForm.txtEditor.Text;
        }
    }
}
