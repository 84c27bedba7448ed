namespace ZalroTor.Module.Win.Controllers.CBSE
{
    partial class CBSEMarkEdit_frm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CBSEMarkEdit_frm));
            this.lcFeeDueList = new DevExpress.XtraLayout.LayoutControl();
            this.cboPlanningNamePrev = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.cboSubject = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblMark = new DevExpress.XtraEditors.TextEdit();
            this.cboScholasticArea = new DevExpress.XtraEditors.ComboBoxEdit();
            this.button2 = new System.Windows.Forms.Button();
            this.lbltotal = new System.Windows.Forms.Label();
            this.cboScholasticEntryType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblabsent = new System.Windows.Forms.Label();
            this.lblType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.lblpresent = new System.Windows.Forms.Label();
            this.cboEvaluationMethod = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboOptionalSubject = new DevExpress.XtraEditors.ComboBoxEdit();
            this.dctEventDate = new DevExpress.XtraEditors.DateEdit();
            this.cboPlanningName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.img = new System.Windows.Forms.ImageList(this.components);
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.gcStudMarkList = new DevExpress.XtraGrid.GridControl();
            this.gvStudMarkList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lcgFeeDueList = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciFeeDueList = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBtnOk = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBtnCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.StudentName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.button1 = new System.Windows.Forms.Button();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.lcFeeDueList)).BeginInit();
            this.lcFeeDueList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboPlanningNamePrev.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSubject.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboScholasticArea.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboScholasticEntryType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboEvaluationMethod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboOptionalSubject.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dctEventDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dctEventDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPlanningName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcStudMarkList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStudMarkList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgFeeDueList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFeeDueList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            this.SuspendLayout();
            // 
            // lcFeeDueList
            // 
            this.lcFeeDueList.Controls.Add(this.cboPlanningNamePrev);
            this.lcFeeDueList.Controls.Add(this.checkEdit1);
            this.lcFeeDueList.Controls.Add(this.cboSubject);
            this.lcFeeDueList.Controls.Add(this.label4);
            this.lcFeeDueList.Controls.Add(this.label3);
            this.lcFeeDueList.Controls.Add(this.label2);
            this.lcFeeDueList.Controls.Add(this.label1);
            this.lcFeeDueList.Controls.Add(this.lblMark);
            this.lcFeeDueList.Controls.Add(this.cboScholasticArea);
            this.lcFeeDueList.Controls.Add(this.button2);
            this.lcFeeDueList.Controls.Add(this.lbltotal);
            this.lcFeeDueList.Controls.Add(this.cboScholasticEntryType);
            this.lcFeeDueList.Controls.Add(this.lblabsent);
            this.lcFeeDueList.Controls.Add(this.lblType);
            this.lcFeeDueList.Controls.Add(this.simpleButton1);
            this.lcFeeDueList.Controls.Add(this.lblpresent);
            this.lcFeeDueList.Controls.Add(this.cboEvaluationMethod);
            this.lcFeeDueList.Controls.Add(this.cboOptionalSubject);
            this.lcFeeDueList.Controls.Add(this.dctEventDate);
            this.lcFeeDueList.Controls.Add(this.cboPlanningName);
            this.lcFeeDueList.Controls.Add(this.checkBox1);
            this.lcFeeDueList.Controls.Add(this.btnCancel);
            this.lcFeeDueList.Controls.Add(this.btnOk);
            this.lcFeeDueList.Controls.Add(this.gcStudMarkList);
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
            // cboPlanningNamePrev
            // 
            this.cboPlanningNamePrev.Location = new System.Drawing.Point(1062, 41);
            this.cboPlanningNamePrev.Name = "cboPlanningNamePrev";
            this.cboPlanningNamePrev.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboPlanningNamePrev.Size = new System.Drawing.Size(133, 20);
            this.cboPlanningNamePrev.StyleController = this.lcFeeDueList;
            this.cboPlanningNamePrev.TabIndex = 33;
            this.cboPlanningNamePrev.SelectedIndexChanged += new System.EventHandler(this.cboPlanningNamePrev_SelectedIndexChanged);
            // 
            // checkEdit1
            // 
            this.checkEdit1.Location = new System.Drawing.Point(878, 41);
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Caption = "Previous Exam";
            this.checkEdit1.Size = new System.Drawing.Size(92, 19);
            this.checkEdit1.StyleController = this.lcFeeDueList;
            this.checkEdit1.TabIndex = 1;
            this.checkEdit1.CheckedChanged += new System.EventHandler(this.checkEdit1_CheckedChanged);
            // 
            // cboSubject
            // 
            this.cboSubject.Location = new System.Drawing.Point(568, 12);
            this.cboSubject.Name = "cboSubject";
            this.cboSubject.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboSubject.Size = new System.Drawing.Size(152, 20);
            this.cboSubject.StyleController = this.lcFeeDueList;
            this.cboSubject.TabIndex = 32;
            this.cboSubject.SelectedIndexChanged += new System.EventHandler(this.cboSubject_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(12, 602);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(505, 22);
            this.label4.TabIndex = 30;
            this.label4.Text = "Desktop FileName : MarkImport.xls";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(521, 602);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 22);
            this.label3.TabIndex = 29;
            this.label3.Text = "Present";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(690, 602);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 22);
            this.label2.TabIndex = 28;
            this.label2.Text = "Absent";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(867, 602);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 22);
            this.label1.TabIndex = 27;
            this.label1.Text = "Total";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMark
            // 
            this.lblMark.Location = new System.Drawing.Point(812, 41);
            this.lblMark.Name = "lblMark";
            this.lblMark.Properties.Appearance.Font = new System.Drawing.Font("Trebuchet MS", 9F);
            this.lblMark.Properties.Appearance.Options.UseFont = true;
            this.lblMark.Size = new System.Drawing.Size(62, 24);
            this.lblMark.StyleController = this.lcFeeDueList;
            this.lblMark.TabIndex = 25;
            // 
            // cboScholasticArea
            // 
            this.cboScholasticArea.Location = new System.Drawing.Point(812, 12);
            this.cboScholasticArea.Name = "cboScholasticArea";
            this.cboScholasticArea.Properties.Appearance.Font = new System.Drawing.Font("Trebuchet MS", 9F);
            this.cboScholasticArea.Properties.Appearance.Options.UseFont = true;
            this.cboScholasticArea.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboScholasticArea.Size = new System.Drawing.Size(158, 24);
            this.cboScholasticArea.StyleController = this.lcFeeDueList;
            this.cboScholasticArea.TabIndex = 24;
            this.cboScholasticArea.SelectedIndexChanged += new System.EventHandler(this.cboScholasticArea_SelectedIndexChanged);
            // 
            // button2
            // 
            this.button2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button2.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button2.FlatAppearance.BorderSize = 0;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.Location = new System.Drawing.Point(1199, 41);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(89, 24);
            this.button2.TabIndex = 13;
            this.button2.Text = "Import";
            this.button2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // lbltotal
            // 
            this.lbltotal.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbltotal.Location = new System.Drawing.Point(948, 602);
            this.lbltotal.Name = "lbltotal";
            this.lbltotal.Size = new System.Drawing.Size(78, 22);
            this.lbltotal.TabIndex = 9;
            this.lbltotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboScholasticEntryType
            // 
            this.cboScholasticEntryType.Location = new System.Drawing.Point(1062, 12);
            this.cboScholasticEntryType.Name = "cboScholasticEntryType";
            this.cboScholasticEntryType.Properties.Appearance.Font = new System.Drawing.Font("Trebuchet MS", 9F);
            this.cboScholasticEntryType.Properties.Appearance.Options.UseFont = true;
            this.cboScholasticEntryType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboScholasticEntryType.Size = new System.Drawing.Size(133, 24);
            this.cboScholasticEntryType.StyleController = this.lcFeeDueList;
            this.cboScholasticEntryType.TabIndex = 23;
            // 
            // lblabsent
            // 
            this.lblabsent.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblabsent.Location = new System.Drawing.Point(778, 602);
            this.lblabsent.Name = "lblabsent";
            this.lblabsent.Size = new System.Drawing.Size(85, 22);
            this.lblabsent.TabIndex = 9;
            this.lblabsent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(318, 41);
            this.lblType.Name = "lblType";
            this.lblType.Properties.Appearance.Font = new System.Drawing.Font("Trebuchet MS", 9F);
            this.lblType.Properties.Appearance.Options.UseFont = true;
            this.lblType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lblType.Size = new System.Drawing.Size(158, 24);
            this.lblType.StyleController = this.lcFeeDueList;
            this.lblType.TabIndex = 22;
            this.lblType.SelectedIndexChanged += new System.EventHandler(this.cboEntryType_SelectedIndexChanged);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Appearance.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.simpleButton1.Appearance.Options.UseFont = true;
            this.simpleButton1.Location = new System.Drawing.Point(1199, 12);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(89, 25);
            this.simpleButton1.StyleController = this.lcFeeDueList;
            this.simpleButton1.TabIndex = 26;
            this.simpleButton1.Text = "List";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // lblpresent
            // 
            this.lblpresent.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblpresent.Location = new System.Drawing.Point(605, 602);
            this.lblpresent.Name = "lblpresent";
            this.lblpresent.Size = new System.Drawing.Size(81, 22);
            this.lblpresent.TabIndex = 7;
            this.lblpresent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboEvaluationMethod
            // 
            this.cboEvaluationMethod.Location = new System.Drawing.Point(568, 41);
            this.cboEvaluationMethod.Name = "cboEvaluationMethod";
            this.cboEvaluationMethod.Properties.Appearance.Font = new System.Drawing.Font("Trebuchet MS", 9F);
            this.cboEvaluationMethod.Properties.Appearance.Options.UseFont = true;
            this.cboEvaluationMethod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboEvaluationMethod.Size = new System.Drawing.Size(152, 24);
            this.cboEvaluationMethod.StyleController = this.lcFeeDueList;
            this.cboEvaluationMethod.TabIndex = 21;
            this.cboEvaluationMethod.SelectedIndexChanged += new System.EventHandler(this.cboEvaluationMethod_SelectedIndexChanged);
            // 
            // cboOptionalSubject
            // 
            this.cboOptionalSubject.Location = new System.Drawing.Point(100, 41);
            this.cboOptionalSubject.Name = "cboOptionalSubject";
            this.cboOptionalSubject.Properties.Appearance.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboOptionalSubject.Properties.Appearance.Options.UseFont = true;
            this.cboOptionalSubject.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboOptionalSubject.Size = new System.Drawing.Size(126, 24);
            this.cboOptionalSubject.StyleController = this.lcFeeDueList;
            this.cboOptionalSubject.TabIndex = 19;
            this.cboOptionalSubject.SelectedIndexChanged += new System.EventHandler(this.cboOptionalSubject_SelectedIndexChanged);
            // 
            // dctEventDate
            // 
            this.dctEventDate.EditValue = null;
            this.dctEventDate.Location = new System.Drawing.Point(100, 12);
            this.dctEventDate.Name = "dctEventDate";
            this.dctEventDate.Properties.Appearance.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dctEventDate.Properties.Appearance.Options.UseFont = true;
            this.dctEventDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dctEventDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dctEventDate.Size = new System.Drawing.Size(126, 24);
            this.dctEventDate.StyleController = this.lcFeeDueList;
            this.dctEventDate.TabIndex = 18;
            this.dctEventDate.EditValueChanged += new System.EventHandler(this.dctEventDate_EditValueChanged);
            // 
            // cboPlanningName
            // 
            this.cboPlanningName.Location = new System.Drawing.Point(318, 12);
            this.cboPlanningName.Name = "cboPlanningName";
            this.cboPlanningName.Properties.Appearance.Font = new System.Drawing.Font("Trebuchet MS", 9F);
            this.cboPlanningName.Properties.Appearance.Options.UseFont = true;
            this.cboPlanningName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboPlanningName.Size = new System.Drawing.Size(158, 24);
            this.cboPlanningName.StyleController = this.lcFeeDueList;
            this.cboPlanningName.TabIndex = 17;
            this.cboPlanningName.SelectedIndexChanged += new System.EventHandler(this.cboSubjectMarkName_SelectedIndexChanged);
            // 
            // checkBox1
            // 
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Location = new System.Drawing.Point(1030, 602);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(108, 20);
            this.checkBox1.TabIndex = 17;
            this.checkBox1.Text = "Select All";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImageIndex = 1;
            this.btnCancel.ImageList = this.img;
            this.btnCancel.Location = new System.Drawing.Point(1217, 602);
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
            this.btnOk.ImageIndex = 2;
            this.btnOk.ImageList = this.img;
            this.btnOk.Location = new System.Drawing.Point(1142, 602);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(71, 22);
            this.btnOk.StyleController = this.lcFeeDueList;
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "Ok";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // gcStudMarkList
            // 
            this.gcStudMarkList.Cursor = System.Windows.Forms.Cursors.Default;
            this.gcStudMarkList.Location = new System.Drawing.Point(12, 69);
            this.gcStudMarkList.MainView = this.gvStudMarkList;
            this.gcStudMarkList.Name = "gcStudMarkList";
            this.gcStudMarkList.Size = new System.Drawing.Size(1276, 529);
            this.gcStudMarkList.TabIndex = 4;
            this.gcStudMarkList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvStudMarkList,
            this.gridView1});
            this.gcStudMarkList.Click += new System.EventHandler(this.gcStudMarkList_Click);
            // 
            // gvStudMarkList
            // 
            this.gvStudMarkList.Appearance.ColumnFilterButton.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStudMarkList.Appearance.ColumnFilterButton.Options.UseFont = true;
            this.gvStudMarkList.Appearance.ColumnFilterButtonActive.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStudMarkList.Appearance.ColumnFilterButtonActive.Options.UseFont = true;
            this.gvStudMarkList.Appearance.CustomizationFormHint.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStudMarkList.Appearance.CustomizationFormHint.Options.UseFont = true;
            this.gvStudMarkList.Appearance.DetailTip.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStudMarkList.Appearance.DetailTip.Options.UseFont = true;
            this.gvStudMarkList.Appearance.Empty.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStudMarkList.Appearance.Empty.Options.UseFont = true;
            this.gvStudMarkList.Appearance.EvenRow.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStudMarkList.Appearance.EvenRow.Options.UseFont = true;
            this.gvStudMarkList.Appearance.FilterCloseButton.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStudMarkList.Appearance.FilterCloseButton.Options.UseFont = true;
            this.gvStudMarkList.Appearance.FilterPanel.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStudMarkList.Appearance.FilterPanel.Options.UseFont = true;
            this.gvStudMarkList.Appearance.FixedLine.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStudMarkList.Appearance.FixedLine.Options.UseFont = true;
            this.gvStudMarkList.Appearance.FocusedCell.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStudMarkList.Appearance.FocusedCell.Options.UseFont = true;
            this.gvStudMarkList.Appearance.FocusedRow.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStudMarkList.Appearance.FocusedRow.Options.UseFont = true;
            this.gvStudMarkList.Appearance.FooterPanel.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStudMarkList.Appearance.FooterPanel.Options.UseFont = true;
            this.gvStudMarkList.Appearance.GroupButton.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStudMarkList.Appearance.GroupButton.Options.UseFont = true;
            this.gvStudMarkList.Appearance.GroupFooter.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStudMarkList.Appearance.GroupFooter.Options.UseFont = true;
            this.gvStudMarkList.Appearance.GroupPanel.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStudMarkList.Appearance.GroupPanel.Options.UseFont = true;
            this.gvStudMarkList.Appearance.GroupRow.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStudMarkList.Appearance.GroupRow.Options.UseFont = true;
            this.gvStudMarkList.Appearance.HeaderPanel.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStudMarkList.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvStudMarkList.Appearance.HideSelectionRow.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStudMarkList.Appearance.HideSelectionRow.Options.UseFont = true;
            this.gvStudMarkList.Appearance.HorzLine.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStudMarkList.Appearance.HorzLine.Options.UseFont = true;
            this.gvStudMarkList.Appearance.OddRow.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStudMarkList.Appearance.OddRow.Options.UseFont = true;
            this.gvStudMarkList.Appearance.Preview.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStudMarkList.Appearance.Preview.Options.UseFont = true;
            this.gvStudMarkList.Appearance.Row.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStudMarkList.Appearance.Row.Options.UseFont = true;
            this.gvStudMarkList.Appearance.RowSeparator.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStudMarkList.Appearance.RowSeparator.Options.UseFont = true;
            this.gvStudMarkList.Appearance.SelectedRow.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStudMarkList.Appearance.SelectedRow.Options.UseFont = true;
            this.gvStudMarkList.Appearance.TopNewRow.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStudMarkList.Appearance.TopNewRow.Options.UseFont = true;
            this.gvStudMarkList.Appearance.VertLine.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStudMarkList.Appearance.VertLine.Options.UseFont = true;
            this.gvStudMarkList.Appearance.ViewCaption.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStudMarkList.Appearance.ViewCaption.Options.UseFont = true;
            this.gvStudMarkList.GridControl = this.gcStudMarkList;
            this.gvStudMarkList.Name = "gvStudMarkList";
            this.gvStudMarkList.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvStudMarkList.OptionsView.ShowFooter = true;
            this.gvStudMarkList.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gvStudMarkList_CustomDrawRowIndicator);
            this.gvStudMarkList.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gvStudMarkList_ShowingEditor);
            this.gvStudMarkList.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvStudMarkList_CellValueChanging);
            this.gvStudMarkList.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.gvStudMarkList_InvalidRowException);
            this.gvStudMarkList.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.gvStudMarkList_ValidateRow);
            this.gvStudMarkList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gvStudMarkList_KeyDown);
            this.gvStudMarkList.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.gvStudMarkList_ValidatingEditor);
            this.gvStudMarkList.RowCountChanged += new System.EventHandler(this.gvStudMarkList_RowCountChanged);
            this.gvStudMarkList.InvalidValueException += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.gvStudMarkList_InvalidValueException);
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gcStudMarkList;
            this.gridView1.Name = "gridView1";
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
            this.layoutControlItem2,
            this.layoutControlItem4,
            this.layoutControlItem3,
            this.layoutControlItem9,
            this.layoutControlItem11,
            this.layoutControlItem5,
            this.layoutControlItem10,
            this.layoutControlItem14,
            this.layoutControlItem15,
            this.layoutControlItem16,
            this.layoutControlItem1,
            this.layoutControlItem17,
            this.layoutControlItem18,
            this.layoutControlItem19,
            this.layoutControlItem22,
            this.layoutControlItem21,
            this.layoutControlItem20,
            this.emptySpaceItem1,
            this.layoutControlItem6,
            this.layoutControlItem12,
            this.layoutControlItem8,
            this.layoutControlItem7});
            this.lcgFeeDueList.Location = new System.Drawing.Point(0, 0);
            this.lcgFeeDueList.Name = "lcgFeeDueList";
            this.lcgFeeDueList.Size = new System.Drawing.Size(1300, 660);
            this.lcgFeeDueList.Text = "lcgFeeDueList";
            this.lcgFeeDueList.TextVisible = false;
            // 
            // lciFeeDueList
            // 
            this.lciFeeDueList.Control = this.gcStudMarkList;
            this.lciFeeDueList.CustomizationFormText = "lciFeeDueList";
            this.lciFeeDueList.Location = new System.Drawing.Point(0, 57);
            this.lciFeeDueList.Name = "lciFeeDueList";
            this.lciFeeDueList.Size = new System.Drawing.Size(1280, 533);
            this.lciFeeDueList.Text = "lciFeeDueList";
            this.lciFeeDueList.TextSize = new System.Drawing.Size(0, 0);
            this.lciFeeDueList.TextToControlDistance = 0;
            this.lciFeeDueList.TextVisible = false;
            // 
            // lciBtnOk
            // 
            this.lciBtnOk.Control = this.btnOk;
            this.lciBtnOk.CustomizationFormText = "lciBtnOk";
            this.lciBtnOk.Location = new System.Drawing.Point(1130, 590);
            this.lciBtnOk.MaxSize = new System.Drawing.Size(75, 26);
            this.lciBtnOk.MinSize = new System.Drawing.Size(75, 26);
            this.lciBtnOk.Name = "lciBtnOk";
            this.lciBtnOk.Size = new System.Drawing.Size(75, 26);
            this.lciBtnOk.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciBtnOk.Text = "lciBtnOk";
            this.lciBtnOk.TextSize = new System.Drawing.Size(0, 0);
            this.lciBtnOk.TextToControlDistance = 0;
            this.lciBtnOk.TextVisible = false;
            // 
            // lciBtnCancel
            // 
            this.lciBtnCancel.Control = this.btnCancel;
            this.lciBtnCancel.CustomizationFormText = "lciBtnCancel";
            this.lciBtnCancel.Location = new System.Drawing.Point(1205, 590);
            this.lciBtnCancel.MaxSize = new System.Drawing.Size(75, 26);
            this.lciBtnCancel.MinSize = new System.Drawing.Size(75, 26);
            this.lciBtnCancel.Name = "lciBtnCancel";
            this.lciBtnCancel.Size = new System.Drawing.Size(75, 26);
            this.lciBtnCancel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciBtnCancel.Text = "lciBtnCancel";
            this.lciBtnCancel.TextSize = new System.Drawing.Size(0, 0);
            this.lciBtnCancel.TextToControlDistance = 0;
            this.lciBtnCancel.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.checkBox1;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(1018, 590);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(112, 26);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.dctEventDate;
            this.layoutControlItem4.CustomizationFormText = "EventDate";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(218, 29);
            this.layoutControlItem4.Text = "Event Date";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(85, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.cboPlanningName;
            this.layoutControlItem3.CustomizationFormText = "PlanningName";
            this.layoutControlItem3.Location = new System.Drawing.Point(218, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(250, 29);
            this.layoutControlItem3.Text = "Planning Name";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(85, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.cboScholasticEntryType;
            this.layoutControlItem9.CustomizationFormText = "Scholastic Type";
            this.layoutControlItem9.Location = new System.Drawing.Point(962, 0);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(225, 29);
            this.layoutControlItem9.Text = "Scholastic Type";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(85, 13);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.lblMark;
            this.layoutControlItem11.CustomizationFormText = "ExamMarks";
            this.layoutControlItem11.Location = new System.Drawing.Point(712, 29);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(154, 28);
            this.layoutControlItem11.Text = "Exam Marks";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(85, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.cboOptionalSubject;
            this.layoutControlItem5.CustomizationFormText = "OptionalSubject";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 29);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(218, 28);
            this.layoutControlItem5.Text = "Optional Subject";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(85, 13);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.cboScholasticArea;
            this.layoutControlItem10.CustomizationFormText = "ScholasticArea";
            this.layoutControlItem10.Location = new System.Drawing.Point(712, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(250, 29);
            this.layoutControlItem10.Text = "Scholastic Area";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(85, 13);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.lblpresent;
            this.layoutControlItem14.CustomizationFormText = "layoutControlItem14";
            this.layoutControlItem14.Location = new System.Drawing.Point(593, 590);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(85, 26);
            this.layoutControlItem14.Text = "layoutControlItem14";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextToControlDistance = 0;
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.lblabsent;
            this.layoutControlItem15.CustomizationFormText = "layoutControlItem15";
            this.layoutControlItem15.Location = new System.Drawing.Point(766, 590);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(89, 26);
            this.layoutControlItem15.Text = "layoutControlItem15";
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextToControlDistance = 0;
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.lbltotal;
            this.layoutControlItem16.CustomizationFormText = "layoutControlItem16";
            this.layoutControlItem16.Location = new System.Drawing.Point(936, 590);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(82, 26);
            this.layoutControlItem16.Text = "layoutControlItem16";
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextToControlDistance = 0;
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.label1;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(855, 590);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(81, 26);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.label2;
            this.layoutControlItem17.CustomizationFormText = "layoutControlItem17";
            this.layoutControlItem17.Location = new System.Drawing.Point(678, 590);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(88, 26);
            this.layoutControlItem17.Text = "layoutControlItem17";
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextToControlDistance = 0;
            this.layoutControlItem17.TextVisible = false;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.label3;
            this.layoutControlItem18.CustomizationFormText = "layoutControlItem18";
            this.layoutControlItem18.Location = new System.Drawing.Point(509, 590);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(84, 26);
            this.layoutControlItem18.Text = "layoutControlItem18";
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextToControlDistance = 0;
            this.layoutControlItem18.TextVisible = false;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.label4;
            this.layoutControlItem19.CustomizationFormText = "layoutControlItem19";
            this.layoutControlItem19.Location = new System.Drawing.Point(0, 590);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(509, 26);
            this.layoutControlItem19.Text = "layoutControlItem19";
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextToControlDistance = 0;
            this.layoutControlItem19.TextVisible = false;
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.cboSubject;
            this.layoutControlItem22.CustomizationFormText = "Subjects";
            this.layoutControlItem22.Location = new System.Drawing.Point(468, 0);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(244, 29);
            this.layoutControlItem22.Text = "Subjects";
            this.layoutControlItem22.TextSize = new System.Drawing.Size(85, 13);
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.cboPlanningNamePrev;
            this.layoutControlItem21.CustomizationFormText = "Eval. PlanningName";
            this.layoutControlItem21.Location = new System.Drawing.Point(962, 29);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(225, 28);
            this.layoutControlItem21.Text = "Prev. Exam Name";
            this.layoutControlItem21.TextSize = new System.Drawing.Size(85, 13);
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.checkEdit1;
            this.layoutControlItem20.CustomizationFormText = "layoutControlItem20";
            this.layoutControlItem20.Location = new System.Drawing.Point(866, 29);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(96, 28);
            this.layoutControlItem20.Text = "layoutControlItem20";
            this.layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem20.TextToControlDistance = 0;
            this.layoutControlItem20.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 616);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(1280, 24);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.simpleButton1;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(1187, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(93, 29);
            this.layoutControlItem6.Text = "layoutControlItem6";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextToControlDistance = 0;
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.button2;
            this.layoutControlItem12.CustomizationFormText = "layoutControlItem12";
            this.layoutControlItem12.Location = new System.Drawing.Point(1187, 29);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(93, 28);
            this.layoutControlItem12.Text = "layoutControlItem12";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextToControlDistance = 0;
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.lblType;
            this.layoutControlItem8.CustomizationFormText = "EntryType";
            this.layoutControlItem8.Location = new System.Drawing.Point(218, 29);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(250, 28);
            this.layoutControlItem8.Text = "Entry Type";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(85, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.cboEvaluationMethod;
            this.layoutControlItem7.CustomizationFormText = "EvaluationMethod";
            this.layoutControlItem7.Location = new System.Drawing.Point(468, 29);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(244, 28);
            this.layoutControlItem7.Text = "Eval. Method";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(85, 13);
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
            // button1
            // 
            this.button1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button1.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(808, 62);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(480, 20);
            this.button1.TabIndex = 13;
            this.button1.Text = "Import";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.CustomizationFormText = "layoutControlItem13";
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 614);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(509, 26);
            this.layoutControlItem13.Text = "layoutControlItem13";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(50, 20);
            this.layoutControlItem13.TextToControlDistance = 5;
            // 
            // CBSEMarkEdit_frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1300, 660);
            this.Controls.Add(this.lcFeeDueList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CBSEMarkEdit_frm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CBSE Mark Entry";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ShowFeeDueList_frm_FormClosing);
            this.Load += new System.EventHandler(this.ShowCBSEMark_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lcFeeDueList)).EndInit();
            this.lcFeeDueList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cboPlanningNamePrev.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSubject.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboScholasticArea.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboScholasticEntryType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboEvaluationMethod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboOptionalSubject.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dctEventDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dctEventDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPlanningName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcStudMarkList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStudMarkList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgFeeDueList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFeeDueList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraLayout.LayoutControl lcFeeDueList;
        private DevExpress.XtraLayout.LayoutControlGroup lcgFeeDueList;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnOk;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnCancel;
        private System.Windows.Forms.ImageList img;
        public DevExpress.XtraGrid.GridControl gcStudMarkList;
        public DevExpress.XtraGrid.Views.Grid.GridView gvStudMarkList;
        private DevExpress.XtraLayout.LayoutControlItem lciFeeDueList;
        private DevExpress.XtraGrid.Columns.GridColumn StudentName;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private System.Windows.Forms.CheckBox checkBox1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.DateEdit dctEventDate;
        private DevExpress.XtraEditors.ComboBoxEdit cboPlanningName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.ComboBoxEdit cboOptionalSubject;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.ComboBoxEdit cboEvaluationMethod;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.ComboBoxEdit lblType;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.ComboBoxEdit cboScholasticEntryType;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.ComboBoxEdit cboScholasticArea;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.TextEdit lblMark;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private System.Windows.Forms.Label lbltotal;
        private System.Windows.Forms.Label lblabsent;
        private System.Windows.Forms.Label lblpresent;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraEditors.ComboBoxEdit cboSubject;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraEditors.ComboBoxEdit cboPlanningNamePrev;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    }
}
