namespace ZalroTor.Module.Win.ShowFeeDueList
{
    partial class ChallanGenerate_frm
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChallanGenerate_frm));
            this.lcFeeDueList = new DevExpress.XtraLayout.LayoutControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.lblStudentName = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.lblclasssec = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtReceipt = new DevExpress.XtraEditors.TextEdit();
            this.RecDt = new DevExpress.XtraEditors.DateEdit();
            this.cboAdmissionNo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.img = new System.Windows.Forms.ImageList(this.components);
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.gcFeeDueList = new DevExpress.XtraGrid.GridControl();
            this.gvFeeDueList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.label1 = new System.Windows.Forms.Label();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.lcgFeeDueList = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciFeeDueList = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBtnOk = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBtnCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.esiFeeDueList = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelItem1 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem3 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelItem2 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gridStudList = new DevExpress.XtraGrid.GridControl();
            this.gridStud = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtSch = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.lcFeeDueList)).BeginInit();
            this.lcFeeDueList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceipt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RecDt.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RecDt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAdmissionNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcFeeDueList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFeeDueList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgFeeDueList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFeeDueList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.esiFeeDueList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridStudList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridStud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lcFeeDueList
            // 
            this.lcFeeDueList.Controls.Add(this.pictureBox1);
            this.lcFeeDueList.Controls.Add(this.panelControl2);
            this.lcFeeDueList.Controls.Add(this.panelControl1);
            this.lcFeeDueList.Controls.Add(this.txtReceipt);
            this.lcFeeDueList.Controls.Add(this.RecDt);
            this.lcFeeDueList.Controls.Add(this.cboAdmissionNo);
            this.lcFeeDueList.Controls.Add(this.label2);
            this.lcFeeDueList.Controls.Add(this.checkBox1);
            this.lcFeeDueList.Controls.Add(this.btnCancel);
            this.lcFeeDueList.Controls.Add(this.btnOk);
            this.lcFeeDueList.Controls.Add(this.gcFeeDueList);
            this.lcFeeDueList.Controls.Add(this.label1);
            this.lcFeeDueList.Controls.Add(this.simpleButton1);
            this.lcFeeDueList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcFeeDueList.Location = new System.Drawing.Point(0, 0);
            this.lcFeeDueList.Name = "lcFeeDueList";
            this.lcFeeDueList.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(134, 378, 250, 350);
            this.lcFeeDueList.OptionsView.AllowHotTrack = true;
            this.lcFeeDueList.OptionsView.DrawItemBorders = true;
            this.lcFeeDueList.Root = this.lcgFeeDueList;
            this.lcFeeDueList.Size = new System.Drawing.Size(1041, 599);
            this.lcFeeDueList.TabIndex = 0;
            this.lcFeeDueList.Text = "Fee Due List";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(928, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(101, 50);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 29;
            this.pictureBox1.TabStop = false;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.lblStudentName);
            this.panelControl2.Location = new System.Drawing.Point(517, 12);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(407, 24);
            this.panelControl2.TabIndex = 27;
            // 
            // lblStudentName
            // 
            this.lblStudentName.Appearance.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblStudentName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblStudentName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStudentName.Location = new System.Drawing.Point(2, 2);
            this.lblStudentName.Name = "lblStudentName";
            this.lblStudentName.Size = new System.Drawing.Size(403, 20);
            this.lblStudentName.TabIndex = 0;
            this.lblStudentName.Text = "-";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.lblclasssec);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Location = new System.Drawing.Point(277, 40);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(647, 22);
            this.panelControl1.TabIndex = 26;
            // 
            // lblclasssec
            // 
            this.lblclasssec.Appearance.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblclasssec.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblclasssec.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblclasssec.Location = new System.Drawing.Point(105, 2);
            this.lblclasssec.Name = "lblclasssec";
            this.lblclasssec.Size = new System.Drawing.Size(540, 18);
            this.lblclasssec.TabIndex = 0;
            this.lblclasssec.Text = "-";
            // 
            // labelControl2
            // 
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl2.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelControl2.Location = new System.Drawing.Point(2, 2);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(103, 18);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = " Class and Section";
            // 
            // txtReceipt
            // 
            this.txtReceipt.EditValue = "New Receipt";
            this.txtReceipt.Enabled = false;
            this.txtReceipt.Location = new System.Drawing.Point(123, 12);
            this.txtReceipt.Name = "txtReceipt";
            this.txtReceipt.Properties.Appearance.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Bold);
            this.txtReceipt.Properties.Appearance.Options.UseFont = true;
            this.txtReceipt.Properties.Appearance.Options.UseTextOptions = true;
            this.txtReceipt.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtReceipt.Size = new System.Drawing.Size(150, 24);
            this.txtReceipt.StyleController = this.lcFeeDueList;
            this.txtReceipt.TabIndex = 24;
            // 
            // RecDt
            // 
            this.RecDt.EditValue = null;
            this.RecDt.Location = new System.Drawing.Point(277, 12);
            this.RecDt.Name = "RecDt";
            this.RecDt.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.RecDt.Properties.Appearance.Options.UseFont = true;
            this.RecDt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.RecDt.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.RecDt.Size = new System.Drawing.Size(125, 22);
            this.RecDt.StyleController = this.lcFeeDueList;
            this.RecDt.TabIndex = 25;
            this.RecDt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RecDt_KeyDown);
            // 
            // cboAdmissionNo
            // 
            this.cboAdmissionNo.Location = new System.Drawing.Point(123, 40);
            this.cboAdmissionNo.Name = "cboAdmissionNo";
            this.cboAdmissionNo.Properties.Appearance.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold);
            this.cboAdmissionNo.Properties.Appearance.Options.UseFont = true;
            this.cboAdmissionNo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.cboAdmissionNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboAdmissionNo.Properties.Sorted = true;
            this.cboAdmissionNo.Properties.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboAdmissionNo_Properties_KeyDown);
            this.cboAdmissionNo.Size = new System.Drawing.Size(150, 22);
            this.cboAdmissionNo.StyleController = this.lcFeeDueList;
            this.cboAdmissionNo.TabIndex = 22;
            this.cboAdmissionNo.ToolTip = "\r\nDropDown Admission No Press Key F12  \r\n\r\nComfirm Admission No Press Keys Ctrl +" +
    " Enter\r\n";
            this.cboAdmissionNo.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
            this.cboAdmissionNo.ToolTipTitle = "EvveNia";
            this.cboAdmissionNo.SelectedIndexChanged += new System.EventHandler(this.cboAdmissionNo_SelectedIndexChanged);
            this.cboAdmissionNo.EditValueChanged += new System.EventHandler(this.cboAdmissionNo_EditValueChanged);
            this.cboAdmissionNo.TextChanged += new System.EventHandler(this.cboAdmissionNo_TextChanged);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular);
            this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label2.Location = new System.Drawing.Point(544, 565);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(105, 22);
            this.label2.TabIndex = 9;
            this.label2.Text = "0";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBox1
            // 
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Location = new System.Drawing.Point(12, 565);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(79, 20);
            this.checkBox1.TabIndex = 7;
            this.checkBox1.Text = "Select &All";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImageIndex = 1;
            this.btnCancel.ImageList = this.img;
            this.btnCancel.Location = new System.Drawing.Point(958, 565);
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
            this.btnOk.Location = new System.Drawing.Point(883, 565);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(71, 22);
            this.btnOk.StyleController = this.lcFeeDueList;
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "Ok";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // gcFeeDueList
            // 
            this.gcFeeDueList.Cursor = System.Windows.Forms.Cursors.Default;
            this.gcFeeDueList.Location = new System.Drawing.Point(12, 66);
            this.gcFeeDueList.MainView = this.gvFeeDueList;
            this.gcFeeDueList.Name = "gcFeeDueList";
            this.gcFeeDueList.Size = new System.Drawing.Size(1017, 495);
            this.gcFeeDueList.TabIndex = 4;
            this.gcFeeDueList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvFeeDueList});
            // 
            // gvFeeDueList
            // 
            this.gvFeeDueList.GridControl = this.gcFeeDueList;
            this.gvFeeDueList.Name = "gvFeeDueList";
            this.gvFeeDueList.OptionsCustomization.AllowRowSizing = true;
            this.gvFeeDueList.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.True;
            this.gvFeeDueList.OptionsView.ShowFooter = true;
            this.gvFeeDueList.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gvFeeDueList_SelectionChanged);
            this.gvFeeDueList.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gvFeeDueList_ShowingEditor);
            this.gvFeeDueList.ShownEditor += new System.EventHandler(this.gvFeeDueList_ShownEditor);
            this.gvFeeDueList.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.gvFeeDueList_FocusedColumnChanged);
            this.gvFeeDueList.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvFeeDueList_CellValueChanged);
            this.gvFeeDueList.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvFeeDueList_CellValueChanging);
            this.gvFeeDueList.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.gvFeeDueList_ValidateRow);
            this.gvFeeDueList.ColumnFilterChanged += new System.EventHandler(this.gvFeeDueList_ColumnFilterChanged);
            this.gvFeeDueList.ShowFilterPopupListBox += new DevExpress.XtraGrid.Views.Grid.FilterPopupListBoxEventHandler(this.gvFeeDueList_ShowFilterPopupListBox);
            this.gvFeeDueList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gvFeeDueList_KeyDown);
            this.gvFeeDueList.InvalidValueException += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.gvFeeDueList_InvalidValueException);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label1.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label1.Location = new System.Drawing.Point(798, 565);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 22);
            this.label1.TabIndex = 8;
            this.label1.Text = "0";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Enabled = false;
            this.simpleButton1.Location = new System.Drawing.Point(232, 565);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(68, 20);
            this.simpleButton1.StyleController = this.lcFeeDueList;
            this.simpleButton1.TabIndex = 16;
            this.simpleButton1.Visible = false;
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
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
            this.layoutControlItem1,
            this.simpleLabelItem1,
            this.simpleLabelItem3,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.simpleLabelItem2,
            this.layoutControlItem16,
            this.layoutControlItem15,
            this.layoutControlItem17,
            this.layoutControlItem18,
            this.layoutControlItem19,
            this.layoutControlItem10,
            this.layoutControlItem20});
            this.lcgFeeDueList.Location = new System.Drawing.Point(0, 0);
            this.lcgFeeDueList.Name = "Root";
            this.lcgFeeDueList.Size = new System.Drawing.Size(1041, 599);
            this.lcgFeeDueList.Text = "Root";
            this.lcgFeeDueList.TextVisible = false;
            // 
            // lciFeeDueList
            // 
            this.lciFeeDueList.Control = this.gcFeeDueList;
            this.lciFeeDueList.CustomizationFormText = "lciFeeDueList";
            this.lciFeeDueList.Location = new System.Drawing.Point(0, 54);
            this.lciFeeDueList.Name = "lciFeeDueList";
            this.lciFeeDueList.Size = new System.Drawing.Size(1021, 499);
            this.lciFeeDueList.Text = "lciFeeDueList";
            this.lciFeeDueList.TextSize = new System.Drawing.Size(0, 0);
            this.lciFeeDueList.TextToControlDistance = 0;
            this.lciFeeDueList.TextVisible = false;
            // 
            // lciBtnOk
            // 
            this.lciBtnOk.Control = this.btnOk;
            this.lciBtnOk.CustomizationFormText = "lciBtnOk";
            this.lciBtnOk.Location = new System.Drawing.Point(871, 553);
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
            this.lciBtnCancel.Location = new System.Drawing.Point(946, 553);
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
            // esiFeeDueList
            // 
            this.esiFeeDueList.AllowHotTrack = false;
            this.esiFeeDueList.CustomizationFormText = "esiFeeDueList";
            this.esiFeeDueList.Location = new System.Drawing.Point(292, 553);
            this.esiFeeDueList.Name = "esiFeeDueList";
            this.esiFeeDueList.Size = new System.Drawing.Size(103, 26);
            this.esiFeeDueList.Text = "esiFeeDueList";
            this.esiFeeDueList.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.checkBox1;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 553);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(83, 26);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // simpleLabelItem1
            // 
            this.simpleLabelItem1.AllowHotTrack = false;
            this.simpleLabelItem1.CustomizationFormText = "  Using Key ( Alt + A )";
            this.simpleLabelItem1.Location = new System.Drawing.Point(83, 553);
            this.simpleLabelItem1.Name = "simpleLabelItem1";
            this.simpleLabelItem1.Size = new System.Drawing.Size(137, 26);
            this.simpleLabelItem1.Text = "   Using Key ( Alt + A )";
            this.simpleLabelItem1.TextSize = new System.Drawing.Size(108, 13);
            // 
            // simpleLabelItem3
            // 
            this.simpleLabelItem3.AllowHotTrack = false;
            this.simpleLabelItem3.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.simpleLabelItem3.CustomizationFormText = "Total Amount";
            this.simpleLabelItem3.ImageAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.simpleLabelItem3.Location = new System.Drawing.Point(641, 553);
            this.simpleLabelItem3.Name = "simpleLabelItem3";
            this.simpleLabelItem3.Size = new System.Drawing.Size(145, 26);
            this.simpleLabelItem3.Text = "Selected Total Amount";
            this.simpleLabelItem3.TextSize = new System.Drawing.Size(108, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.label1;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(786, 553);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(85, 26);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.label2;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(532, 553);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(109, 26);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // simpleLabelItem2
            // 
            this.simpleLabelItem2.AllowHotTrack = false;
            this.simpleLabelItem2.CustomizationFormText = "Balance Fee Amount";
            this.simpleLabelItem2.Location = new System.Drawing.Point(395, 553);
            this.simpleLabelItem2.Name = "simpleLabelItem2";
            this.simpleLabelItem2.Size = new System.Drawing.Size(137, 26);
            this.simpleLabelItem2.Text = "Balance Fee Amount";
            this.simpleLabelItem2.TextSize = new System.Drawing.Size(108, 13);
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.txtReceipt;
            this.layoutControlItem16.CustomizationFormText = "  Group Receipt No";
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(265, 28);
            this.layoutControlItem16.Text = "  Group Receipt No";
            this.layoutControlItem16.TextSize = new System.Drawing.Size(108, 13);
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.cboAdmissionNo;
            this.layoutControlItem15.CustomizationFormText = "Admission No";
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 28);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(265, 26);
            this.layoutControlItem15.Text = "  Admission No ( F1 )";
            this.layoutControlItem15.TextSize = new System.Drawing.Size(108, 13);
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.RecDt;
            this.layoutControlItem17.CustomizationFormText = "layoutControlItem17";
            this.layoutControlItem17.Location = new System.Drawing.Point(265, 0);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(129, 28);
            this.layoutControlItem17.Text = "layoutControlItem17";
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextToControlDistance = 0;
            this.layoutControlItem17.TextVisible = false;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.panelControl1;
            this.layoutControlItem18.CustomizationFormText = "layoutControlItem18";
            this.layoutControlItem18.Location = new System.Drawing.Point(265, 28);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(651, 26);
            this.layoutControlItem18.Text = "layoutControlItem18";
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextToControlDistance = 0;
            this.layoutControlItem18.TextVisible = false;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.panelControl2;
            this.layoutControlItem19.CustomizationFormText = "  Student Name";
            this.layoutControlItem19.Location = new System.Drawing.Point(394, 0);
            this.layoutControlItem19.MinSize = new System.Drawing.Size(241, 24);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(522, 28);
            this.layoutControlItem19.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem19.Text = "  Student Name";
            this.layoutControlItem19.TextSize = new System.Drawing.Size(108, 13);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.simpleButton1;
            this.layoutControlItem10.CustomizationFormText = "layoutControlItem10";
            this.layoutControlItem10.Location = new System.Drawing.Point(220, 553);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(72, 26);
            this.layoutControlItem10.Text = "layoutControlItem10";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextToControlDistance = 0;
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.pictureBox1;
            this.layoutControlItem20.CustomizationFormText = "layoutControlItem20";
            this.layoutControlItem20.Location = new System.Drawing.Point(916, 0);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(105, 54);
            this.layoutControlItem20.Text = "layoutControlItem20";
            this.layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem20.TextToControlDistance = 0;
            this.layoutControlItem20.TextVisible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gridStudList);
            this.panel1.Controls.Add(this.splitContainer1);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.panel7);
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Location = new System.Drawing.Point(12, 68);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(689, 521);
            this.panel1.TabIndex = 2;
            this.panel1.Visible = false;
            // 
            // gridStudList
            // 
            this.gridStudList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.gridStudList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridStudList.Location = new System.Drawing.Point(8, 112);
            this.gridStudList.MainView = this.gridStud;
            this.gridStudList.Name = "gridStudList";
            this.gridStudList.Size = new System.Drawing.Size(671, 399);
            this.gridStudList.TabIndex = 4;
            this.gridStudList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridStud});
            // 
            // gridStud
            // 
            this.gridStud.GridControl = this.gridStudList;
            this.gridStud.Name = "gridStud";
            this.gridStud.OptionsCustomization.AllowRowSizing = true;
            this.gridStud.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.True;
            this.gridStud.OptionsView.ShowGroupPanel = false;
            this.gridStud.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridStud_SelectionChanged);
            this.gridStud.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridStud_ShowingEditor);
            this.gridStud.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridStud_FocusedRowChanged);
            this.gridStud.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridView1_KeyDown);
            this.gridStud.Click += new System.EventHandler(this.gridStud_Click);
            this.gridStud.DoubleClick += new System.EventHandler(this.gridStud_DoubleClick);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(8, 10);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.Window;
            this.splitContainer1.Panel1.Controls.Add(this.label6);
            this.splitContainer1.Panel1.Controls.Add(this.label4);
            this.splitContainer1.Panel1.Controls.Add(this.label7);
            this.splitContainer1.Panel1.Controls.Add(this.label5);
            this.splitContainer1.Panel1.Controls.Add(this.txtSch);
            this.splitContainer1.Panel1.Controls.Add(this.label3);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.pictureBox2);
            this.splitContainer1.Size = new System.Drawing.Size(671, 102);
            this.splitContainer1.SplitterDistance = 544;
            this.splitContainer1.TabIndex = 10;
            this.splitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer1_SplitterMoved);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular);
            this.label6.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label6.Location = new System.Drawing.Point(16, 79);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(249, 16);
            this.label6.TabIndex = 3;
            this.label6.Text = "* Confirm Key  (Ctrl + Enter )      * Cancel (  Esc  )";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular);
            this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label4.Location = new System.Drawing.Point(161, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(233, 24);
            this.label4.TabIndex = 2;
            this.label4.Text = "Available Student Records";
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Trebuchet MS", 11.25F);
            this.label7.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label7.Location = new System.Drawing.Point(289, 70);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(249, 23);
            this.label7.TabIndex = 7;
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Bold);
            this.label5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label5.Location = new System.Drawing.Point(289, 39);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(249, 23);
            this.label5.TabIndex = 7;
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtSch
            // 
            this.txtSch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSch.Location = new System.Drawing.Point(15, 55);
            this.txtSch.Name = "txtSch";
            this.txtSch.Size = new System.Drawing.Size(266, 21);
            this.txtSch.TabIndex = 0;
            this.txtSch.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            this.txtSch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSch_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Bold);
            this.label3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label3.Location = new System.Drawing.Point(16, 35);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(263, 18);
            this.label3.TabIndex = 1;
            this.label3.Text = "Admission No /  Student Name  /  Aadhar No ";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox2.Image = global::ZalroTor.Module.Win.Properties.Resources.NoImage;
            this.pictureBox2.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox2.InitialImage")));
            this.pictureBox2.Location = new System.Drawing.Point(0, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(123, 102);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 4;
            this.pictureBox2.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(8, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(671, 10);
            this.panel3.TabIndex = 6;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.panel2.Controls.Add(this.button1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(8, 511);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(671, 10);
            this.panel2.TabIndex = 5;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(533, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(129, 10);
            this.button1.TabIndex = 2;
            this.button1.Text = "Cancel  ( Esc )";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.panel7.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel7.Location = new System.Drawing.Point(679, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(10, 521);
            this.panel7.TabIndex = 9;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(8, 521);
            this.panel5.TabIndex = 8;
            // 
            // ChallanGenerate_frm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(1041, 599);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lcFeeDueList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChallanGenerate_frm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Fee Due List";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ShowFeeDueList_frm_FormClosing);
            this.Load += new System.EventHandler(this.ShowFeeDueList_frm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lcFeeDueList)).EndInit();
            this.lcFeeDueList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtReceipt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RecDt.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RecDt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAdmissionNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcFeeDueList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFeeDueList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgFeeDueList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFeeDueList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.esiFeeDueList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridStudList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridStud)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.Xpo.Session mySession;
        public ZalroTor.Module.BusinessObjects.StudentInfo.StudentSection myStudentName;
        public ZalroTor.Module.BusinessObjects.Master.AcademicYearMaster objCurrentAcademicYear;
        public ZalroTor.Module.BusinessObjects.Master.School objSchoolId;

        private DevExpress.XtraLayout.LayoutControl lcFeeDueList;
        private DevExpress.XtraLayout.LayoutControlGroup lcgFeeDueList;
        private DevExpress.XtraLayout.LayoutControlItem lciFeeDueList;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnOk;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnCancel;
        private DevExpress.XtraLayout.EmptySpaceItem esiFeeDueList;
        private System.Windows.Forms.ImageList img;
        public DevExpress.XtraGrid.GridControl gcFeeDueList;
        public DevExpress.XtraGrid.Views.Grid.GridView gvFeeDueList;

        private int lastfocusrow = -1;
        private bool valid = true;

        private System.Windows.Forms.CheckBox checkBox1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem1;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        public DevExpress.XtraEditors.ComboBoxEdit cboAdmissionNo;
        public DevExpress.XtraEditors.SimpleButton simpleButton1;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        public DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        public DevExpress.XtraEditors.DateEdit RecDt;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lblclasssec;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.LabelControl lblStudentName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        public DevExpress.XtraEditors.TextEdit txtReceipt;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private System.Windows.Forms.Panel panel1;
        public DevExpress.XtraGrid.GridControl gridStudList;
        public DevExpress.XtraGrid.Views.Grid.GridView gridStud;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtSch;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel5;
        private bool Confirm = true;
    }
}
