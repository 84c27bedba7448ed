namespace ZalroTor.Module.TT
{
    partial class frmClassWiseEditing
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmClassWiseEditing));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gcClassWiseEditing = new DevExpress.XtraEditors.GroupControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.btnExit = new DevExpress.XtraEditors.SimpleButton();
            this.btnUnlock = new DevExpress.XtraEditors.SimpleButton();
            this.dgvTeacher = new System.Windows.Forms.DataGridView();
            this.btnLock = new DevExpress.XtraEditors.SimpleButton();
            this.cmbTeach = new System.Windows.Forms.ComboBox();
            this.chkLabOtherRooms = new DevExpress.XtraEditors.CheckEdit();
            this.chkClassName = new DevExpress.XtraEditors.CheckEdit();
            this.chkTeacherName = new DevExpress.XtraEditors.CheckEdit();
            this.dgvClass = new System.Windows.Forms.DataGridView();
            this.gcPeriodDetails = new DevExpress.XtraEditors.GroupControl();
            this.lblDisplayBifurcationPeriod = new DevExpress.XtraEditors.LabelControl();
            this.lblDisplayCombinedPeriod = new DevExpress.XtraEditors.LabelControl();
            this.lblDisplaySubjectTeacher = new DevExpress.XtraEditors.LabelControl();
            this.lblBifurcationPeriod = new DevExpress.XtraEditors.LabelControl();
            this.lblCombinedPeriod = new DevExpress.XtraEditors.LabelControl();
            this.lblSubjectTeacher = new DevExpress.XtraEditors.LabelControl();
            this.dgvAllot = new System.Windows.Forms.DataGridView();
            this.lblClassInChargerName = new DevExpress.XtraEditors.LabelControl();
            this.lblClassInCharge = new DevExpress.XtraEditors.LabelControl();
            this.cmbClass = new System.Windows.Forms.ComboBox();
            this.lblClassName = new DevExpress.XtraEditors.LabelControl();
            this.lblPeriod = new System.Windows.Forms.Label();
            this.imgLock = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.gcClassWiseEditing)).BeginInit();
            this.gcClassWiseEditing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTeacher)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLabOtherRooms.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkClassName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTeacherName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvClass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcPeriodDetails)).BeginInit();
            this.gcPeriodDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAllot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgLock)).BeginInit();
            this.SuspendLayout();
            // 
            // gcClassWiseEditing
            // 
            this.gcClassWiseEditing.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcClassWiseEditing.Appearance.Options.UseFont = true;
            this.gcClassWiseEditing.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcClassWiseEditing.AppearanceCaption.Options.UseFont = true;
            this.gcClassWiseEditing.Controls.Add(this.groupControl2);
            this.gcClassWiseEditing.Controls.Add(this.imgLock);
            this.gcClassWiseEditing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcClassWiseEditing.Location = new System.Drawing.Point(0, 0);
            this.gcClassWiseEditing.Name = "gcClassWiseEditing";
            this.gcClassWiseEditing.Size = new System.Drawing.Size(1059, 662);
            this.gcClassWiseEditing.TabIndex = 0;
            this.gcClassWiseEditing.Text = "Class Wise Editing";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.btnExit);
            this.groupControl2.Controls.Add(this.lblPeriod);
            this.groupControl2.Controls.Add(this.btnUnlock);
            this.groupControl2.Controls.Add(this.dgvTeacher);
            this.groupControl2.Controls.Add(this.btnLock);
            this.groupControl2.Controls.Add(this.cmbTeach);
            this.groupControl2.Controls.Add(this.chkLabOtherRooms);
            this.groupControl2.Controls.Add(this.chkClassName);
            this.groupControl2.Controls.Add(this.chkTeacherName);
            this.groupControl2.Controls.Add(this.dgvClass);
            this.groupControl2.Controls.Add(this.gcPeriodDetails);
            this.groupControl2.Controls.Add(this.dgvAllot);
            this.groupControl2.Controls.Add(this.lblClassInChargerName);
            this.groupControl2.Controls.Add(this.lblClassInCharge);
            this.groupControl2.Controls.Add(this.cmbClass);
            this.groupControl2.Controls.Add(this.lblClassName);
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl2.Location = new System.Drawing.Point(2, 23);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.ShowCaption = false;
            this.groupControl2.Size = new System.Drawing.Size(1055, 637);
            this.groupControl2.TabIndex = 8;
            // 
            // btnExit
            // 
            this.btnExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnExit.Location = new System.Drawing.Point(1003, 275);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(48, 48);
            this.btnExit.TabIndex = 100;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnUnlock
            // 
            this.btnUnlock.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUnlock.Image = global::ZalroTor.Module.TT.Properties.Resources.SlicerUnlock;
            this.btnUnlock.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnUnlock.Location = new System.Drawing.Point(951, 275);
            this.btnUnlock.Name = "btnUnlock";
            this.btnUnlock.Size = new System.Drawing.Size(48, 48);
            this.btnUnlock.TabIndex = 10;
            this.btnUnlock.Click += new System.EventHandler(this.btnUnlock_Click);
            // 
            // dgvTeacher
            // 
            this.dgvTeacher.AllowUserToAddRows = false;
            this.dgvTeacher.AllowUserToDeleteRows = false;
            this.dgvTeacher.AllowUserToResizeRows = false;
            this.dgvTeacher.BackgroundColor = System.Drawing.SystemColors.Info;
            this.dgvTeacher.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(215)))), ((int)(((byte)(181)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.DarkKhaki;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTeacher.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvTeacher.Location = new System.Drawing.Point(262, 328);
            this.dgvTeacher.MultiSelect = false;
            this.dgvTeacher.Name = "dgvTeacher";
            this.dgvTeacher.ReadOnly = true;
            this.dgvTeacher.RowHeadersVisible = false;
            this.dgvTeacher.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvTeacher.ShowCellToolTips = false;
            this.dgvTeacher.Size = new System.Drawing.Size(790, 302);
            this.dgvTeacher.TabIndex = 99;
            // 
            // btnLock
            // 
            this.btnLock.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLock.Appearance.Options.UseFont = true;
            this.btnLock.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLock.Image = global::ZalroTor.Module.TT.Properties.Resources.SlicerLock;
            this.btnLock.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnLock.Location = new System.Drawing.Point(899, 275);
            this.btnLock.Name = "btnLock";
            this.btnLock.Size = new System.Drawing.Size(48, 48);
            this.btnLock.TabIndex = 9;
            this.btnLock.Click += new System.EventHandler(this.btnLock_Click);
            // 
            // cmbTeach
            // 
            this.cmbTeach.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTeach.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTeach.FormattingEnabled = true;
            this.cmbTeach.Location = new System.Drawing.Point(640, 289);
            this.cmbTeach.Name = "cmbTeach";
            this.cmbTeach.Size = new System.Drawing.Size(185, 23);
            this.cmbTeach.TabIndex = 98;
            this.cmbTeach.SelectedIndexChanged += new System.EventHandler(this.cmbTeach_SelectedIndexChanged);
            // 
            // chkLabOtherRooms
            // 
            this.chkLabOtherRooms.Location = new System.Drawing.Point(504, 291);
            this.chkLabOtherRooms.Name = "chkLabOtherRooms";
            this.chkLabOtherRooms.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkLabOtherRooms.Properties.Appearance.Options.UseFont = true;
            this.chkLabOtherRooms.Properties.Caption = "Lab / Other Rooms";
            this.chkLabOtherRooms.Properties.LookAndFeel.TouchUIMode = DevExpress.LookAndFeel.TouchUIMode.False;
            this.chkLabOtherRooms.Size = new System.Drawing.Size(115, 19);
            this.chkLabOtherRooms.TabIndex = 9;
            this.chkLabOtherRooms.Click += new System.EventHandler(this.chkLabOtherRooms_Click);
            // 
            // chkClassName
            // 
            this.chkClassName.Location = new System.Drawing.Point(383, 291);
            this.chkClassName.Name = "chkClassName";
            this.chkClassName.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkClassName.Properties.Appearance.Options.UseFont = true;
            this.chkClassName.Properties.Caption = "Class Name";
            this.chkClassName.Properties.LookAndFeel.TouchUIMode = DevExpress.LookAndFeel.TouchUIMode.False;
            this.chkClassName.Size = new System.Drawing.Size(115, 19);
            this.chkClassName.TabIndex = 8;
            this.chkClassName.Click += new System.EventHandler(this.chkClassName_Click);
            // 
            // chkTeacherName
            // 
            this.chkTeacherName.Location = new System.Drawing.Point(262, 291);
            this.chkTeacherName.Name = "chkTeacherName";
            this.chkTeacherName.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTeacherName.Properties.Appearance.Options.UseFont = true;
            this.chkTeacherName.Properties.Caption = "Teacher Name";
            this.chkTeacherName.Properties.LookAndFeel.TouchUIMode = DevExpress.LookAndFeel.TouchUIMode.False;
            this.chkTeacherName.Size = new System.Drawing.Size(115, 19);
            this.chkTeacherName.TabIndex = 7;
            this.chkTeacherName.Click += new System.EventHandler(this.chkTeacherName_Click);
            // 
            // dgvClass
            // 
            this.dgvClass.AllowUserToAddRows = false;
            this.dgvClass.AllowUserToDeleteRows = false;
            this.dgvClass.AllowUserToResizeColumns = false;
            this.dgvClass.AllowUserToResizeRows = false;
            this.dgvClass.BackgroundColor = System.Drawing.SystemColors.Info;
            this.dgvClass.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgvClass.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(202)))), ((int)(((byte)(113)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.DarkBlue;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvClass.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvClass.Location = new System.Drawing.Point(262, 4);
            this.dgvClass.MultiSelect = false;
            this.dgvClass.Name = "dgvClass";
            this.dgvClass.ReadOnly = true;
            this.dgvClass.RowHeadersVisible = false;
            this.dgvClass.ShowCellToolTips = false;
            this.dgvClass.Size = new System.Drawing.Size(790, 268);
            this.dgvClass.TabIndex = 6;
            this.dgvClass.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvClass_CellClick);
            this.dgvClass.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvClass_CellDoubleClick);
            this.dgvClass.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvClass_CellMouseMove);
            this.dgvClass.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvClass_MouseDown);
            this.dgvClass.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dgvClass_MouseMove);
            // 
            // gcPeriodDetails
            // 
            this.gcPeriodDetails.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcPeriodDetails.Appearance.Options.UseFont = true;
            this.gcPeriodDetails.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcPeriodDetails.AppearanceCaption.Options.UseFont = true;
            this.gcPeriodDetails.Controls.Add(this.lblDisplayBifurcationPeriod);
            this.gcPeriodDetails.Controls.Add(this.lblDisplayCombinedPeriod);
            this.gcPeriodDetails.Controls.Add(this.lblDisplaySubjectTeacher);
            this.gcPeriodDetails.Controls.Add(this.lblBifurcationPeriod);
            this.gcPeriodDetails.Controls.Add(this.lblCombinedPeriod);
            this.gcPeriodDetails.Controls.Add(this.lblSubjectTeacher);
            this.gcPeriodDetails.Location = new System.Drawing.Point(9, 498);
            this.gcPeriodDetails.Name = "gcPeriodDetails";
            this.gcPeriodDetails.Size = new System.Drawing.Size(247, 132);
            this.gcPeriodDetails.TabIndex = 5;
            this.gcPeriodDetails.Text = "Period Details";
            // 
            // lblDisplayBifurcationPeriod
            // 
            this.lblDisplayBifurcationPeriod.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDisplayBifurcationPeriod.Location = new System.Drawing.Point(128, 112);
            this.lblDisplayBifurcationPeriod.Name = "lblDisplayBifurcationPeriod";
            this.lblDisplayBifurcationPeriod.Size = new System.Drawing.Size(0, 15);
            this.lblDisplayBifurcationPeriod.TabIndex = 5;
            // 
            // lblDisplayCombinedPeriod
            // 
            this.lblDisplayCombinedPeriod.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDisplayCombinedPeriod.Location = new System.Drawing.Point(128, 78);
            this.lblDisplayCombinedPeriod.Name = "lblDisplayCombinedPeriod";
            this.lblDisplayCombinedPeriod.Size = new System.Drawing.Size(0, 15);
            this.lblDisplayCombinedPeriod.TabIndex = 4;
            // 
            // lblDisplaySubjectTeacher
            // 
            this.lblDisplaySubjectTeacher.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDisplaySubjectTeacher.Location = new System.Drawing.Point(128, 41);
            this.lblDisplaySubjectTeacher.Name = "lblDisplaySubjectTeacher";
            this.lblDisplaySubjectTeacher.Size = new System.Drawing.Size(0, 15);
            this.lblDisplaySubjectTeacher.TabIndex = 3;
            // 
            // lblBifurcationPeriod
            // 
            this.lblBifurcationPeriod.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBifurcationPeriod.Location = new System.Drawing.Point(6, 112);
            this.lblBifurcationPeriod.Name = "lblBifurcationPeriod";
            this.lblBifurcationPeriod.Size = new System.Drawing.Size(95, 15);
            this.lblBifurcationPeriod.TabIndex = 2;
            this.lblBifurcationPeriod.Text = "Bifurcation Period";
            // 
            // lblCombinedPeriod
            // 
            this.lblCombinedPeriod.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCombinedPeriod.Location = new System.Drawing.Point(6, 78);
            this.lblCombinedPeriod.Name = "lblCombinedPeriod";
            this.lblCombinedPeriod.Size = new System.Drawing.Size(93, 15);
            this.lblCombinedPeriod.TabIndex = 1;
            this.lblCombinedPeriod.Text = "Combined Period";
            // 
            // lblSubjectTeacher
            // 
            this.lblSubjectTeacher.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubjectTeacher.Location = new System.Drawing.Point(6, 41);
            this.lblSubjectTeacher.Name = "lblSubjectTeacher";
            this.lblSubjectTeacher.Size = new System.Drawing.Size(97, 15);
            this.lblSubjectTeacher.TabIndex = 0;
            this.lblSubjectTeacher.Text = "Subject && Teacher";
            // 
            // dgvAllot
            // 
            this.dgvAllot.AllowUserToAddRows = false;
            this.dgvAllot.AllowUserToDeleteRows = false;
            this.dgvAllot.AllowUserToResizeColumns = false;
            this.dgvAllot.AllowUserToResizeRows = false;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvAllot.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvAllot.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvAllot.BackgroundColor = System.Drawing.SystemColors.Info;
            this.dgvAllot.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(202)))), ((int)(((byte)(113)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAllot.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvAllot.Location = new System.Drawing.Point(9, 73);
            this.dgvAllot.MultiSelect = false;
            this.dgvAllot.Name = "dgvAllot";
            this.dgvAllot.ReadOnly = true;
            this.dgvAllot.RowHeadersVisible = false;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.dgvAllot.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvAllot.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAllot.Size = new System.Drawing.Size(247, 419);
            this.dgvAllot.TabIndex = 4;
            this.dgvAllot.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAllot_CellClick);
            this.dgvAllot.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAllot_CellEnter);
            this.dgvAllot.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvAllot_MouseDown);
            this.dgvAllot.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dgvAllot_MouseMove);
            // 
            // lblClassInChargerName
            // 
            this.lblClassInChargerName.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClassInChargerName.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblClassInChargerName.Location = new System.Drawing.Point(106, 43);
            this.lblClassInChargerName.Name = "lblClassInChargerName";
            this.lblClassInChargerName.Size = new System.Drawing.Size(125, 15);
            this.lblClassInChargerName.TabIndex = 3;
            this.lblClassInChargerName.Text = "Class In-Charger Name";
            // 
            // lblClassInCharge
            // 
            this.lblClassInCharge.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClassInCharge.Location = new System.Drawing.Point(9, 43);
            this.lblClassInCharge.Name = "lblClassInCharge";
            this.lblClassInCharge.Size = new System.Drawing.Size(83, 15);
            this.lblClassInCharge.TabIndex = 2;
            this.lblClassInCharge.Text = "Class In-Charge";
            // 
            // cmbClass
            // 
            this.cmbClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClass.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbClass.FormattingEnabled = true;
            this.cmbClass.Location = new System.Drawing.Point(77, 5);
            this.cmbClass.Name = "cmbClass";
            this.cmbClass.Size = new System.Drawing.Size(179, 23);
            this.cmbClass.TabIndex = 1;
            this.cmbClass.SelectedIndexChanged += new System.EventHandler(this.cmbClass_SelectedIndexChanged);
            // 
            // lblClassName
            // 
            this.lblClassName.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClassName.Location = new System.Drawing.Point(9, 8);
            this.lblClassName.Name = "lblClassName";
            this.lblClassName.Size = new System.Drawing.Size(62, 15);
            this.lblClassName.TabIndex = 0;
            this.lblClassName.Text = "Class Name";
            // 
            // lblPeriod
            // 
            this.lblPeriod.BackColor = System.Drawing.Color.MidnightBlue;
            this.lblPeriod.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriod.ForeColor = System.Drawing.Color.Lavender;
            this.lblPeriod.Location = new System.Drawing.Point(830, 286);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Size = new System.Drawing.Size(63, 29);
            this.lblPeriod.TabIndex = 6;
            this.lblPeriod.Text = "Maths";
            this.lblPeriod.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPeriod.Visible = false;
            this.lblPeriod.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblPeriod_MouseDown);
            // 
            // imgLock
            // 
            this.imgLock.Image = global::ZalroTor.Module.TT.Properties.Resources._lock;
            this.imgLock.Location = new System.Drawing.Point(22, 376);
            this.imgLock.Name = "imgLock";
            this.imgLock.Size = new System.Drawing.Size(32, 32);
            this.imgLock.TabIndex = 7;
            this.imgLock.TabStop = false;
            this.imgLock.Visible = false;
            // 
            // frmClassWiseEditing
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(1059, 662);
            this.ControlBox = false;
            this.Controls.Add(this.gcClassWiseEditing);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmClassWiseEditing";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmClassWiseEditing_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmClassWiseEditing_KeyDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmClassWiseEditing_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.gcClassWiseEditing)).EndInit();
            this.gcClassWiseEditing.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTeacher)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLabOtherRooms.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkClassName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTeacherName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvClass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcPeriodDetails)).EndInit();
            this.gcPeriodDetails.ResumeLayout(false);
            this.gcPeriodDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAllot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgLock)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridViewTextBoxColumn editPeriod;
        private System.Windows.Forms.DataGridViewTextBoxColumn editSubject;
        private System.Windows.Forms.DataGridViewTextBoxColumn editTeacher;
        private DevExpress.XtraEditors.GroupControl gcClassWiseEditing;
        private DevExpress.XtraEditors.SimpleButton btnUnlock;
        private DevExpress.XtraEditors.SimpleButton btnLock;
        private System.Windows.Forms.Label lblPeriod;
        private System.Windows.Forms.PictureBox imgLock;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private System.Windows.Forms.ComboBox cmbClass;
        private DevExpress.XtraEditors.LabelControl lblClassName;
        private DevExpress.XtraEditors.LabelControl lblClassInCharge;
        private DevExpress.XtraEditors.LabelControl lblClassInChargerName;
        private System.Windows.Forms.DataGridView dgvAllot;
        private DevExpress.XtraEditors.GroupControl gcPeriodDetails;
        private DevExpress.XtraEditors.LabelControl lblSubjectTeacher;
        private DevExpress.XtraEditors.LabelControl lblBifurcationPeriod;
        private DevExpress.XtraEditors.LabelControl lblCombinedPeriod;
        private DevExpress.XtraEditors.LabelControl lblDisplaySubjectTeacher;
        private DevExpress.XtraEditors.LabelControl lblDisplayCombinedPeriod;
        private DevExpress.XtraEditors.LabelControl lblDisplayBifurcationPeriod;
        private System.Windows.Forms.DataGridView dgvClass;
        private System.Windows.Forms.ComboBox cmbTeach;
        private DevExpress.XtraEditors.CheckEdit chkLabOtherRooms;
        private DevExpress.XtraEditors.CheckEdit chkClassName;
        private DevExpress.XtraEditors.CheckEdit chkTeacherName;
        private System.Windows.Forms.DataGridView dgvTeacher;
        private DevExpress.XtraEditors.SimpleButton btnExit;
    }
}
