namespace ZalroTor.Module.Win.Controllers
{
    partial class ManualAttendance
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManualAttendance));
            this.lcFeeDueList = new DevExpress.XtraLayout.LayoutControl();
            this.label1 = new System.Windows.Forms.Label();
            this.dctDate = new DevExpress.XtraEditors.DateEdit();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.cboSection = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.GcSum = new DevExpress.XtraGrid.GridControl();
            this.GvSum = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.img = new System.Windows.Forms.ImageList(this.components);
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.gcStud = new DevExpress.XtraGrid.GridControl();
            this.gvStud = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lcgFeeDueList = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciFeeDueList = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBtnOk = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBtnCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.esiFeeDueList = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.StudentName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.lcFeeDueList)).BeginInit();
            this.lcFeeDueList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dctDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dctDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GcSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GvSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcStud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgFeeDueList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFeeDueList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.esiFeeDueList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).BeginInit();
            this.SuspendLayout();
            // 
            // lcFeeDueList
            // 
            this.lcFeeDueList.Controls.Add(this.label1);
            this.lcFeeDueList.Controls.Add(this.dctDate);
            this.lcFeeDueList.Controls.Add(this.simpleButton2);
            this.lcFeeDueList.Controls.Add(this.cboSection);
            this.lcFeeDueList.Controls.Add(this.comboBoxEdit1);
            this.lcFeeDueList.Controls.Add(this.GcSum);
            this.lcFeeDueList.Controls.Add(this.btnCancel);
            this.lcFeeDueList.Controls.Add(this.btnOk);
            this.lcFeeDueList.Controls.Add(this.gcStud);
            this.lcFeeDueList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcFeeDueList.Location = new System.Drawing.Point(0, 0);
            this.lcFeeDueList.Name = "lcFeeDueList";
            this.lcFeeDueList.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(339, 576, 250, 350);
            this.lcFeeDueList.OptionsView.AllowHotTrack = true;
            this.lcFeeDueList.OptionsView.DrawItemBorders = true;
            this.lcFeeDueList.Root = this.lcgFeeDueList;
            this.lcFeeDueList.Size = new System.Drawing.Size(1300, 660);
            this.lcFeeDueList.TabIndex = 0;
            this.lcFeeDueList.Text = "Fee Due List";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(700, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(352, 24);
            this.label1.TabIndex = 10;
            this.label1.Text = "Class Name";
            // 
            // dctDate
            // 
            this.dctDate.EditValue = null;
            this.dctDate.Location = new System.Drawing.Point(70, 12);
            this.dctDate.Name = "dctDate";
            this.dctDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dctDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dctDate.Size = new System.Drawing.Size(171, 20);
            this.dctDate.StyleController = this.lcFeeDueList;
            this.dctDate.TabIndex = 9;
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(1056, 12);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(232, 22);
            this.simpleButton2.StyleController = this.lcFeeDueList;
            this.simpleButton2.TabIndex = 9;
            this.simpleButton2.Text = "Clear";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // cboSection
            // 
            this.cboSection.Location = new System.Drawing.Point(542, 12);
            this.cboSection.Name = "cboSection";
            this.cboSection.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboSection.Size = new System.Drawing.Size(154, 20);
            this.cboSection.StyleController = this.lcFeeDueList;
            this.cboSection.TabIndex = 8;
            this.cboSection.SelectedIndexChanged += new System.EventHandler(this.cboSection_SelectedIndexChanged);
            // 
            // comboBoxEdit1
            // 
            this.comboBoxEdit1.Location = new System.Drawing.Point(303, 12);
            this.comboBoxEdit1.Name = "comboBoxEdit1";
            this.comboBoxEdit1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxEdit1.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit1.Size = new System.Drawing.Size(177, 24);
            this.comboBoxEdit1.StyleController = this.lcFeeDueList;
            this.comboBoxEdit1.TabIndex = 1;
            this.comboBoxEdit1.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit1_SelectedIndexChanged);
            // 
            // GcSum
            // 
            this.GcSum.Cursor = System.Windows.Forms.Cursors.Default;
            this.GcSum.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GcSum.Location = new System.Drawing.Point(12, 579);
            this.GcSum.MainView = this.GvSum;
            this.GcSum.Name = "GcSum";
            this.GcSum.Size = new System.Drawing.Size(1276, 43);
            this.GcSum.TabIndex = 0;
            this.GcSum.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GvSum});
            this.GcSum.Visible = false;
            // 
            // GvSum
            // 
            this.GvSum.GridControl = this.GcSum;
            this.GvSum.Name = "GvSum";
            this.GvSum.OptionsView.ShowGroupPanel = false;
            this.GvSum.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.GvSum_CustomDrawRowIndicator);
            this.GvSum.RowCountChanged += new System.EventHandler(this.GvSum_RowCountChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImageOptions.ImageIndex = 1;
            this.btnCancel.ImageOptions.ImageList = this.img;
            this.btnCancel.Location = new System.Drawing.Point(1217, 626);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(71, 22);
            this.btnCancel.StyleController = this.lcFeeDueList;
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // img
            // 
            this.img.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("img.ImageStream")));
            this.img.TransparentColor = System.Drawing.Color.Transparent;
            this.img.Images.SetKeyName(0, "5.ico");
            this.img.Images.SetKeyName(1, "db cancel.ico");
            this.img.Images.SetKeyName(2, "db post.ico");
            // 
            // btnOk
            // 
            this.btnOk.ImageOptions.ImageIndex = 2;
            this.btnOk.ImageOptions.ImageList = this.img;
            this.btnOk.Location = new System.Drawing.Point(1142, 626);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(71, 22);
            this.btnOk.StyleController = this.lcFeeDueList;
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "Ok";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // gcStud
            // 
            this.gcStud.Cursor = System.Windows.Forms.Cursors.Default;
            this.gcStud.Location = new System.Drawing.Point(12, 40);
            this.gcStud.MainView = this.gvStud;
            this.gcStud.Name = "gcStud";
            this.gcStud.Size = new System.Drawing.Size(1276, 535);
            this.gcStud.TabIndex = 4;
            this.gcStud.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvStud});
            // 
            // gvStud
            // 
            this.gvStud.Appearance.ColumnFilterButton.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStud.Appearance.ColumnFilterButton.Options.UseFont = true;
            this.gvStud.Appearance.ColumnFilterButtonActive.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStud.Appearance.ColumnFilterButtonActive.Options.UseFont = true;
            this.gvStud.Appearance.CustomizationFormHint.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStud.Appearance.CustomizationFormHint.Options.UseFont = true;
            this.gvStud.Appearance.DetailTip.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStud.Appearance.DetailTip.Options.UseFont = true;
            this.gvStud.Appearance.Empty.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStud.Appearance.Empty.Options.UseFont = true;
            this.gvStud.Appearance.EvenRow.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStud.Appearance.EvenRow.Options.UseFont = true;
            this.gvStud.Appearance.FilterCloseButton.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStud.Appearance.FilterCloseButton.Options.UseFont = true;
            this.gvStud.Appearance.FilterPanel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStud.Appearance.FilterPanel.Options.UseFont = true;
            this.gvStud.Appearance.FixedLine.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStud.Appearance.FixedLine.Options.UseFont = true;
            this.gvStud.Appearance.FocusedCell.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStud.Appearance.FocusedCell.Options.UseFont = true;
            this.gvStud.Appearance.FocusedRow.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStud.Appearance.FocusedRow.Options.UseFont = true;
            this.gvStud.Appearance.FooterPanel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStud.Appearance.FooterPanel.Options.UseFont = true;
            this.gvStud.Appearance.GroupButton.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStud.Appearance.GroupButton.Options.UseFont = true;
            this.gvStud.Appearance.GroupFooter.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStud.Appearance.GroupFooter.Options.UseFont = true;
            this.gvStud.Appearance.GroupPanel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStud.Appearance.GroupPanel.Options.UseFont = true;
            this.gvStud.Appearance.GroupRow.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStud.Appearance.GroupRow.Options.UseFont = true;
            this.gvStud.Appearance.HeaderPanel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStud.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvStud.Appearance.HideSelectionRow.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStud.Appearance.HideSelectionRow.Options.UseFont = true;
            this.gvStud.Appearance.HorzLine.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStud.Appearance.HorzLine.Options.UseFont = true;
            this.gvStud.Appearance.OddRow.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStud.Appearance.OddRow.Options.UseFont = true;
            this.gvStud.Appearance.Preview.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStud.Appearance.Preview.Options.UseFont = true;
            this.gvStud.Appearance.Row.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStud.Appearance.Row.Options.UseFont = true;
            this.gvStud.Appearance.RowSeparator.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStud.Appearance.RowSeparator.Options.UseFont = true;
            this.gvStud.Appearance.SelectedRow.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStud.Appearance.SelectedRow.Options.UseFont = true;
            this.gvStud.Appearance.TopNewRow.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStud.Appearance.TopNewRow.Options.UseFont = true;
            this.gvStud.Appearance.VertLine.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStud.Appearance.VertLine.Options.UseFont = true;
            this.gvStud.Appearance.ViewCaption.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStud.Appearance.ViewCaption.Options.UseFont = true;
            this.gvStud.GridControl = this.gcStud;
            this.gvStud.Name = "gvStud";
            this.gvStud.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvStud.OptionsView.ShowFooter = true;
            this.gvStud.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gvStud_CustomDrawRowIndicator);
            this.gvStud.RowCountChanged += new System.EventHandler(this.gvStud_RowCountChanged);
            // 
            // lcgFeeDueList
            // 
            this.lcgFeeDueList.CustomizationFormText = "lcgFeeDueList";
            this.lcgFeeDueList.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcgFeeDueList.GroupBordersVisible = false;
            this.lcgFeeDueList.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciFeeDueList,
            this.lciBtnOk,
            this.lciBtnCancel,
            this.esiFeeDueList,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem4});
            this.lcgFeeDueList.Location = new System.Drawing.Point(0, 0);
            this.lcgFeeDueList.Name = "lcgFeeDueList";
            this.lcgFeeDueList.Size = new System.Drawing.Size(1300, 660);
            this.lcgFeeDueList.TextVisible = false;
            // 
            // lciFeeDueList
            // 
            this.lciFeeDueList.Control = this.gcStud;
            this.lciFeeDueList.CustomizationFormText = "lciFeeDueList";
            this.lciFeeDueList.Location = new System.Drawing.Point(0, 28);
            this.lciFeeDueList.Name = "lciFeeDueList";
            this.lciFeeDueList.Size = new System.Drawing.Size(1280, 539);
            this.lciFeeDueList.TextSize = new System.Drawing.Size(0, 0);
            this.lciFeeDueList.TextVisible = false;
            // 
            // lciBtnOk
            // 
            this.lciBtnOk.Control = this.btnOk;
            this.lciBtnOk.CustomizationFormText = "lciBtnOk";
            this.lciBtnOk.Location = new System.Drawing.Point(1130, 614);
            this.lciBtnOk.MaxSize = new System.Drawing.Size(75, 26);
            this.lciBtnOk.MinSize = new System.Drawing.Size(75, 26);
            this.lciBtnOk.Name = "lciBtnOk";
            this.lciBtnOk.Size = new System.Drawing.Size(75, 26);
            this.lciBtnOk.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciBtnOk.TextSize = new System.Drawing.Size(0, 0);
            this.lciBtnOk.TextVisible = false;
            // 
            // lciBtnCancel
            // 
            this.lciBtnCancel.Control = this.btnCancel;
            this.lciBtnCancel.CustomizationFormText = "lciBtnCancel";
            this.lciBtnCancel.Location = new System.Drawing.Point(1205, 614);
            this.lciBtnCancel.MaxSize = new System.Drawing.Size(75, 26);
            this.lciBtnCancel.MinSize = new System.Drawing.Size(75, 26);
            this.lciBtnCancel.Name = "lciBtnCancel";
            this.lciBtnCancel.Size = new System.Drawing.Size(75, 26);
            this.lciBtnCancel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciBtnCancel.TextSize = new System.Drawing.Size(0, 0);
            this.lciBtnCancel.TextVisible = false;
            // 
            // esiFeeDueList
            // 
            this.esiFeeDueList.AllowHotTrack = false;
            this.esiFeeDueList.CustomizationFormText = "esiFeeDueList";
            this.esiFeeDueList.Location = new System.Drawing.Point(0, 614);
            this.esiFeeDueList.Name = "esiFeeDueList";
            this.esiFeeDueList.Size = new System.Drawing.Size(1130, 26);
            this.esiFeeDueList.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.GcSum;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 567);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(1280, 47);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.cboSection;
            this.layoutControlItem3.Location = new System.Drawing.Point(472, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(216, 28);
            this.layoutControlItem3.Text = "Section";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(55, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.dctDate;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(233, 28);
            this.layoutControlItem4.Text = "Date";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(55, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.comboBoxEdit1;
            this.layoutControlItem5.Location = new System.Drawing.Point(233, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(239, 28);
            this.layoutControlItem5.Text = "Class Name";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(55, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.simpleButton2;
            this.layoutControlItem6.Location = new System.Drawing.Point(1044, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(236, 28);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.label1;
            this.layoutControlItem7.Location = new System.Drawing.Point(688, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(356, 28);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // gridView4
            // 
            this.gridView4.Name = "gridView4";
            // 
            // gridView5
            // 
            this.gridView5.Name = "gridView5";
            // 
            // StudentName
            // 
            this.StudentName.Caption = "gridColumn1";
            this.StudentName.Name = "StudentName";
            this.StudentName.Visible = true;
            this.StudentName.VisibleIndex = 0;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "gridColumn1";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // toolTipController1
            // 
            this.toolTipController1.Rounded = true;
            // 
            // ManualAttendance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1300, 660);
            this.Controls.Add(this.lcFeeDueList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StuManualAttendance";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Section Alloted";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ShowFeeDueList_frm_FormClosing);
            this.Load += new System.EventHandler(this.ShowCBSEMark_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lcFeeDueList)).EndInit();
            this.lcFeeDueList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dctDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dctDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GcSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GvSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcStud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgFeeDueList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFeeDueList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.esiFeeDueList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl lcFeeDueList;
        private DevExpress.XtraLayout.LayoutControlGroup lcgFeeDueList;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnOk;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnCancel;
        private DevExpress.XtraLayout.EmptySpaceItem esiFeeDueList;
        private System.Windows.Forms.ImageList img;
        public DevExpress.XtraGrid.GridControl gcStud;
        public DevExpress.XtraGrid.Views.Grid.GridView gvStud;
        private DevExpress.XtraLayout.LayoutControlItem lciFeeDueList;
        private DevExpress.XtraGrid.Columns.GridColumn StudentName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.Utils.ToolTipController toolTipController1;
        public DevExpress.XtraGrid.GridControl GcSum;
        public DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraGrid.Views.Grid.GridView GvSum;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        public DevExpress.XtraEditors.DateEdit dctDate;
        public DevExpress.XtraEditors.ComboBoxEdit cboSection;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
    }
}
