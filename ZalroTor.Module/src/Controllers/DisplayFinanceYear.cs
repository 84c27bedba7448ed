/*
 * Manages two finance-year choice actions for views of IFinanceYearDependent objects. AY is built
 * in InitializeComponent and shown under Filters; it lists the finance years starting in either
 * year of the current academic year. Choosing one in AY stores its caption in
 * Captions.GlobalFinanceYear, refreshes the window status message and rebuilds FinanceYearAction.
 * FinanceYearAction holds the finance years matching CurrentFinanceYearId() and records their
 * dates in Captions; when executed, it filters the list by FinanceYearId. OnActivated fills AY
 * when needed and then rebuilds FinanceYearAction on every activation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.Controllers
{
    public class DisplayFinanceYear : ViewController
    {
        /// <summary>
        /// Created in the constructor, not by the designer. PopulateItemsCollection rebuilds its
        /// items, and executing it applies the FinanceYearId filter.
        /// </summary>
        private SingleChoiceAction FinanceYearAction;
        private SingleChoiceAction AY;
        private System.ComponentModel.IContainer components = null;
        
        public DisplayFinanceYear()
        {
            InitializeComponent();
            base.RegisterActions(components);
            // Must come after InitializeComponent, which creates AY. It replaces the designer's
            // LedgerBook target type so that AY appears for IFinanceYearDependent object types.
            AY.TargetObjectType = typeof(ZalroTor.Module.Utils.IFinanceYearDependent);
            base.TargetObjectType = typeof(ZalroTor.Module.Utils.IFinanceYearDependent);

            FinanceYearAction = new SingleChoiceAction();
            FinanceYearAction.Execute += new SingleChoiceActionExecuteEventHandler(FinanceYearAction_Execute);
        }

        protected override void OnActivated()
        {
            base.OnActivated();

            FinanceYearAction.Enabled.SetItemValue("EditMode", true);
            AY.Enabled.SetItemValue("Editmode", true);

            // AY is refilled only when it is empty or its first caption is Entry, so an existing
            // list and selection are kept across activations.
            if ((AY.Items.Count == 0) || AY.Items[0].Caption == "Entry")
                PopulateItemsSelection();

            PopulateItemsCollection();
        }

        private void PopulateItemsCollection()
        {
            IObjectSpace os = View.ObjectSpace;
            IList<BusinessObjects.Master.FinanceYearMaster> finyear = os.GetObjects<BusinessObjects.Master.FinanceYearMaster>(CriteriaOperator.Parse(@"Oid = CurrentFinanceYearId()"));

            // Without a current finance year the action keeps its earlier items and no filter is
            // applied here.
            if (finyear.Count == 0) return;

            FinanceYearAction.Items.Clear();

            foreach (BusinessObjects.Master.FinanceYearMaster fin in finyear)
            {
                FinanceYearAction.Items.Add(new ChoiceActionItem(fin.FinanceYear, fin.Oid));
                // With several matches, the dates of the last one enumerated remain in Captions.
                Captions.GlobalFinancialStartDate = fin.StartDate; Captions.GlobalFinancialEndDate = fin.EndDate;
            }
            // SelectedIndex is -1 when no item is active, and then nothing is executed. Otherwise
            // the first item is selected and executed, which adds the filter.
            FinanceYearAction.SelectedIndex = FinanceYearAction.Items.IndexOf(FinanceYearAction.Items.FirstActiveItem);

            if (FinanceYearAction.SelectedIndex == -1) return;
            FinanceYearAction.SelectedIndex = 0;
            FinanceYearAction.DoExecute(FinanceYearAction.SelectedItem);
        }

        private void PopulateItemsSelection()
        {
            IObjectSpace os = View.ObjectSpace;
            String CurrentYear = "";
            String OtherYear = "";

            IList<BusinessObjects.Master.AcademicYearMaster> acyear = os.GetObjects<BusinessObjects.Master.AcademicYearMaster>(CriteriaOperator.Parse(@"Oid = CurrentAcademicYearId()"));

            if (acyear.Count == 0) return;

            foreach (BusinessObjects.Master.AcademicYearMaster ac in acyear)
            {
                CurrentYear = ac.StartYear.ToString();
                OtherYear = ac.EndYear.ToString();
            }

            // For an academic year with start year S and end year E, this selects finance years
            // whose StartYear equals S or E; both years are passed as strings.
            IList<BusinessObjects.Master.FinanceYearMaster> finlist = os.GetObjects<BusinessObjects.Master.FinanceYearMaster>(CriteriaOperator.Parse("StartYear = ? or StartYear = ?", CurrentYear, OtherYear));

            if (finlist.Count == 0) return;

            AY.Items.Clear();

            int i = 0, j = 0;
            foreach (BusinessObjects.Master.FinanceYearMaster fin in finlist)
            {
                AY.Items.Add(new ChoiceActionItem(fin.FinanceYear.Trim(), fin.Oid));
                if (Captions.GlobalFinanceYear == fin.FinanceYear) j = i;
                i = 1;
            }

            AY.SelectedIndex = j;
        }

        private void FinanceYearAction_Execute(Object sender, SingleChoiceActionExecuteEventArgs e)
        {
            IObjectSpace os = View.ObjectSpace;
            CriteriaOperator inFinance;
            if (e.SelectedChoiceActionItem != null && e.SelectedChoiceActionItem.Data != null)
                inFinance = new BinaryOperator("FinanceYearId", e.SelectedChoiceActionItem.Data);
            else inFinance = null;
            if (string.Compare(View.GetType().Name, "DetailView", false) != 0)
            {
                ((ListView)View).CollectionSource.Criteria["FilterByFinanceYear"] = inFinance;
            }
        }

        private void SCA_Execute(Object sender, SingleChoiceActionExecuteEventArgs e)
        {

        }

        private void AY_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {
            // The chosen item's ToString result becomes the global finance year, which
            // PopulateItemsSelection compares with FinanceYear when choosing AY's selected index.
            Captions.GlobalFinanceYear = e.SelectedChoiceActionItem.ToString();
            WindowTemplateController WindowController = Frame.GetController<WindowTemplateController>();
            WindowController.UpdateWindowStatusMessage();

            // Rebuilding re-queries CurrentFinanceYearId() and re-executes FinanceYearAction, so
            // the list filter is refreshed after the change.
            PopulateItemsCollection();
        }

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
            this.AY = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            // 
            // AY
            // 
            this.AY.Category = "Filters";
            this.AY.ConfirmationMessage = null;
            this.AY.DefaultItemMode = DevExpress.ExpressApp.Actions.DefaultItemMode.LastExecutedItem;
            this.AY.Id = "AY";
            this.AY.ImageMode = DevExpress.ExpressApp.Actions.ImageMode.UseItemImage;
            this.AY.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.Caption;
            this.AY.TargetObjectType = typeof(ZalroTor.Module.BusinessObjects.Accounts.LedgerBook);
            this.AY.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.AY.ToolTip = "Change Current Year :";
            this.AY.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.AY.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.AY_Execute);

        }
        #endregion
    }
}
