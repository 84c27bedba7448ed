/*
 * Lays out the fee-due grid. Rows are grouped by FeeType, BalanceAmount is summed in the footer
 * and shown through a hyperlink editor, IsAdd appears as a picture check box, and a format rule
 * styles whole rows whose BalanceAmount equals 0. The buttons and the Auto check box are hooked to
 * the form's handlers, and btnPayFee is the accept button.
 */
using DevExpress.XtraBars;
namespace ZalroTor.Module.Win.ShowFeeDueList
{
    partial class ShowFeeGroupReceipt_frm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; the child controls in Controls are
            // released by base.Dispose.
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
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue1 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowFeeGroupReceipt_frm));
            this.gcFeeDueList = new DevExpress.XtraGrid.GridControl();
            this.gvFeeDueList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemHyperLinkEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.pnlFeeDueConcessionExclusion = new DevExpress.XtraEditors.PanelControl();
            this.pnlFeeReceiptAndExtraFee = new DevExpress.XtraEditors.PanelControl();
            this.btnAddExtraFee = new DevExpress.XtraEditors.SimpleButton();
            this.btnCheckAll = new DevExpress.XtraEditors.SimpleButton();
            this.btnUnCheckAll = new DevExpress.XtraEditors.SimpleButton();
            this.Auto = new System.Windows.Forms.CheckBox();
            this.btnPayFee = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddConcessionAndExclusion = new DevExpress.XtraEditors.SimpleButton();
            this.btnBack = new DevExpress.XtraEditors.SimpleButton();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoExEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.repositoryItemMemoExEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gcFeeDueList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFeeDueList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlFeeDueConcessionExclusion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlFeeReceiptAndExtraFee)).BeginInit();
            this.pnlFeeReceiptAndExtraFee.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit2)).BeginInit();
            this.SuspendLayout();
            // 
            // gcFeeDueList
            // 
            gridLevelNode1.RelationName = "Level1";
            this.gcFeeDueList.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gcFeeDueList.Location = new System.Drawing.Point(4, -1);
            this.gcFeeDueList.MainView = this.gvFeeDueList;
            this.gcFeeDueList.Margin = new System.Windows.Forms.Padding(4);
            this.gcFeeDueList.Name = "gcFeeDueList";
            this.gcFeeDueList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemHyperLinkEdit1,
            this.repositoryItemCheckEdit1});
            this.gcFeeDueList.Size = new System.Drawing.Size(1170, 370);
            this.gcFeeDueList.TabIndex = 0;
            this.gcFeeDueList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvFeeDueList});
            // 
            // gvFeeDueList
            // 
            this.gvFeeDueList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5});
            gridFormatRule1.ApplyToRow = true;
            gridFormatRule1.Column = this.gridColumn4;
            gridFormatRule1.Name = "Format0";
            formatConditionRuleValue1.Appearance.Options.UseFont = true;
            formatConditionRuleValue1.Appearance.Options.UseForeColor = true;
            formatConditionRuleValue1.Condition = DevExpress.XtraEditors.FormatCondition.Equal;
            formatConditionRuleValue1.Value1 = 0;
            gridFormatRule1.Rule = formatConditionRuleValue1;
            this.gvFeeDueList.FormatRules.Add(gridFormatRule1);
            this.gvFeeDueList.GridControl = this.gcFeeDueList;
            this.gvFeeDueList.GroupCount = 1;
            this.gvFeeDueList.Name = "gvFeeDueList";
            this.gvFeeDueList.OptionsBehavior.AutoPopulateColumns = false;
            this.gvFeeDueList.OptionsBehavior.Editable = false;
            this.gvFeeDueList.OptionsNavigation.UseTabKey = false;
            this.gvFeeDueList.OptionsView.ShowAutoFilterRow = true;
            this.gvFeeDueList.OptionsView.ShowFooter = true;
            this.gvFeeDueList.OptionsView.ShowGroupPanel = false;
            this.gvFeeDueList.OptionsView.ShowIndicator = false;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.PictureChecked = ((System.Drawing.Image)(resources.GetObject("repositoryItemCheckEdit1.PictureChecked")));
            this.repositoryItemCheckEdit1.PictureGrayed = ((System.Drawing.Image)(resources.GetObject("repositoryItemCheckEdit1.PictureGrayed")));
            this.repositoryItemCheckEdit1.PictureUnchecked = ((System.Drawing.Image)(resources.GetObject("repositoryItemCheckEdit1.PictureUnchecked")));
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceCell.ForeColor = System.Drawing.Color.Green;
            this.gridColumn4.AppearanceCell.Options.UseForeColor = true;
            resources.ApplyResources(this.gridColumn4, "gridColumn4");
            this.gridColumn4.ColumnEdit = this.repositoryItemHyperLinkEdit1;
            this.gridColumn4.FieldName = "BalanceAmount";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "BalanceAmount", resources.GetString("gridColumn4.Summary"))});
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceCell.ForeColor = System.Drawing.Color.MediumBlue;
            this.gridColumn5.AppearanceCell.Options.UseForeColor = true;
            resources.ApplyResources(this.gridColumn5, "gridColumn5");
            this.gridColumn5.ColumnEdit = this.repositoryItemCheckEdit1;
            this.gridColumn5.FieldName = "IsAdd";
            this.gridColumn5.MinWidth = 35;
            this.gridColumn5.Name = "gridColumn5";
            // 
            // repositoryItemHyperLinkEdit1
            // 
            this.repositoryItemHyperLinkEdit1.AutoHeight = false;
            this.repositoryItemHyperLinkEdit1.Name = "repositoryItemHyperLinkEdit1";
            // 
            // pnlFeeDueConcessionExclusion
            // 
            resources.ApplyResources(this.pnlFeeDueConcessionExclusion, "pnlFeeDueConcessionExclusion");
            this.pnlFeeDueConcessionExclusion.Name = "pnlFeeDueConcessionExclusion";
            // 
            // pnlFeeReceiptAndExtraFee
            // 
            this.pnlFeeReceiptAndExtraFee.Controls.Add(this.btnAddExtraFee);
            resources.ApplyResources(this.pnlFeeReceiptAndExtraFee, "pnlFeeReceiptAndExtraFee");
            this.pnlFeeReceiptAndExtraFee.Name = "pnlFeeReceiptAndExtraFee";
            // 
            // btnAddExtraFee
            // 
            resources.ApplyResources(this.btnAddExtraFee, "btnAddExtraFee");
            this.btnAddExtraFee.ImageOptions.Image = global::ZalroTor.Module.Win.Properties.Resources.Add_16x161;
            this.btnAddExtraFee.Name = "btnAddExtraFee";
            this.btnAddExtraFee.Click += new System.EventHandler(this.btnAddExtraFee_Click);
            // 
            // btnCheckAll
            // 
            resources.ApplyResources(this.btnCheckAll, "btnCheckAll");
            this.btnCheckAll.ImageOptions.Image = global::ZalroTor.Module.Win.Properties.Resources.CheckAll_16x161;
            this.btnCheckAll.Name = "btnCheckAll";
            this.btnCheckAll.Click += new System.EventHandler(this.btnCheckAll_Click);
            // 
            // btnUnCheckAll
            // 
            resources.ApplyResources(this.btnUnCheckAll, "btnUnCheckAll");
            this.btnUnCheckAll.ImageOptions.Image = global::ZalroTor.Module.Win.Properties.Resources.UnCheckAll_16x161;
            this.btnUnCheckAll.Name = "btnUnCheckAll";
            this.btnUnCheckAll.Click += new System.EventHandler(this.btnUnCheckAll_Click);
            // 
            // Auto
            // 
            resources.ApplyResources(this.Auto, "Auto");
            this.Auto.Name = "Auto";
            this.Auto.UseVisualStyleBackColor = true;
            this.Auto.CheckedChanged += new System.EventHandler(this.Auto_CheckedChanged);
            // 
            // btnPayFee
            // 
            resources.ApplyResources(this.btnPayFee, "btnPayFee");
            this.btnPayFee.ImageOptions.Image = global::ZalroTor.Module.Win.Properties.Resources.CheckOut_16x161;
            this.btnPayFee.Name = "btnPayFee";
            this.btnPayFee.Click += new System.EventHandler(this.btnPayFee_Click);
            // 
            // btnAddConcessionAndExclusion
            // 
            resources.ApplyResources(this.btnAddConcessionAndExclusion, "btnAddConcessionAndExclusion");
            this.btnAddConcessionAndExclusion.ImageOptions.Image = global::ZalroTor.Module.Win.Properties.Resources.NewAnnotation1_16x16;
            this.btnAddConcessionAndExclusion.Name = "btnAddConcessionAndExclusion";
            this.btnAddConcessionAndExclusion.Click += new System.EventHandler(this.btnAddConcessionAndExclusion_Click);
            // 
            // btnBack
            // 
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.ImageOptions.Image = global::ZalroTor.Module.Win.Properties.Resources.Previous_16x161;
            this.btnBack.Name = "btnBack";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // gridColumn1
            // 
            this.gridColumn1.FieldName = "FeeType";
            this.gridColumn1.GroupIndex = 0;
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.Name = "gridColumn1";
            // 
            // gridColumn2
            // 
            this.gridColumn2.FieldName = "FeeIndex";
            resources.ApplyResources(this.gridColumn2, "gridColumn2");
            this.gridColumn2.Name = "gridColumn2";
            // 
            // gridColumn3
            // 
            this.gridColumn3.FieldName = "FeeName";
            resources.ApplyResources(this.gridColumn3, "gridColumn3");
            this.gridColumn3.Name = "gridColumn3";
            // 
            // repositoryItemMemoExEdit1
            // 
            this.repositoryItemMemoExEdit1.AutoHeight = false;
            this.repositoryItemMemoExEdit1.Name = "repositoryItemMemoExEdit1";
            // 
            // repositoryItemMemoExEdit2
            // 
            this.repositoryItemMemoExEdit2.AutoHeight = false;
            this.repositoryItemMemoExEdit2.Name = "repositoryItemMemoExEdit2";
            // 
            // ShowFeeGroupReceipt_frm
            // 
            this.Appearance.Options.UseFont = true;
            this.AcceptButton = this.btnPayFee;
            resources.ApplyResources(this, "$this");
            this.AcceptButton = this.btnPayFee;
            this.CausesValidation = false;
            this.ControlBox = false;
            this.Controls.Add(this.btnAddConcessionAndExclusion);
            this.Controls.Add(this.btnUnCheckAll);
            this.Controls.Add(this.btnCheckAll);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.pnlFeeReceiptAndExtraFee);
            this.Controls.Add(this.pnlFeeDueConcessionExclusion);
            this.Controls.Add(this.btnPayFee);
            this.Controls.Add(this.gcFeeDueList);
            this.Controls.Add(this.Auto);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "ShowFeeGroupReceipt_frm";
            this.Activated += new System.EventHandler(this.ShowStudentReceipt_frm_Activated);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ShowStudentReceipt_frm_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.gcFeeDueList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFeeDueList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlFeeDueConcessionExclusion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlFeeReceiptAndExtraFee)).EndInit();
            this.pnlFeeReceiptAndExtraFee.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// fnShowFueDue binds the computed due rows to this grid and reads each row's BalanceAmount
        /// back from its view.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gcFeeDueList;
        private DevExpress.XtraGrid.Views.Grid.GridView gvFeeDueList;
        private DevExpress.XtraEditors.PanelControl pnlFeeDueConcessionExclusion;
        private DevExpress.XtraEditors.PanelControl pnlFeeReceiptAndExtraFee;
        private DevExpress.XtraEditors.SimpleButton btnPayFee;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        /// <summary>
        /// fnShowFueDue checks and disables Auto when exactly one due row is listed.
        /// </summary>
        private System.Windows.Forms.CheckBox Auto;
        private DevExpress.XtraEditors.SimpleButton btnAddExtraFee;
        private DevExpress.XtraEditors.SimpleButton btnCheckAll;
        private DevExpress.XtraEditors.SimpleButton btnUnCheckAll;
        private DevExpress.XtraEditors.SimpleButton btnAddConcessionAndExclusion;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.SimpleButton btnBack;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repositoryItemMemoExEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repositoryItemMemoExEdit2;
    }
}
