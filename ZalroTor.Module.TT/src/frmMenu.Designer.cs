namespace ZalroTor.Module.TT
{
    partial class frmMenu
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMenu));
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            this.label5 = new DevExpress.XtraEditors.LabelControl();
            this.panel7 = new DevExpress.XtraEditors.PanelControl();
            this.label6 = new DevExpress.XtraEditors.LabelControl();
            this.label7 = new DevExpress.XtraEditors.LabelControl();
            this.grbSettings = new DevExpress.XtraEditors.GroupControl();
            this.PictureEdit4 = new DevExpress.XtraEditors.PictureEdit();
            this.PictureEdit5 = new DevExpress.XtraEditors.PictureEdit();
            this.lklSubjectPeriod = new System.Windows.Forms.LinkLabel();
            this.lklGenralSettgs = new System.Windows.Forms.LinkLabel();
            this.grbAllotment = new DevExpress.XtraEditors.GroupControl();
            this.PictureEdit6 = new DevExpress.XtraEditors.PictureEdit();
            this.PictureEdit7 = new DevExpress.XtraEditors.PictureEdit();
            this.PictureEdit8 = new DevExpress.XtraEditors.PictureEdit();
            this.PictureEdit9 = new DevExpress.XtraEditors.PictureEdit();
            this.lklTeacherAllot = new System.Windows.Forms.LinkLabel();
            this.lklClassAllot = new System.Windows.Forms.LinkLabel();
            this.lklLabBifur = new System.Windows.Forms.LinkLabel();
            this.lklCombined = new System.Windows.Forms.LinkLabel();
            this.grbTimetable = new DevExpress.XtraEditors.GroupControl();
            this.label9 = new DevExpress.XtraEditors.LabelControl();
            this.PictureEdit17 = new DevExpress.XtraEditors.PictureEdit();
            this.label8 = new DevExpress.XtraEditors.LabelControl();
            this.PictureEdit16 = new DevExpress.XtraEditors.PictureEdit();
            this.PictureEdit10 = new DevExpress.XtraEditors.PictureEdit();
            this.PictureEdit15 = new DevExpress.XtraEditors.PictureEdit();
            this.PictureEdit11 = new DevExpress.XtraEditors.PictureEdit();
            this.PictureEdit12 = new DevExpress.XtraEditors.PictureEdit();
            this.lklDeleteAll = new System.Windows.Forms.LinkLabel();
            this.PictureEdit13 = new DevExpress.XtraEditors.PictureEdit();
            this.lklDeleteTimetable = new System.Windows.Forms.LinkLabel();
            this.lklEditTeacher = new System.Windows.Forms.LinkLabel();
            this.lklEditClass = new System.Windows.Forms.LinkLabel();
            this.lklAutoGenrtn = new System.Windows.Forms.LinkLabel();
            this.grbSubstitution = new DevExpress.XtraEditors.GroupControl();
            this.PictureEdit18 = new DevExpress.XtraEditors.PictureEdit();
            this.lklSubGeneration = new System.Windows.Forms.LinkLabel();
            this.grbUser = new DevExpress.XtraEditors.GroupControl();
            this.PictureEdit3 = new DevExpress.XtraEditors.PictureEdit();
            this.lklPrivilage = new System.Windows.Forms.LinkLabel();
            this.PictureEdit2 = new DevExpress.XtraEditors.PictureEdit();
            this.lklUserSettgs = new System.Windows.Forms.LinkLabel();
            this.grbReport = new DevExpress.XtraEditors.GroupControl();
            this.lklNext = new System.Windows.Forms.LinkLabel();
            this.PictureEdit24 = new DevExpress.XtraEditors.PictureEdit();
            this.lklReportLabTime = new System.Windows.Forms.LinkLabel();
            this.PictureEdit25 = new DevExpress.XtraEditors.PictureEdit();
            this.lklReportSglClassTime = new System.Windows.Forms.LinkLabel();
            this.PictureEdit22 = new DevExpress.XtraEditors.PictureEdit();
            this.lklReportSglTechrTime = new System.Windows.Forms.LinkLabel();
            this.PictureEdit21 = new DevExpress.XtraEditors.PictureEdit();
            this.lklReportSubjectWiseTech = new System.Windows.Forms.LinkLabel();
            this.PictureEdit14 = new DevExpress.XtraEditors.PictureEdit();
            this.lklReportTeacherAllot = new System.Windows.Forms.LinkLabel();
            this.PictureEdit19 = new DevExpress.XtraEditors.PictureEdit();
            this.lklReportClassAllot = new System.Windows.Forms.LinkLabel();
            this.grbReport2 = new DevExpress.XtraEditors.GroupControl();
            this.lklPriv2 = new System.Windows.Forms.LinkLabel();
            this.lklNext2 = new System.Windows.Forms.LinkLabel();
            this.PictureEdit28_WT = new DevExpress.XtraEditors.PictureEdit();
            this.lklReportWithTechr = new System.Windows.Forms.LinkLabel();
            this.PictureEdit29_WoT = new DevExpress.XtraEditors.PictureEdit();
            this.lklReportWithoutTechr = new System.Windows.Forms.LinkLabel();
            this.PictureEdit30 = new DevExpress.XtraEditors.PictureEdit();
            this.lklReportClass = new System.Windows.Forms.LinkLabel();
            this.PictureEdit31_Ws = new DevExpress.XtraEditors.PictureEdit();
            this.lklReportTeacherWithsub = new System.Windows.Forms.LinkLabel();
            this.PictureEdit32_WoS = new DevExpress.XtraEditors.PictureEdit();
            this.lklReportTecherWithoutSub = new System.Windows.Forms.LinkLabel();
            this.PictureEdit33 = new DevExpress.XtraEditors.PictureEdit();
            this.lklReportTecher = new System.Windows.Forms.LinkLabel();
            this.grbReport3 = new DevExpress.XtraEditors.GroupControl();
            this.PictureEdit26 = new DevExpress.XtraEditors.PictureEdit();
            this.lklReportExtraWorkTrDtls = new System.Windows.Forms.LinkLabel();
            this.PictureEdit27 = new DevExpress.XtraEditors.PictureEdit();
            this.lklReportLeaveTechr = new System.Windows.Forms.LinkLabel();
            this.lklPriv = new System.Windows.Forms.LinkLabel();
            this.PictureEdit36 = new DevExpress.XtraEditors.PictureEdit();
            this.lklReportSubstiList = new System.Windows.Forms.LinkLabel();
            this.PictureEdit23 = new DevExpress.XtraEditors.PictureEdit();
            this.PictureEdit37 = new DevExpress.XtraEditors.PictureEdit();
            this.lklReportClasTechr = new System.Windows.Forms.LinkLabel();
            this.lklReportFreeTeachr = new System.Windows.Forms.LinkLabel();
            this.PictureEdit20 = new DevExpress.XtraEditors.PictureEdit();
            this.lklReportTeachrAddr = new System.Windows.Forms.LinkLabel();
            this.lklCreateSchool = new System.Windows.Forms.LinkLabel();
            this.lklSelectSchool = new System.Windows.Forms.LinkLabel();
            this.lklDeleteSchool = new System.Windows.Forms.LinkLabel();
            this.lklBackUp = new System.Windows.Forms.LinkLabel();
            this.grbSchool = new DevExpress.XtraEditors.GroupControl();
            this.lklCloseSchool = new System.Windows.Forms.LinkLabel();
            this.lklEditSchool = new System.Windows.Forms.LinkLabel();
            this.imgschool6 = new DevExpress.XtraEditors.PictureEdit();
            this.imgSchool5 = new DevExpress.XtraEditors.PictureEdit();
            this.imgSchool4 = new DevExpress.XtraEditors.PictureEdit();
            this.imgSchool3 = new DevExpress.XtraEditors.PictureEdit();
            this.imgSchool2 = new DevExpress.XtraEditors.PictureEdit();
            this.imgSchool1 = new DevExpress.XtraEditors.PictureEdit();
            this.pnlUser = new DevExpress.XtraEditors.PanelControl();
            this.pnlReport = new DevExpress.XtraEditors.PanelControl();
            this.pnlTime = new DevExpress.XtraEditors.PanelControl();
            this.pnlSubstitn = new DevExpress.XtraEditors.PanelControl();
            this.pnlSettings = new DevExpress.XtraEditors.PanelControl();
            this.pnlAllot = new DevExpress.XtraEditors.PanelControl();
            this.pnlSchool = new DevExpress.XtraEditors.PanelControl();
            this.panel1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblAddress = new DevExpress.XtraEditors.LabelControl();
            this.lblCompany = new DevExpress.XtraEditors.LabelControl();
            this.pctTimeTable = new DevExpress.XtraEditors.PictureEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbSettings)).BeginInit();
            this.grbSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbAllotment)).BeginInit();
            this.grbAllotment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit7.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit8.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit9.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbTimetable)).BeginInit();
            this.grbTimetable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit17.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit16.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit10.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit15.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit11.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit12.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit13.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbSubstitution)).BeginInit();
            this.grbSubstitution.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit18.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbUser)).BeginInit();
            this.grbUser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbReport)).BeginInit();
            this.grbReport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit24.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit25.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit22.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit21.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit14.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit19.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbReport2)).BeginInit();
            this.grbReport2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit28_WT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit29_WoT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit30.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit31_Ws.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit32_WoS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit33.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbReport3)).BeginInit();
            this.grbReport3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit26.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit27.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit36.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit23.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit37.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit20.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbSchool)).BeginInit();
            this.grbSchool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgschool6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgSchool5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgSchool4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgSchool3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgSchool2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgSchool1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSubstitn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAllot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSchool)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctTimeTable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(43, 469);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 15);
            this.label1.TabIndex = 3;
            this.label1.Text = "School";
            // 
            // label2
            // 
            this.label2.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(156, 226);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 15);
            this.label2.TabIndex = 4;
            this.label2.Text = "Settings";
            // 
            // label3
            // 
            this.label3.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(269, 226);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 15);
            this.label3.TabIndex = 5;
            this.label3.Text = "Allotment";
            // 
            // label4
            // 
            this.label4.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(143, 352);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 15);
            this.label4.TabIndex = 9;
            this.label4.Text = "Substitution";
            // 
            // label5
            // 
            this.label5.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(26, 352);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(61, 15);
            this.label5.TabIndex = 8;
            this.label5.Text = "Time Table";
            // 
            // panel7
            // 
            this.panel7.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.panel7.Appearance.Options.UseBackColor = true;
            this.panel7.Location = new System.Drawing.Point(381, 133);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(1, 338);
            this.panel7.TabIndex = 10;
            // 
            // label6
            // 
            this.label6.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(269, 352);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(44, 15);
            this.label6.TabIndex = 13;
            this.label6.Text = "Reports";
            // 
            // label7
            // 
            this.label7.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(48, 227);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(26, 15);
            this.label7.TabIndex = 15;
            this.label7.Text = "User";
            // 
            // grbSettings
            // 
            this.grbSettings.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.grbSettings.Appearance.Options.UseFont = true;
            this.grbSettings.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grbSettings.AppearanceCaption.Options.UseFont = true;
            this.grbSettings.Controls.Add(this.PictureEdit4);
            this.grbSettings.Controls.Add(this.PictureEdit5);
            this.grbSettings.Controls.Add(this.lklSubjectPeriod);
            this.grbSettings.Controls.Add(this.lklGenralSettgs);
            this.grbSettings.Location = new System.Drawing.Point(421, 134);
            this.grbSettings.Name = "grbSettings";
            this.grbSettings.Size = new System.Drawing.Size(300, 338);
            this.grbSettings.TabIndex = 17;
            this.grbSettings.Text = "Settings";
            // 
            // PictureEdit4
            // 
            this.PictureEdit4.EditValue = ((object)(resources.GetObject("PictureEdit4.EditValue")));
            this.PictureEdit4.Location = new System.Drawing.Point(34, 92);
            this.PictureEdit4.Name = "PictureEdit4";
            this.PictureEdit4.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.PictureEdit4.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.PictureEdit4.Properties.Appearance.Options.UseBackColor = true;
            this.PictureEdit4.Properties.Appearance.Options.UseFont = true;
            this.PictureEdit4.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PictureEdit4.Properties.LookAndFeel.TouchUIMode = DevExpress.LookAndFeel.TouchUIMode.True;
            this.PictureEdit4.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.PictureEdit4.Size = new System.Drawing.Size(28, 27);
            this.PictureEdit4.TabIndex = 5;
            // 
            // PictureEdit5
            // 
            this.PictureEdit5.EditValue = ((object)(resources.GetObject("PictureEdit5.EditValue")));
            this.PictureEdit5.Location = new System.Drawing.Point(34, 53);
            this.PictureEdit5.Name = "PictureEdit5";
            this.PictureEdit5.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.PictureEdit5.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.PictureEdit5.Properties.Appearance.Options.UseBackColor = true;
            this.PictureEdit5.Properties.Appearance.Options.UseFont = true;
            this.PictureEdit5.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PictureEdit5.Properties.LookAndFeel.TouchUIMode = DevExpress.LookAndFeel.TouchUIMode.True;
            this.PictureEdit5.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.PictureEdit5.Size = new System.Drawing.Size(28, 27);
            this.PictureEdit5.TabIndex = 4;
            // 
            // lklSubjectPeriod
            // 
            this.lklSubjectPeriod.ActiveLinkColor = System.Drawing.Color.Red;
            this.lklSubjectPeriod.AutoSize = true;
            this.lklSubjectPeriod.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lklSubjectPeriod.LinkColor = System.Drawing.Color.Black;
            this.lklSubjectPeriod.Location = new System.Drawing.Point(69, 100);
            this.lklSubjectPeriod.Name = "lklSubjectPeriod";
            this.lklSubjectPeriod.Size = new System.Drawing.Size(137, 15);
            this.lklSubjectPeriod.TabIndex = 1;
            this.lklSubjectPeriod.TabStop = true;
            this.lklSubjectPeriod.Text = "Subject Period Settings";
            this.lklSubjectPeriod.Click += new System.EventHandler(this.lklSubjectPeriod_Click);
            // 
            // lklGenralSettgs
            // 
            this.lklGenralSettgs.ActiveLinkColor = System.Drawing.Color.Red;
            this.lklGenralSettgs.AutoSize = true;
            this.lklGenralSettgs.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lklGenralSettgs.LinkColor = System.Drawing.Color.Black;
            this.lklGenralSettgs.Location = new System.Drawing.Point(69, 61);
            this.lklGenralSettgs.Name = "lklGenralSettgs";
            this.lklGenralSettgs.Size = new System.Drawing.Size(100, 15);
            this.lklGenralSettgs.TabIndex = 0;
            this.lklGenralSettgs.TabStop = true;
            this.lklGenralSettgs.Text = "General Settings";
            this.lklGenralSettgs.Click += new System.EventHandler(this.lklGenralSettgs_Click);
            // 
            // grbAllotment
            // 
            this.grbAllotment.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.grbAllotment.Appearance.Options.UseFont = true;
            this.grbAllotment.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grbAllotment.AppearanceCaption.Options.UseFont = true;
            this.grbAllotment.Controls.Add(this.PictureEdit6);
            this.grbAllotment.Controls.Add(this.PictureEdit7);
            this.grbAllotment.Controls.Add(this.PictureEdit8);
            this.grbAllotment.Controls.Add(this.PictureEdit9);
            this.grbAllotment.Controls.Add(this.lklTeacherAllot);
            this.grbAllotment.Controls.Add(this.lklClassAllot);
            this.grbAllotment.Controls.Add(this.lklLabBifur);
            this.grbAllotment.Controls.Add(this.lklCombined);
            this.grbAllotment.Location = new System.Drawing.Point(421, 134);
            this.grbAllotment.Name = "grbAllotment";
            this.grbAllotment.Size = new System.Drawing.Size(299, 338);
            this.grbAllotment.TabIndex = 18;
            this.grbAllotment.Text = "Allotment";
            // 
            // PictureEdit6
            // 
            this.PictureEdit6.EditValue = ((object)(resources.GetObject("PictureEdit6.EditValue")));
            this.PictureEdit6.Location = new System.Drawing.Point(34, 180);
            this.PictureEdit6.Name = "PictureEdit6";
            this.PictureEdit6.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.PictureEdit6.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.PictureEdit6.Properties.Appearance.Options.UseBackColor = true;
            this.PictureEdit6.Properties.Appearance.Options.UseFont = true;
            this.PictureEdit6.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PictureEdit6.Properties.LookAndFeel.TouchUIMode = DevExpress.LookAndFeel.TouchUIMode.True;
            this.PictureEdit6.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.PictureEdit6.Size = new System.Drawing.Size(28, 27);
            this.PictureEdit6.TabIndex = 7;
            // 
            // PictureEdit7
            // 
            this.PictureEdit7.EditValue = ((object)(resources.GetObject("PictureEdit7.EditValue")));
            this.PictureEdit7.Location = new System.Drawing.Point(34, 137);
            this.PictureEdit7.Name = "PictureEdit7";
            this.PictureEdit7.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.PictureEdit7.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.PictureEdit7.Properties.Appearance.Options.UseBackColor = true;
            this.PictureEdit7.Properties.Appearance.Options.UseFont = true;
            this.PictureEdit7.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PictureEdit7.Properties.LookAndFeel.TouchUIMode = DevExpress.LookAndFeel.TouchUIMode.True;
            this.PictureEdit7.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.PictureEdit7.Size = new System.Drawing.Size(28, 27);
            this.PictureEdit7.TabIndex = 6;
            // 
            // PictureEdit8
            // 
            this.PictureEdit8.EditValue = ((object)(resources.GetObject("PictureEdit8.EditValue")));
            this.PictureEdit8.Location = new System.Drawing.Point(34, 92);
            this.PictureEdit8.Name = "PictureEdit8";
            this.PictureEdit8.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.PictureEdit8.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.PictureEdit8.Properties.Appearance.Options.UseBackColor = true;
            this.PictureEdit8.Properties.Appearance.Options.UseFont = true;
            this.PictureEdit8.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PictureEdit8.Properties.LookAndFeel.TouchUIMode = DevExpress.LookAndFeel.TouchUIMode.True;
            this.PictureEdit8.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.PictureEdit8.Size = new System.Drawing.Size(28, 27);
            this.PictureEdit8.TabIndex = 5;
            // 
            // PictureEdit9
            // 
            this.PictureEdit9.EditValue = ((object)(resources.GetObject("PictureEdit9.EditValue")));
            this.PictureEdit9.Location = new System.Drawing.Point(34, 53);
            this.PictureEdit9.Name = "PictureEdit9";
            this.PictureEdit9.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.PictureEdit9.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.PictureEdit9.Properties.Appearance.Options.UseBackColor = true;
            this.PictureEdit9.Properties.Appearance.Options.UseFont = true;
            this.PictureEdit9.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PictureEdit9.Properties.LookAndFeel.TouchUIMode = DevExpress.LookAndFeel.TouchUIMode.True;
            this.PictureEdit9.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.PictureEdit9.Size = new System.Drawing.Size(28, 27);
            this.PictureEdit9.TabIndex = 4;
            // 
            // lklTeacherAllot
            // 
            this.lklTeacherAllot.ActiveLinkColor = System.Drawing.Color.Red;
            this.lklTeacherAllot.AutoSize = true;
            this.lklTeacherAllot.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lklTeacherAllot.LinkColor = System.Drawing.Color.Black;
            this.lklTeacherAllot.Location = new System.Drawing.Point(69, 187);
            this.lklTeacherAllot.Name = "lklTeacherAllot";
            this.lklTeacherAllot.Size = new System.Drawing.Size(143, 15);
            this.lklTeacherAllot.TabIndex = 3;
            this.lklTeacherAllot.TabStop = true;
            this.lklTeacherAllot.Text = "Teacher Allotment Entry";
            this.lklTeacherAllot.Click += new System.EventHandler(this.lklTeacherAllot_Click);
            // 
            // lklClassAllot
            // 
            this.lklClassAllot.ActiveLinkColor = System.Drawing.Color.Red;
            this.lklClassAllot.AutoSize = true;
            this.lklClassAllot.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lklClassAllot.LinkColor = System.Drawing.Color.Black;
            this.lklClassAllot.Location = new System.Drawing.Point(69, 146);
            this.lklClassAllot.Name = "lklClassAllot";
            this.lklClassAllot.Size = new System.Drawing.Size(124, 15);
            this.lklClassAllot.TabIndex = 2;
            this.lklClassAllot.TabStop = true;
            this.lklClassAllot.Text = "Class Allotment Entry";
            this.lklClassAllot.Click += new System.EventHandler(this.lklClassAllot_Click);
            // 
            // lklLabBifur
            // 
            this.lklLabBifur.ActiveLinkColor = System.Drawing.Color.Red;
            this.lklLabBifur.AutoSize = true;
            this.lklLabBifur.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lklLabBifur.LinkColor = System.Drawing.Color.Black;
            this.lklLabBifur.Location = new System.Drawing.Point(69, 99);
            this.lklLabBifur.Name = "lklLabBifur";
            this.lklLabBifur.Size = new System.Drawing.Size(91, 15);
            this.lklLabBifur.TabIndex = 1;
            this.lklLabBifur.TabStop = true;
            this.lklLabBifur.Text = "Lab Bifurcation";
            this.lklLabBifur.Click += new System.EventHandler(this.lklLabBifur_Click);
            // 
            // lklCombined
            // 
            this.lklCombined.ActiveLinkColor = System.Drawing.Color.Red;
            this.lklCombined.AutoSize = true;
            this.lklCombined.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lklCombined.LinkColor = System.Drawing.Color.Black;
            this.lklCombined.Location = new System.Drawing.Point(69, 61);
            this.lklCombined.Name = "lklCombined";
            this.lklCombined.Size = new System.Drawing.Size(164, 15);
            this.lklCombined.TabIndex = 0;
            this.lklCombined.TabStop = true;
            this.lklCombined.Text = "Combined Teacher / Subject";
            this.lklCombined.Click += new System.EventHandler(this.lklCombined_Click);
            // 
            // grbTimetable
            // 
            this.grbTimetable.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.grbTimetable.Appearance.Options.UseFont = true;
            this.grbTimetable.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grbTimetable.AppearanceCaption.Options.UseFont = true;
            this.grbTimetable.Controls.Add(this.label9);
            this.grbTimetable.Controls.Add(this.PictureEdit17);
            this.grbTimetable.Controls.Add(this.label8);
            this.grbTimetable.Controls.Add(this.PictureEdit16);
            this.grbTimetable.Controls.Add(this.PictureEdit10);
            this.grbTimetable.Controls.Add(this.PictureEdit15);
            this.grbTimetable.Controls.Add(this.PictureEdit11);
            this.grbTimetable.Controls.Add(this.PictureEdit12);
            this.grbTimetable.Controls.Add(this.lklDeleteAll);
            this.grbTimetable.Controls.Add(this.PictureEdit13);
            this.grbTimetable.Controls.Add(this.lklDeleteTimetable);
            this.grbTimetable.Controls.Add(this.lklEditTeacher);
            this.grbTimetable.Controls.Add(this.lklEditClass);
            this.grbTimetable.Controls.Add(this.lklAutoGenrtn);
            this.grbTimetable.Location = new System.Drawing.Point(421, 134);
            this.grbTimetable.Name = "grbTimetable";
            this.grbTimetable.Size = new System.Drawing.Size(299, 338);
            this.grbTimetable.TabIndex = 19;
            this.grbTimetable.Text = "Timetable";
            // 
            // label9
            // 
            this.label9.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.label9.Appearance.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(69, 203);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(38, 15);
            this.label9.TabIndex = 10;
            this.label9.Text = "Delete";
            // 
            // PictureEdit17
            // 
            this.PictureEdit17.EditValue = ((object)(resources.GetObject("PictureEdit17.EditValue")));
            this.PictureEdit17.Location = new System.Drawing.Point(34, 195);
            this.PictureEdit17.Name = "PictureEdit17";
            this.PictureEdit17.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.PictureEdit17.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.PictureEdit17.Properties.Appearance.Options.UseBackColor = true;
            this.PictureEdit17.Properties.Appearance.Options.UseFont = true;
            this.PictureEdit17.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PictureEdit17.Properties.LookAndFeel.TouchUIMode = DevExpress.LookAndFeel.TouchUIMode.True;
            this.PictureEdit17.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.PictureEdit17.Size = new System.Drawing.Size(28, 27);
            this.PictureEdit17.TabIndex = 9;
            // 
            // label8
            // 
            this.label8.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.label8.Appearance.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(69, 102);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(113, 15);
            this.label8.TabIndex = 8;
            this.label8.Text = "Mannual Generation";
            // 
            // PictureEdit16
            // 
            this.PictureEdit16.EditValue = ((object)(resources.GetObject("PictureEdit16.EditValue")));
            this.PictureEdit16.Location = new System.Drawing.Point(66, 264);
            this.PictureEdit16.Name = "PictureEdit16";
            this.PictureEdit16.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.PictureEdit16.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.PictureEdit16.Properties.Appearance.Options.UseBackColor = true;
            this.PictureEdit16.Properties.Appearance.Options.UseFont = true;
            this.PictureEdit16.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PictureEdit16.Properties.LookAndFeel.TouchUIMode = DevExpress.LookAndFeel.TouchUIMode.True;
            this.PictureEdit16.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.PictureEdit16.Size = new System.Drawing.Size(28, 27);
            this.PictureEdit16.TabIndex = 7;
            // 
            // PictureEdit10
            // 
            this.PictureEdit10.EditValue = ((object)(resources.GetObject("PictureEdit10.EditValue")));
            this.PictureEdit10.Location = new System.Drawing.Point(66, 158);
            this.PictureEdit10.Name = "PictureEdit10";
            this.PictureEdit10.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.PictureEdit10.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.PictureEdit10.Properties.Appearance.Options.UseBackColor = true;
            this.PictureEdit10.Properties.Appearance.Options.UseFont = true;
            this.PictureEdit10.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PictureEdit10.Properties.LookAndFeel.TouchUIMode = DevExpress.LookAndFeel.TouchUIMode.True;
            this.PictureEdit10.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.PictureEdit10.Size = new System.Drawing.Size(28, 27);
            this.PictureEdit10.TabIndex = 7;
            // 
            // PictureEdit15
            // 
            this.PictureEdit15.EditValue = ((object)(resources.GetObject("PictureEdit15.EditValue")));
            this.PictureEdit15.Location = new System.Drawing.Point(66, 230);
            this.PictureEdit15.Name = "PictureEdit15";
            this.PictureEdit15.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.PictureEdit15.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.PictureEdit15.Properties.Appearance.Options.UseBackColor = true;
            this.PictureEdit15.Properties.Appearance.Options.UseFont = true;
            this.PictureEdit15.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PictureEdit15.Properties.LookAndFeel.TouchUIMode = DevExpress.LookAndFeel.TouchUIMode.True;
            this.PictureEdit15.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.PictureEdit15.Size = new System.Drawing.Size(28, 27);
            this.PictureEdit15.TabIndex = 6;
            // 
            // PictureEdit11
            // 
            this.PictureEdit11.EditValue = ((object)(resources.GetObject("PictureEdit11.EditValue")));
            this.PictureEdit11.Location = new System.Drawing.Point(66, 125);
            this.PictureEdit11.Name = "PictureEdit11";
            this.PictureEdit11.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.PictureEdit11.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.PictureEdit11.Properties.Appearance.Options.UseBackColor = true;
            this.PictureEdit11.Properties.Appearance.Options.UseFont = true;
            this.PictureEdit11.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PictureEdit11.Properties.LookAndFeel.TouchUIMode = DevExpress.LookAndFeel.TouchUIMode.True;
            this.PictureEdit11.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.PictureEdit11.Size = new System.Drawing.Size(28, 27);
            this.PictureEdit11.TabIndex = 6;
            // 
            // PictureEdit12
            // 
            this.PictureEdit12.EditValue = ((object)(resources.GetObject("PictureEdit12.EditValue")));
            this.PictureEdit12.Location = new System.Drawing.Point(34, 95);
            this.PictureEdit12.Name = "PictureEdit12";
            this.PictureEdit12.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.PictureEdit12.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.PictureEdit12.Properties.Appearance.Options.UseBackColor = true;
            this.PictureEdit12.Properties.Appearance.Options.UseFont = true;
            this.PictureEdit12.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PictureEdit12.Properties.LookAndFeel.TouchUIMode = DevExpress.LookAndFeel.TouchUIMode.True;
            this.PictureEdit12.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.PictureEdit12.Size = new System.Drawing.Size(28, 27);
            this.PictureEdit12.TabIndex = 5;
            // 
            // lklDeleteAll
            // 
            this.lklDeleteAll.ActiveLinkColor = System.Drawing.Color.Red;
            this.lklDeleteAll.AutoSize = true;
            this.lklDeleteAll.Enabled = false;
            this.lklDeleteAll.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lklDeleteAll.LinkColor = System.Drawing.Color.Black;
            this.lklDeleteAll.Location = new System.Drawing.Point(101, 273);
            this.lklDeleteAll.Name = "lklDeleteAll";
            this.lklDeleteAll.Size = new System.Drawing.Size(62, 15);
            this.lklDeleteAll.TabIndex = 3;
            this.lklDeleteAll.TabStop = true;
            this.lklDeleteAll.Text = "Delete All";
            this.lklDeleteAll.Click += new System.EventHandler(this.lklDeleteAll_Click);
            // 
            // PictureEdit13
            // 
            this.PictureEdit13.EditValue = ((object)(resources.GetObject("PictureEdit13.EditValue")));
            this.PictureEdit13.Location = new System.Drawing.Point(34, 58);
            this.PictureEdit13.Name = "PictureEdit13";
            this.PictureEdit13.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.PictureEdit13.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.PictureEdit13.Properties.Appearance.Options.UseBackColor = true;
            this.PictureEdit13.Properties.Appearance.Options.UseFont = true;
            this.PictureEdit13.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PictureEdit13.Properties.LookAndFeel.TouchUIMode = DevExpress.LookAndFeel.TouchUIMode.True;
            this.PictureEdit13.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.PictureEdit13.Size = new System.Drawing.Size(28, 27);
            this.PictureEdit13.TabIndex = 4;
            // 
            // lklDeleteTimetable
            // 
            this.lklDeleteTimetable.ActiveLinkColor = System.Drawing.Color.Red;
            this.lklDeleteTimetable.AutoSize = true;
            this.lklDeleteTimetable.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lklDeleteTimetable.LinkColor = System.Drawing.Color.Black;
            this.lklDeleteTimetable.Location = new System.Drawing.Point(101, 237);
            this.lklDeleteTimetable.Name = "lklDeleteTimetable";
            this.lklDeleteTimetable.Size = new System.Drawing.Size(91, 15);
            this.lklDeleteTimetable.TabIndex = 2;
            this.lklDeleteTimetable.TabStop = true;
            this.lklDeleteTimetable.Text = "Timetable Only";
            this.lklDeleteTimetable.Click += new System.EventHandler(this.lklDeleteTimetable_Click);
            // 
            // lklEditTeacher
            // 
            this.lklEditTeacher.ActiveLinkColor = System.Drawing.Color.Red;
            this.lklEditTeacher.AutoSize = true;
            this.lklEditTeacher.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lklEditTeacher.LinkColor = System.Drawing.Color.Black;
            this.lklEditTeacher.Location = new System.Drawing.Point(104, 166);
            this.lklEditTeacher.Name = "lklEditTeacher";
            this.lklEditTeacher.Size = new System.Drawing.Size(82, 15);
            this.lklEditTeacher.TabIndex = 3;
            this.lklEditTeacher.TabStop = true;
            this.lklEditTeacher.Text = "Teacher Wise";
            this.lklEditTeacher.Click += new System.EventHandler(this.lklEditTeacher_Click);
            // 
            // lklEditClass
            // 
            this.lklEditClass.ActiveLinkColor = System.Drawing.Color.Red;
            this.lklEditClass.AutoSize = true;
            this.lklEditClass.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lklEditClass.LinkColor = System.Drawing.Color.Black;
            this.lklEditClass.Location = new System.Drawing.Point(104, 132);
            this.lklEditClass.Name = "lklEditClass";
            this.lklEditClass.Size = new System.Drawing.Size(63, 15);
            this.lklEditClass.TabIndex = 2;
            this.lklEditClass.TabStop = true;
            this.lklEditClass.Text = "Class Wise";
            this.lklEditClass.Click += new System.EventHandler(this.lklEditClass_Click);
            // 
            // lklAutoGenrtn
            // 
            this.lklAutoGenrtn.ActiveLinkColor = System.Drawing.Color.Red;
            this.lklAutoGenrtn.AutoSize = true;
            this.lklAutoGenrtn.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lklAutoGenrtn.LinkColor = System.Drawing.Color.Black;
            this.lklAutoGenrtn.Location = new System.Drawing.Point(69, 64);
            this.lklAutoGenrtn.Name = "lklAutoGenrtn";
            this.lklAutoGenrtn.Size = new System.Drawing.Size(100, 15);
            this.lklAutoGenrtn.TabIndex = 0;
            this.lklAutoGenrtn.TabStop = true;
            this.lklAutoGenrtn.Text = "Auto Generation";
            this.lklAutoGenrtn.Click += new System.EventHandler(this.lklAutoGenrtn_Click);
            // 
            // grbSubstitution
            // 
            this.grbSubstitution.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.grbSubstitution.Appearance.Options.UseFont = true;
            this.grbSubstitution.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grbSubstitution.AppearanceCaption.Options.UseFont = true;
            this.grbSubstitution.Controls.Add(this.PictureEdit18);
            this.grbSubstitution.Controls.Add(this.lklSubGeneration);
            this.grbSubstitution.Location = new System.Drawing.Point(421, 134);
            this.grbSubstitution.Name = "grbSubstitution";
            this.grbSubstitution.Size = new System.Drawing.Size(299, 338);
            this.grbSubstitution.TabIndex = 19;
            this.grbSubstitution.Text = "Substitution";
            // 
            // PictureEdit18
            // 
            this.PictureEdit18.EditValue = ((object)(resources.GetObject("PictureEdit18.EditValue")));
            this.PictureEdit18.Location = new System.Drawing.Point(34, 53);
            this.PictureEdit18.Name = "PictureEdit18";
            this.PictureEdit18.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.PictureEdit18.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.PictureEdit18.Properties.Appearance.Options.UseBackColor = true;
            this.PictureEdit18.Properties.Appearance.Options.UseFont = true;
            this.PictureEdit18.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PictureEdit18.Properties.LookAndFeel.TouchUIMode = DevExpress.LookAndFeel.TouchUIMode.True;
            this.PictureEdit18.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.PictureEdit18.Size = new System.Drawing.Size(28, 27);
            this.PictureEdit18.TabIndex = 4;
            // 
            // lklSubGeneration
            // 
            this.lklSubGeneration.ActiveLinkColor = System.Drawing.Color.Red;
            this.lklSubGeneration.AutoSize = true;
            this.lklSubGeneration.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lklSubGeneration.LinkColor = System.Drawing.Color.Black;
            this.lklSubGeneration.Location = new System.Drawing.Point(69, 61);
            this.lklSubGeneration.Name = "lklSubGeneration";
            this.lklSubGeneration.Size = new System.Drawing.Size(70, 15);
            this.lklSubGeneration.TabIndex = 0;
            this.lklSubGeneration.TabStop = true;
            this.lklSubGeneration.Text = "Generation";
            this.lklSubGeneration.Click += new System.EventHandler(this.lklSubGeneration_Click);
            // 
            // grbUser
            // 
            this.grbUser.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.grbUser.Appearance.Options.UseFont = true;
            this.grbUser.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grbUser.AppearanceCaption.Options.UseFont = true;
            this.grbUser.Controls.Add(this.PictureEdit3);
            this.grbUser.Controls.Add(this.lklPrivilage);
            this.grbUser.Controls.Add(this.PictureEdit2);
            this.grbUser.Controls.Add(this.lklUserSettgs);
            this.grbUser.Location = new System.Drawing.Point(421, 134);
            this.grbUser.Name = "grbUser";
            this.grbUser.Size = new System.Drawing.Size(300, 338);
            this.grbUser.TabIndex = 20;
            this.grbUser.Text = "User";
            // 
            // PictureEdit3
            // 
            this.PictureEdit3.EditValue = ((object)(resources.GetObject("PictureEdit3.EditValue")));
            this.PictureEdit3.Location = new System.Drawing.Point(34, 95);
            this.PictureEdit3.Name = "PictureEdit3";
            this.PictureEdit3.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.PictureEdit3.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.PictureEdit3.Properties.Appearance.Options.UseBackColor = true;
            this.PictureEdit3.Properties.Appearance.Options.UseFont = true;
            this.PictureEdit3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PictureEdit3.Properties.LookAndFeel.TouchUIMode = DevExpress.LookAndFeel.TouchUIMode.True;
            this.PictureEdit3.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.PictureEdit3.Size = new System.Drawing.Size(28, 27);
            this.PictureEdit3.TabIndex = 6;
            // 
            // lklPrivilage
            // 
            this.lklPrivilage.ActiveLinkColor = System.Drawing.Color.Red;
            this.lklPrivilage.AutoSize = true;
            this.lklPrivilage.Enabled = false;
            this.lklPrivilage.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lklPrivilage.LinkColor = System.Drawing.Color.Black;
            this.lklPrivilage.Location = new System.Drawing.Point(69, 102);
            this.lklPrivilage.Name = "lklPrivilage";
            this.lklPrivilage.Size = new System.Drawing.Size(136, 15);
            this.lklPrivilage.TabIndex = 5;
            this.lklPrivilage.TabStop = true;
            this.lklPrivilage.Text = " User Privilage Settings";
            this.lklPrivilage.Click += new System.EventHandler(this.lklPrivilage_Click);
            // 
            // PictureEdit2
            // 
            this.PictureEdit2.EditValue = ((object)(resources.GetObject("PictureEdit2.EditValue")));
            this.PictureEdit2.Location = new System.Drawing.Point(34, 58);
            this.PictureEdit2.Name = "PictureEdit2";
            this.PictureEdit2.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.PictureEdit2.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.PictureEdit2.Properties.Appearance.Options.UseBackColor = true;
            this.PictureEdit2.Properties.Appearance.Options.UseFont = true;
            this.PictureEdit2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PictureEdit2.Properties.LookAndFeel.TouchUIMode = DevExpress.LookAndFeel.TouchUIMode.True;
            this.PictureEdit2.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.PictureEdit2.Size = new System.Drawing.Size(28, 27);
            this.PictureEdit2.TabIndex = 4;
            // 
            // lklUserSettgs
            // 
            this.lklUserSettgs.ActiveLinkColor = System.Drawing.Color.Red;
            this.lklUserSettgs.AutoSize = true;
            this.lklUserSettgs.Enabled = false;
            this.lklUserSettgs.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lklUserSettgs.LinkColor = System.Drawing.Color.Black;
            this.lklUserSettgs.Location = new System.Drawing.Point(69, 64);
            this.lklUserSettgs.Name = "lklUserSettgs";
            this.lklUserSettgs.Size = new System.Drawing.Size(83, 15);
            this.lklUserSettgs.TabIndex = 0;
            this.lklUserSettgs.TabStop = true;
            this.lklUserSettgs.Text = "User Creation";
            this.lklUserSettgs.Click += new System.EventHandler(this.lklUserSettgs_Click);
            // 
            // grbReport
            // 
            this.grbReport.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grbReport.Appearance.Options.UseFont = true;
            this.grbReport.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grbReport.AppearanceCaption.Options.UseFont = true;
            this.grbReport.Controls.Add(this.lklNext);
            this.grbReport.Controls.Add(this.PictureEdit24);
            this.grbReport.Controls.Add(this.lklReportLabTime);
            this.grbReport.Controls.Add(this.PictureEdit25);
            this.grbReport.Controls.Add(this.lklReportSglClassTime);
            this.grbReport.Controls.Add(this.PictureEdit22);
            this.grbReport.Controls.Add(this.lklReportSglTechrTime);
            this.grbReport.Controls.Add(this.PictureEdit21);
            this.grbReport.Controls.Add(this.lklReportSubjectWiseTech);
            this.grbReport.Controls.Add(this.PictureEdit14);
            this.grbReport.Controls.Add(this.lklReportTeacherAllot);
            this.grbReport.Controls.Add(this.PictureEdit19);
            this.grbReport.Controls.Add(this.lklReportClassAllot);
            this.grbReport.Location = new System.Drawing.Point(421, 134);
            this.grbReport.Name = "grbReport";
            this.grbReport.Size = new System.Drawing.Size(300, 338);
            this.grbReport.TabIndex = 21;
            this.grbReport.Text = "Report";
            // 
            // lklNext
            // 
            this.lklNext.AutoSize = true;
            this.lklNext.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lklNext.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lklNext.LinkColor = System.Drawing.Color.Black;
            this.lklNext.Location = new System.Drawing.Point(243, 303);
            this.lklNext.Name = "lklNext";
            this.lklNext.Size = new System.Drawing.Size(23, 15);
            this.lklNext.TabIndex = 19;
            this.lklNext.TabStop = true;
            this.lklNext.Text = ">>";
            this.lklNext.Click += new System.EventHandler(this.lklNext_Click);
            // 
            // PictureEdit24
            // 
            this.PictureEdit24.EditValue = ((object)(resources.GetObject("PictureEdit24.EditValue")));
            this.PictureEdit24.Location = new System.Drawing.Point(34, 242);
            this.PictureEdit24.Name = "PictureEdit24";
            this.PictureEdit24.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.PictureEdit24.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.PictureEdit24.Properties.Appearance.Options.UseBackColor = true;
            this.PictureEdit24.Properties.Appearance.Options.UseFont = true;
            this.PictureEdit24.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PictureEdit24.Properties.LookAndFeel.TouchUIMode = DevExpress.LookAndFeel.TouchUIMode.True;
            this.PictureEdit24.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.PictureEdit24.Size = new System.Drawing.Size(28, 27);
            this.PictureEdit24.TabIndex = 18;
            // 
            // lklReportLabTime
            // 
            this.lklReportLabTime.ActiveLinkColor = System.Drawing.Color.Red;
            this.lklReportLabTime.AutoSize = true;
            this.lklReportLabTime.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lklReportLabTime.LinkColor = System.Drawing.Color.Black;
            this.lklReportLabTime.Location = new System.Drawing.Point(69, 249);
            this.lklReportLabTime.Name = "lklReportLabTime";
            this.lklReportLabTime.Size = new System.Drawing.Size(85, 15);
            this.lklReportLabTime.TabIndex = 17;
            this.lklReportLabTime.TabStop = true;
            this.lklReportLabTime.Text = "Lab Timetable";
            this.lklReportLabTime.Click += new System.EventHandler(this.lklReportLabTime_Click);
            // 
            // PictureEdit25
            // 
            this.PictureEdit25.EditValue = ((object)(resources.GetObject("PictureEdit25.EditValue")));
            this.PictureEdit25.Location = new System.Drawing.Point(34, 205);
            this.PictureEdit25.Name = "PictureEdit25";
            this.PictureEdit25.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.PictureEdit25.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.PictureEdit25.Properties.Appearance.Options.UseBackColor = true;
            this.PictureEdit25.Properties.Appearance.Options.UseFont = true;
            this.PictureEdit25.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PictureEdit25.Properties.LookAndFeel.TouchUIMode = DevExpress.LookAndFeel.TouchUIMode.True;
            this.PictureEdit25.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.PictureEdit25.Size = new System.Drawing.Size(28, 27);
            this.PictureEdit25.TabIndex = 16;
            // 
            // lklReportSglClassTime
            // 
            this.lklReportSglClassTime.ActiveLinkColor = System.Drawing.Color.Red;
            this.lklReportSglClassTime.AutoSize = true;
            this.lklReportSglClassTime.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lklReportSglClassTime.LinkColor = System.Drawing.Color.Black;
            this.lklReportSglClassTime.Location = new System.Drawing.Point(69, 213);
            this.lklReportSglClassTime.Name = "lklReportSglClassTime";
            this.lklReportSglClassTime.Size = new System.Drawing.Size(129, 15);
            this.lklReportSglClassTime.TabIndex = 15;
            this.lklReportSglClassTime.TabStop = true;
            this.lklReportSglClassTime.Text = "Single Class Timetable";
            this.lklReportSglClassTime.Click += new System.EventHandler(this.lklReportSglClassTime_Click);
            // 
            // PictureEdit22
            // 
            this.PictureEdit22.EditValue = ((object)(resources.GetObject("PictureEdit22.EditValue")));
            this.PictureEdit22.Location = new System.Drawing.Point(34, 168);
            this.PictureEdit22.Name = "PictureEdit22";
            this.PictureEdit22.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.PictureEdit22.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.PictureEdit22.Properties.Appearance.Options.UseBackColor = true;
            this.PictureEdit22.Properties.Appearance.Options.UseFont = true;
            this.PictureEdit22.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PictureEdit22.Properties.LookAndFeel.TouchUIMode = DevExpress.LookAndFeel.TouchUIMode.True;
            this.PictureEdit22.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.PictureEdit22.Size = new System.Drawing.Size(28, 27);
            this.PictureEdit22.TabIndex = 14;
            // 
            // lklReportSglTechrTime
            // 
            this.lklReportSglTechrTime.ActiveLinkColor = System.Drawing.Color.Red;
            this.lklReportSglTechrTime.AutoSize = true;
            this.lklReportSglTechrTime.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lklReportSglTechrTime.LinkColor = System.Drawing.Color.Black;
            this.lklReportSglTechrTime.Location = new System.Drawing.Point(69, 175);
            this.lklReportSglTechrTime.Name = "lklReportSglTechrTime";
            this.lklReportSglTechrTime.Size = new System.Drawing.Size(148, 15);
            this.lklReportSglTechrTime.TabIndex = 13;
            this.lklReportSglTechrTime.TabStop = true;
            this.lklReportSglTechrTime.Text = "Single Teacher Timetable";
            this.lklReportSglTechrTime.Click += new System.EventHandler(this.lklReportSglTechrTime_Click);
            // 
            // PictureEdit21
            // 
            this.PictureEdit21.EditValue = ((object)(resources.GetObject("PictureEdit21.EditValue")));
            this.PictureEdit21.Location = new System.Drawing.Point(34, 132);
            this.PictureEdit21.Name = "PictureEdit21";
            this.PictureEdit21.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.PictureEdit21.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.PictureEdit21.Properties.Appearance.Options.UseBackColor = true;
            this.PictureEdit21.Properties.Appearance.Options.UseFont = true;
            this.PictureEdit21.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PictureEdit21.Properties.LookAndFeel.TouchUIMode = DevExpress.LookAndFeel.TouchUIMode.True;
            this.PictureEdit21.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.PictureEdit21.Size = new System.Drawing.Size(28, 27);
            this.PictureEdit21.TabIndex = 8;
            // 
            // lklReportSubjectWiseTech
            // 
            this.lklReportSubjectWiseTech.ActiveLinkColor = System.Drawing.Color.Red;
            this.lklReportSubjectWiseTech.AutoSize = true;
            this.lklReportSubjectWiseTech.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lklReportSubjectWiseTech.LinkColor = System.Drawing.Color.Black;
            this.lklReportSubjectWiseTech.Location = new System.Drawing.Point(69, 137);
            this.lklReportSubjectWiseTech.Name = "lklReportSubjectWiseTech";
            this.lklReportSubjectWiseTech.Size = new System.Drawing.Size(168, 15);
            this.lklReportSubjectWiseTech.TabIndex = 7;
            this.lklReportSubjectWiseTech.TabStop = true;
            this.lklReportSubjectWiseTech.Text = "Subject Wise Teacher Details";
            this.lklReportSubjectWiseTech.Click += new System.EventHandler(this.lklReportSubjectWiseTech_Click);
            // 
            // PictureEdit14
            // 
            this.PictureEdit14.EditValue = ((object)(resources.GetObject("PictureEdit14.EditValue")));
            this.PictureEdit14.Location = new System.Drawing.Point(34, 95);
            this.PictureEdit14.Name = "PictureEdit14";
            this.PictureEdit14.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.PictureEdit14.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.PictureEdit14.Properties.Appearance.Options.UseBackColor = true;
            this.PictureEdit14.Properties.Appearance.Options.UseFont = true;
            this.PictureEdit14.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PictureEdit14.Properties.LookAndFeel.TouchUIMode = DevExpress.LookAndFeel.TouchUIMode.True;
            this.PictureEdit14.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.PictureEdit14.Size = new System.Drawing.Size(28, 27);
            this.PictureEdit14.TabIndex = 6;
            // 
            // lklReportTeacherAllot
            // 
            this.lklReportTeacherAllot.ActiveLinkColor = System.Drawing.Color.Red;
            this.lklReportTeacherAllot.AutoSize = true;
            this.lklReportTeacherAllot.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lklReportTeacherAllot.LinkColor = System.Drawing.Color.Black;
            this.lklReportTeacherAllot.Location = new System.Drawing.Point(69, 100);
            this.lklReportTeacherAllot.Name = "lklReportTeacherAllot";
            this.lklReportTeacherAllot.Size = new System.Drawing.Size(152, 15);
            this.lklReportTeacherAllot.TabIndex = 5;
            this.lklReportTeacherAllot.TabStop = true;
            this.lklReportTeacherAllot.Text = "Teacher Allotment Details";
            this.lklReportTeacherAllot.Click += new System.EventHandler(this.lklReportTeacherAllot_Click);
            // 
            // PictureEdit19
            // 
            this.PictureEdit19.EditValue = ((object)(resources.GetObject("PictureEdit19.EditValue")));
            this.PictureEdit19.Location = new System.Drawing.Point(34, 58);
            this.PictureEdit19.Name = "PictureEdit19";
            this.PictureEdit19.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.PictureEdit19.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.PictureEdit19.Properties.Appearance.Options.UseBackColor = true;
            this.PictureEdit19.Properties.Appearance.Options.UseFont = true;
            this.PictureEdit19.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PictureEdit19.Properties.LookAndFeel.TouchUIMode = DevExpress.LookAndFeel.TouchUIMode.True;
            this.PictureEdit19.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.PictureEdit19.Size = new System.Drawing.Size(28, 27);
            this.PictureEdit19.TabIndex = 4;
            // 
            // lklReportClassAllot
            // 
            this.lklReportClassAllot.ActiveLinkColor = System.Drawing.Color.Red;
            this.lklReportClassAllot.AutoSize = true;
            this.lklReportClassAllot.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lklReportClassAllot.LinkColor = System.Drawing.Color.Black;
            this.lklReportClassAllot.Location = new System.Drawing.Point(69, 65);
            this.lklReportClassAllot.Name = "lklReportClassAllot";
            this.lklReportClassAllot.Size = new System.Drawing.Size(133, 15);
            this.lklReportClassAllot.TabIndex = 0;
            this.lklReportClassAllot.TabStop = true;
            this.lklReportClassAllot.Text = "Class Allotment Details";
            this.lklReportClassAllot.Click += new System.EventHandler(this.lklReportClassAllot_Click);
            // 
            // grbReport2
            // 
            this.grbReport2.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.grbReport2.Appearance.Options.UseFont = true;
            this.grbReport2.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grbReport2.AppearanceCaption.Options.UseFont = true;
            this.grbReport2.Controls.Add(this.lklPriv2);
            this.grbReport2.Controls.Add(this.lklNext2);
            this.grbReport2.Controls.Add(this.PictureEdit28_WT);
            this.grbReport2.Controls.Add(this.lklReportWithTechr);
            this.grbReport2.Controls.Add(this.PictureEdit29_WoT);
            this.grbReport2.Controls.Add(this.lklReportWithoutTechr);
            this.grbReport2.Controls.Add(this.PictureEdit30);
            this.grbReport2.Controls.Add(this.lklReportClass);
            this.grbReport2.Controls.Add(this.PictureEdit31_Ws);
            this.grbReport2.Controls.Add(this.lklReportTeacherWithsub);
            this.grbReport2.Controls.Add(this.PictureEdit32_WoS);
            this.grbReport2.Controls.Add(this.lklReportTecherWithoutSub);
            this.grbReport2.Controls.Add(this.PictureEdit33);
            this.grbReport2.Controls.Add(this.lklReportTecher);
            this.grbReport2.Location = new System.Drawing.Point(421, 134);
            this.grbReport2.Name = "grbReport2";
            this.grbReport2.Size = new System.Drawing.Size(300, 338);
            this.grbReport2.TabIndex = 22;
            this.grbReport2.Text = "Report";
            // 
            // lklPriv2
            // 
            this.lklPriv2.AutoSize = true;
            this.lklPriv2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lklPriv2.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lklPriv2.LinkColor = System.Drawing.Color.Black;
            this.lklPriv2.Location = new System.Drawing.Point(212, 303);
            this.lklPriv2.Name = "lklPriv2";
            this.lklPriv2.Size = new System.Drawing.Size(23, 15);
            this.lklPriv2.TabIndex = 19;
            this.lklPriv2.TabStop = true;
            this.lklPriv2.Text = "<<";
            this.lklPriv2.Click += new System.EventHandler(this.lklPriv2_Click);
            // 
            // lklNext2
            // 
            this.lklNext2.AutoSize = true;
            this.lklNext2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lklNext2.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lklNext2.LinkColor = System.Drawing.Color.Black;
            this.lklNext2.Location = new System.Drawing.Point(243, 303);
            this.lklNext2.Name = "lklNext2";
            this.lklNext2.Size = new System.Drawing.Size(23, 15);
            this.lklNext2.TabIndex = 19;
            this.lklNext2.TabStop = true;
            this.lklNext2.Text = ">>";
            this.lklNext2.Click += new System.EventHandler(this.lklNext2_Click);
            // 
            // PictureEdit28_WT
            // 
            this.PictureEdit28_WT.EditValue = ((object)(resources.GetObject("PictureEdit28_WT.EditValue")));
            this.PictureEdit28_WT.Location = new System.Drawing.Point(72, 242);
            this.PictureEdit28_WT.Name = "PictureEdit28_WT";
            this.PictureEdit28_WT.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.PictureEdit28_WT.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.PictureEdit28_WT.Properties.Appearance.Options.UseBackColor = true;
            this.PictureEdit28_WT.Properties.Appearance.Options.UseFont = true;
            this.PictureEdit28_WT.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PictureEdit28_WT.Properties.LookAndFeel.TouchUIMode = DevExpress.LookAndFeel.TouchUIMode.True;
            this.PictureEdit28_WT.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.PictureEdit28_WT.Size = new System.Drawing.Size(28, 27);
            this.PictureEdit28_WT.TabIndex = 14;
            // 
            // lklReportWithTechr
            // 
            this.lklReportWithTechr.ActiveLinkColor = System.Drawing.Color.Red;
            this.lklReportWithTechr.AutoSize = true;
            this.lklReportWithTechr.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lklReportWithTechr.LinkColor = System.Drawing.Color.Black;
            this.lklReportWithTechr.Location = new System.Drawing.Point(107, 250);
            this.lklReportWithTechr.Name = "lklReportWithTechr";
            this.lklReportWithTechr.Size = new System.Drawing.Size(82, 15);
            this.lklReportWithTechr.TabIndex = 13;
            this.lklReportWithTechr.TabStop = true;
            this.lklReportWithTechr.Text = "With Teacher";
            this.lklReportWithTechr.Click += new System.EventHandler(this.lklReportWithTechr_Click);
            // 
            // PictureEdit29_WoT
            // 
            this.PictureEdit29_WoT.EditValue = ((object)(resources.GetObject("PictureEdit29_WoT.EditValue")));
            this.PictureEdit29_WoT.Location = new System.Drawing.Point(72, 207);
            this.PictureEdit29_WoT.Name = "PictureEdit29_WoT";
            this.PictureEdit29_WoT.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.PictureEdit29_WoT.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.PictureEdit29_WoT.Properties.Appearance.Options.UseBackColor = true;
            this.PictureEdit29_WoT.Properties.Appearance.Options.UseFont = true;
            this.PictureEdit29_WoT.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PictureEdit29_WoT.Properties.LookAndFeel.TouchUIMode = DevExpress.LookAndFeel.TouchUIMode.True;
            this.PictureEdit29_WoT.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.PictureEdit29_WoT.Size = new System.Drawing.Size(28, 27);
            this.PictureEdit29_WoT.TabIndex = 12;
            // 
            // lklReportWithoutTechr
            // 
            this.lklReportWithoutTechr.ActiveLinkColor = System.Drawing.Color.Red;
            this.lklReportWithoutTechr.AutoSize = true;
            this.lklReportWithoutTechr.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lklReportWithoutTechr.LinkColor = System.Drawing.Color.Black;
            this.lklReportWithoutTechr.Location = new System.Drawing.Point(107, 214);
            this.lklReportWithoutTechr.Name = "lklReportWithoutTechr";
            this.lklReportWithoutTechr.Size = new System.Drawing.Size(101, 15);
            this.lklReportWithoutTechr.TabIndex = 11;
            this.lklReportWithoutTechr.TabStop = true;
            this.lklReportWithoutTechr.Text = "Without Teacher";
            this.lklReportWithoutTechr.Click += new System.EventHandler(this.lklReportWithoutTechr_Click);
            // 
            // PictureEdit30
            // 
            this.PictureEdit30.EditValue = ((object)(resources.GetObject("PictureEdit30.EditValue")));
            this.PictureEdit30.Location = new System.Drawing.Point(34, 167);
            this.PictureEdit30.Name = "PictureEdit30";
            this.PictureEdit30.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.PictureEdit30.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.PictureEdit30.Properties.Appearance.Options.UseBackColor = true;
            this.PictureEdit30.Properties.Appearance.Options.UseFont = true;
            this.PictureEdit30.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PictureEdit30.Properties.LookAndFeel.TouchUIMode = DevExpress.LookAndFeel.TouchUIMode.True;
            this.PictureEdit30.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.PictureEdit30.Size = new System.Drawing.Size(28, 27);
            this.PictureEdit30.TabIndex = 10;
            // 
            // lklReportClass
            // 
            this.lklReportClass.ActiveLinkColor = System.Drawing.Color.Red;
            this.lklReportClass.AutoSize = true;
            this.lklReportClass.Enabled = false;
            this.lklReportClass.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lklReportClass.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lklReportClass.LinkColor = System.Drawing.Color.Black;
            this.lklReportClass.Location = new System.Drawing.Point(70, 175);
            this.lklReportClass.Name = "lklReportClass";
            this.lklReportClass.Size = new System.Drawing.Size(131, 15);
            this.lklReportClass.TabIndex = 9;
            this.lklReportClass.TabStop = true;
            this.lklReportClass.Text = "Whole Class Timetable";
            // 
            // PictureEdit31_Ws
            // 
            this.PictureEdit31_Ws.EditValue = ((object)(resources.GetObject("PictureEdit31_Ws.EditValue")));
            this.PictureEdit31_Ws.Location = new System.Drawing.Point(72, 133);
            this.PictureEdit31_Ws.Name = "PictureEdit31_Ws";
            this.PictureEdit31_Ws.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.PictureEdit31_Ws.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.PictureEdit31_Ws.Properties.Appearance.Options.UseBackColor = true;
            this.PictureEdit31_Ws.Properties.Appearance.Options.UseFont = true;
            this.PictureEdit31_Ws.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PictureEdit31_Ws.Properties.LookAndFeel.TouchUIMode = DevExpress.LookAndFeel.TouchUIMode.True;
            this.PictureEdit31_Ws.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.PictureEdit31_Ws.Size = new System.Drawing.Size(28, 27);
            this.PictureEdit31_Ws.TabIndex = 8;
            // 
            // lklReportTeacherWithsub
            // 
            this.lklReportTeacherWithsub.ActiveLinkColor = System.Drawing.Color.Red;
            this.lklReportTeacherWithsub.AutoSize = true;
            this.lklReportTeacherWithsub.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lklReportTeacherWithsub.LinkColor = System.Drawing.Color.Black;
            this.lklReportTeacherWithsub.Location = new System.Drawing.Point(108, 140);
            this.lklReportTeacherWithsub.Name = "lklReportTeacherWithsub";
            this.lklReportTeacherWithsub.Size = new System.Drawing.Size(79, 15);
            this.lklReportTeacherWithsub.TabIndex = 7;
            this.lklReportTeacherWithsub.TabStop = true;
            this.lklReportTeacherWithsub.Text = "With Subject";
            this.lklReportTeacherWithsub.Click += new System.EventHandler(this.lklReportClassWithsub_Click);
            // 
            // PictureEdit32_WoS
            // 
            this.PictureEdit32_WoS.EditValue = ((object)(resources.GetObject("PictureEdit32_WoS.EditValue")));
            this.PictureEdit32_WoS.Location = new System.Drawing.Point(72, 95);
            this.PictureEdit32_WoS.Name = "PictureEdit32_WoS";
            this.PictureEdit32_WoS.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.PictureEdit32_WoS.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.PictureEdit32_WoS.Properties.Appearance.Options.UseBackColor = true;
            this.PictureEdit32_WoS.Properties.Appearance.Options.UseFont = true;
            this.PictureEdit32_WoS.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PictureEdit32_WoS.Properties.LookAndFeel.TouchUIMode = DevExpress.LookAndFeel.TouchUIMode.True;
            this.PictureEdit32_WoS.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.PictureEdit32_WoS.Size = new System.Drawing.Size(28, 27);
            this.PictureEdit32_WoS.TabIndex = 6;
            // 
            // lklReportTecherWithoutSub
            // 
            this.lklReportTecherWithoutSub.ActiveLinkColor = System.Drawing.Color.Red;
            this.lklReportTecherWithoutSub.AutoSize = true;
            this.lklReportTecherWithoutSub.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lklReportTecherWithoutSub.LinkColor = System.Drawing.Color.Black;
            this.lklReportTecherWithoutSub.Location = new System.Drawing.Point(107, 102);
            this.lklReportTecherWithoutSub.Name = "lklReportTecherWithoutSub";
            this.lklReportTecherWithoutSub.Size = new System.Drawing.Size(98, 15);
            this.lklReportTecherWithoutSub.TabIndex = 5;
            this.lklReportTecherWithoutSub.TabStop = true;
            this.lklReportTecherWithoutSub.Text = "Without Subject";
            this.lklReportTecherWithoutSub.Click += new System.EventHandler(this.lklReportTecherWithoutSub_Click);
            // 
            // PictureEdit33
            // 
            this.PictureEdit33.EditValue = ((object)(resources.GetObject("PictureEdit33.EditValue")));
            this.PictureEdit33.Location = new System.Drawing.Point(34, 59);
            this.PictureEdit33.Name = "PictureEdit33";
            this.PictureEdit33.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.PictureEdit33.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.PictureEdit33.Properties.Appearance.Options.UseBackColor = true;
            this.PictureEdit33.Properties.Appearance.Options.UseFont = true;
            this.PictureEdit33.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PictureEdit33.Properties.LookAndFeel.TouchUIMode = DevExpress.LookAndFeel.TouchUIMode.True;
            this.PictureEdit33.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.PictureEdit33.Size = new System.Drawing.Size(28, 27);
            this.PictureEdit33.TabIndex = 4;
            // 
            // lklReportTecher
            // 
            this.lklReportTecher.ActiveLinkColor = System.Drawing.Color.Red;
            this.lklReportTecher.AutoSize = true;
            this.lklReportTecher.Enabled = false;
            this.lklReportTecher.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lklReportTecher.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lklReportTecher.LinkColor = System.Drawing.Color.Black;
            this.lklReportTecher.Location = new System.Drawing.Point(69, 67);
            this.lklReportTecher.Name = "lklReportTecher";
            this.lklReportTecher.Size = new System.Drawing.Size(150, 15);
            this.lklReportTecher.TabIndex = 0;
            this.lklReportTecher.TabStop = true;
            this.lklReportTecher.Text = "Whole Teacher Timetable";
            // 
            // grbReport3
            // 
            this.grbReport3.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grbReport3.Appearance.Options.UseFont = true;
            this.grbReport3.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grbReport3.AppearanceCaption.Options.UseFont = true;
            this.grbReport3.Controls.Add(this.PictureEdit26);
            this.grbReport3.Controls.Add(this.lklReportExtraWorkTrDtls);
            this.grbReport3.Controls.Add(this.PictureEdit27);
            this.grbReport3.Controls.Add(this.lklReportLeaveTechr);
            this.grbReport3.Controls.Add(this.lklPriv);
            this.grbReport3.Controls.Add(this.PictureEdit36);
            this.grbReport3.Controls.Add(this.lklReportSubstiList);
            this.grbReport3.Controls.Add(this.PictureEdit23);
            this.grbReport3.Controls.Add(this.PictureEdit37);
            this.grbReport3.Controls.Add(this.lklReportClasTechr);
            this.grbReport3.Controls.Add(this.lklReportFreeTeachr);
            this.grbReport3.Controls.Add(this.PictureEdit20);
            this.grbReport3.Controls.Add(this.lklReportTeachrAddr);
            this.grbReport3.Location = new System.Drawing.Point(421, 134);
            this.grbReport3.Name = "grbReport3";
            this.grbReport3.Size = new System.Drawing.Size(300, 338);
            this.grbReport3.TabIndex = 23;
            this.grbReport3.Text = "Report";
            // 
            // PictureEdit26
            // 
            this.PictureEdit26.EditValue = ((object)(resources.GetObject("PictureEdit26.EditValue")));
            this.PictureEdit26.Location = new System.Drawing.Point(34, 242);
            this.PictureEdit26.Name = "PictureEdit26";
            this.PictureEdit26.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.PictureEdit26.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.PictureEdit26.Properties.Appearance.Options.UseBackColor = true;
            this.PictureEdit26.Properties.Appearance.Options.UseFont = true;
            this.PictureEdit26.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PictureEdit26.Properties.LookAndFeel.TouchUIMode = DevExpress.LookAndFeel.TouchUIMode.True;
            this.PictureEdit26.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.PictureEdit26.Size = new System.Drawing.Size(28, 27);
            this.PictureEdit26.TabIndex = 23;
            // 
            // lklReportExtraWorkTrDtls
            // 
            this.lklReportExtraWorkTrDtls.ActiveLinkColor = System.Drawing.Color.Red;
            this.lklReportExtraWorkTrDtls.AutoSize = true;
            this.lklReportExtraWorkTrDtls.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lklReportExtraWorkTrDtls.LinkColor = System.Drawing.Color.Black;
            this.lklReportExtraWorkTrDtls.Location = new System.Drawing.Point(69, 251);
            this.lklReportExtraWorkTrDtls.Name = "lklReportExtraWorkTrDtls";
            this.lklReportExtraWorkTrDtls.Size = new System.Drawing.Size(159, 15);
            this.lklReportExtraWorkTrDtls.TabIndex = 22;
            this.lklReportExtraWorkTrDtls.TabStop = true;
            this.lklReportExtraWorkTrDtls.Text = "Extra Work Teacher Details";
            this.lklReportExtraWorkTrDtls.Click += new System.EventHandler(this.lklReportExtraWorkTrDtls_Click);
            // 
            // PictureEdit27
            // 
            this.PictureEdit27.EditValue = ((object)(resources.GetObject("PictureEdit27.EditValue")));
            this.PictureEdit27.Location = new System.Drawing.Point(34, 205);
            this.PictureEdit27.Name = "PictureEdit27";
            this.PictureEdit27.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.PictureEdit27.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.PictureEdit27.Properties.Appearance.Options.UseBackColor = true;
            this.PictureEdit27.Properties.Appearance.Options.UseFont = true;
            this.PictureEdit27.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PictureEdit27.Properties.LookAndFeel.TouchUIMode = DevExpress.LookAndFeel.TouchUIMode.True;
            this.PictureEdit27.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.PictureEdit27.Size = new System.Drawing.Size(28, 27);
            this.PictureEdit27.TabIndex = 21;
            // 
            // lklReportLeaveTechr
            // 
            this.lklReportLeaveTechr.ActiveLinkColor = System.Drawing.Color.Red;
            this.lklReportLeaveTechr.AutoSize = true;
            this.lklReportLeaveTechr.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lklReportLeaveTechr.LinkColor = System.Drawing.Color.Black;
            this.lklReportLeaveTechr.Location = new System.Drawing.Point(69, 214);
            this.lklReportLeaveTechr.Name = "lklReportLeaveTechr";
            this.lklReportLeaveTechr.Size = new System.Drawing.Size(110, 15);
            this.lklReportLeaveTechr.TabIndex = 20;
            this.lklReportLeaveTechr.TabStop = true;
            this.lklReportLeaveTechr.Text = "Leave Teacher List";
            this.lklReportLeaveTechr.Click += new System.EventHandler(this.lklReportLeaveTechr_Click);
            // 
            // lklPriv
            // 
            this.lklPriv.AutoSize = true;
            this.lklPriv.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lklPriv.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lklPriv.LinkColor = System.Drawing.Color.Black;
            this.lklPriv.Location = new System.Drawing.Point(212, 303);
            this.lklPriv.Name = "lklPriv";
            this.lklPriv.Size = new System.Drawing.Size(23, 15);
            this.lklPriv.TabIndex = 19;
            this.lklPriv.TabStop = true;
            this.lklPriv.Text = "<<";
            this.lklPriv.Click += new System.EventHandler(this.lklPriv_Click);
            // 
            // PictureEdit36
            // 
            this.PictureEdit36.EditValue = ((object)(resources.GetObject("PictureEdit36.EditValue")));
            this.PictureEdit36.Location = new System.Drawing.Point(34, 168);
            this.PictureEdit36.Name = "PictureEdit36";
            this.PictureEdit36.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.PictureEdit36.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.PictureEdit36.Properties.Appearance.Options.UseBackColor = true;
            this.PictureEdit36.Properties.Appearance.Options.UseFont = true;
            this.PictureEdit36.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PictureEdit36.Properties.LookAndFeel.TouchUIMode = DevExpress.LookAndFeel.TouchUIMode.True;
            this.PictureEdit36.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.PictureEdit36.Size = new System.Drawing.Size(28, 27);
            this.PictureEdit36.TabIndex = 14;
            // 
            // lklReportSubstiList
            // 
            this.lklReportSubstiList.ActiveLinkColor = System.Drawing.Color.Red;
            this.lklReportSubstiList.AutoSize = true;
            this.lklReportSubstiList.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lklReportSubstiList.LinkColor = System.Drawing.Color.Black;
            this.lklReportSubstiList.Location = new System.Drawing.Point(69, 176);
            this.lklReportSubstiList.Name = "lklReportSubstiList";
            this.lklReportSubstiList.Size = new System.Drawing.Size(97, 15);
            this.lklReportSubstiList.TabIndex = 13;
            this.lklReportSubstiList.TabStop = true;
            this.lklReportSubstiList.Text = "Substitution List";
            this.lklReportSubstiList.Click += new System.EventHandler(this.lklReportSubstiList_Click);
            // 
            // PictureEdit23
            // 
            this.PictureEdit23.EditValue = ((object)(resources.GetObject("PictureEdit23.EditValue")));
            this.PictureEdit23.Location = new System.Drawing.Point(34, 95);
            this.PictureEdit23.Name = "PictureEdit23";
            this.PictureEdit23.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.PictureEdit23.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.PictureEdit23.Properties.Appearance.Options.UseBackColor = true;
            this.PictureEdit23.Properties.Appearance.Options.UseFont = true;
            this.PictureEdit23.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PictureEdit23.Properties.LookAndFeel.TouchUIMode = DevExpress.LookAndFeel.TouchUIMode.True;
            this.PictureEdit23.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.PictureEdit23.Size = new System.Drawing.Size(28, 27);
            this.PictureEdit23.TabIndex = 12;
            // 
            // PictureEdit37
            // 
            this.PictureEdit37.EditValue = ((object)(resources.GetObject("PictureEdit37.EditValue")));
            this.PictureEdit37.Location = new System.Drawing.Point(34, 132);
            this.PictureEdit37.Name = "PictureEdit37";
            this.PictureEdit37.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.PictureEdit37.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.PictureEdit37.Properties.Appearance.Options.UseBackColor = true;
            this.PictureEdit37.Properties.Appearance.Options.UseFont = true;
            this.PictureEdit37.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PictureEdit37.Properties.LookAndFeel.TouchUIMode = DevExpress.LookAndFeel.TouchUIMode.True;
            this.PictureEdit37.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.PictureEdit37.Size = new System.Drawing.Size(28, 27);
            this.PictureEdit37.TabIndex = 12;
            // 
            // lklReportClasTechr
            // 
            this.lklReportClasTechr.ActiveLinkColor = System.Drawing.Color.Red;
            this.lklReportClasTechr.AutoSize = true;
            this.lklReportClasTechr.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lklReportClasTechr.LinkColor = System.Drawing.Color.Black;
            this.lklReportClasTechr.Location = new System.Drawing.Point(69, 102);
            this.lklReportClasTechr.Name = "lklReportClasTechr";
            this.lklReportClasTechr.Size = new System.Drawing.Size(103, 15);
            this.lklReportClasTechr.TabIndex = 11;
            this.lklReportClasTechr.TabStop = true;
            this.lklReportClasTechr.Text = "Class Teacher List";
            this.lklReportClasTechr.Click += new System.EventHandler(this.lklReportClasTechr_Click);
            // 
            // lklReportFreeTeachr
            // 
            this.lklReportFreeTeachr.ActiveLinkColor = System.Drawing.Color.Red;
            this.lklReportFreeTeachr.AutoSize = true;
            this.lklReportFreeTeachr.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lklReportFreeTeachr.LinkColor = System.Drawing.Color.Black;
            this.lklReportFreeTeachr.Location = new System.Drawing.Point(69, 139);
            this.lklReportFreeTeachr.Name = "lklReportFreeTeachr";
            this.lklReportFreeTeachr.Size = new System.Drawing.Size(102, 15);
            this.lklReportFreeTeachr.TabIndex = 11;
            this.lklReportFreeTeachr.TabStop = true;
            this.lklReportFreeTeachr.Text = "Free Teacher List";
            this.lklReportFreeTeachr.Click += new System.EventHandler(this.lklReportFreeTeachr_Click);
            // 
            // PictureEdit20
            // 
            this.PictureEdit20.EditValue = ((object)(resources.GetObject("PictureEdit20.EditValue")));
            this.PictureEdit20.Location = new System.Drawing.Point(34, 58);
            this.PictureEdit20.Name = "PictureEdit20";
            this.PictureEdit20.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.PictureEdit20.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.PictureEdit20.Properties.Appearance.Options.UseBackColor = true;
            this.PictureEdit20.Properties.Appearance.Options.UseFont = true;
            this.PictureEdit20.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PictureEdit20.Properties.LookAndFeel.TouchUIMode = DevExpress.LookAndFeel.TouchUIMode.True;
            this.PictureEdit20.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.PictureEdit20.Size = new System.Drawing.Size(28, 27);
            this.PictureEdit20.TabIndex = 10;
            // 
            // lklReportTeachrAddr
            // 
            this.lklReportTeachrAddr.ActiveLinkColor = System.Drawing.Color.Red;
            this.lklReportTeachrAddr.AutoSize = true;
            this.lklReportTeachrAddr.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lklReportTeachrAddr.LinkColor = System.Drawing.Color.Black;
            this.lklReportTeachrAddr.Location = new System.Drawing.Point(69, 64);
            this.lklReportTeachrAddr.Name = "lklReportTeachrAddr";
            this.lklReportTeachrAddr.Size = new System.Drawing.Size(140, 15);
            this.lklReportTeachrAddr.TabIndex = 9;
            this.lklReportTeachrAddr.TabStop = true;
            this.lklReportTeachrAddr.Text = "Teacher Address Details";
            this.lklReportTeachrAddr.Click += new System.EventHandler(this.lklReportTeachrAddr_Click);
            // 
            // lklCreateSchool
            // 
            this.lklCreateSchool.ActiveLinkColor = System.Drawing.Color.Red;
            this.lklCreateSchool.AutoSize = true;
            this.lklCreateSchool.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lklCreateSchool.LinkColor = System.Drawing.Color.Black;
            this.lklCreateSchool.Location = new System.Drawing.Point(69, 64);
            this.lklCreateSchool.Name = "lklCreateSchool";
            this.lklCreateSchool.Size = new System.Drawing.Size(84, 15);
            this.lklCreateSchool.TabIndex = 0;
            this.lklCreateSchool.TabStop = true;
            this.lklCreateSchool.Text = "Create School";
            this.lklCreateSchool.Click += new System.EventHandler(this.lklCreateSchool_Click);
            // 
            // lklSelectSchool
            // 
            this.lklSelectSchool.ActiveLinkColor = System.Drawing.Color.Red;
            this.lklSelectSchool.AutoSize = true;
            this.lklSelectSchool.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lklSelectSchool.LinkColor = System.Drawing.Color.Black;
            this.lklSelectSchool.Location = new System.Drawing.Point(69, 102);
            this.lklSelectSchool.Name = "lklSelectSchool";
            this.lklSelectSchool.Size = new System.Drawing.Size(82, 15);
            this.lklSelectSchool.TabIndex = 1;
            this.lklSelectSchool.TabStop = true;
            this.lklSelectSchool.Text = "Select School";
            this.lklSelectSchool.Click += new System.EventHandler(this.lklSelectSchool_Click);
            // 
            // lklDeleteSchool
            // 
            this.lklDeleteSchool.ActiveLinkColor = System.Drawing.Color.Red;
            this.lklDeleteSchool.AutoSize = true;
            this.lklDeleteSchool.Enabled = false;
            this.lklDeleteSchool.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lklDeleteSchool.LinkColor = System.Drawing.Color.Black;
            this.lklDeleteSchool.Location = new System.Drawing.Point(69, 176);
            this.lklDeleteSchool.Name = "lklDeleteSchool";
            this.lklDeleteSchool.Size = new System.Drawing.Size(85, 15);
            this.lklDeleteSchool.TabIndex = 2;
            this.lklDeleteSchool.TabStop = true;
            this.lklDeleteSchool.Text = "Delete School";
            this.lklDeleteSchool.Click += new System.EventHandler(this.lklDeleteSchool_Click);
            // 
            // lklBackUp
            // 
            this.lklBackUp.ActiveLinkColor = System.Drawing.Color.Red;
            this.lklBackUp.AutoSize = true;
            this.lklBackUp.Enabled = false;
            this.lklBackUp.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lklBackUp.LinkColor = System.Drawing.Color.Black;
            this.lklBackUp.Location = new System.Drawing.Point(69, 250);
            this.lklBackUp.Name = "lklBackUp";
            this.lklBackUp.Size = new System.Drawing.Size(53, 15);
            this.lklBackUp.TabIndex = 3;
            this.lklBackUp.TabStop = true;
            this.lklBackUp.Text = "Back Up";
            this.lklBackUp.Click += new System.EventHandler(this.lklBackUp_Click);
            // 
            // grbSchool
            // 
            this.grbSchool.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.grbSchool.Appearance.Options.UseFont = true;
            this.grbSchool.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grbSchool.AppearanceCaption.Options.UseFont = true;
            this.grbSchool.Controls.Add(this.lklCloseSchool);
            this.grbSchool.Controls.Add(this.lklEditSchool);
            this.grbSchool.Controls.Add(this.imgschool6);
            this.grbSchool.Controls.Add(this.imgSchool5);
            this.grbSchool.Controls.Add(this.imgSchool4);
            this.grbSchool.Controls.Add(this.imgSchool3);
            this.grbSchool.Controls.Add(this.imgSchool2);
            this.grbSchool.Controls.Add(this.imgSchool1);
            this.grbSchool.Controls.Add(this.lklBackUp);
            this.grbSchool.Controls.Add(this.lklDeleteSchool);
            this.grbSchool.Controls.Add(this.lklSelectSchool);
            this.grbSchool.Controls.Add(this.lklCreateSchool);
            this.grbSchool.Location = new System.Drawing.Point(421, 134);
            this.grbSchool.Name = "grbSchool";
            this.grbSchool.Size = new System.Drawing.Size(300, 338);
            this.grbSchool.TabIndex = 16;
            this.grbSchool.Text = "School";
            // 
            // lklCloseSchool
            // 
            this.lklCloseSchool.ActiveLinkColor = System.Drawing.Color.Red;
            this.lklCloseSchool.AutoSize = true;
            this.lklCloseSchool.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lklCloseSchool.LinkColor = System.Drawing.Color.Black;
            this.lklCloseSchool.Location = new System.Drawing.Point(69, 213);
            this.lklCloseSchool.Name = "lklCloseSchool";
            this.lklCloseSchool.Size = new System.Drawing.Size(76, 15);
            this.lklCloseSchool.TabIndex = 11;
            this.lklCloseSchool.TabStop = true;
            this.lklCloseSchool.Text = "Close School";
            this.lklCloseSchool.Click += new System.EventHandler(this.lklCloseSchool_Click);
            // 
            // lklEditSchool
            // 
            this.lklEditSchool.ActiveLinkColor = System.Drawing.Color.Red;
            this.lklEditSchool.AutoSize = true;
            this.lklEditSchool.Enabled = false;
            this.lklEditSchool.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lklEditSchool.LinkColor = System.Drawing.Color.Black;
            this.lklEditSchool.Location = new System.Drawing.Point(69, 139);
            this.lklEditSchool.Name = "lklEditSchool";
            this.lklEditSchool.Size = new System.Drawing.Size(68, 15);
            this.lklEditSchool.TabIndex = 10;
            this.lklEditSchool.TabStop = true;
            this.lklEditSchool.Text = "Edit School";
            this.lklEditSchool.Click += new System.EventHandler(this.lklEditSchool_Click);
            // 
            // imgschool6
            // 
            this.imgschool6.EditValue = ((object)(resources.GetObject("imgschool6.EditValue")));
            this.imgschool6.Location = new System.Drawing.Point(34, 242);
            this.imgschool6.Name = "imgschool6";
            this.imgschool6.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.imgschool6.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.imgschool6.Properties.Appearance.Options.UseBackColor = true;
            this.imgschool6.Properties.Appearance.Options.UseFont = true;
            this.imgschool6.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.imgschool6.Properties.LookAndFeel.TouchUIMode = DevExpress.LookAndFeel.TouchUIMode.True;
            this.imgschool6.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.imgschool6.Size = new System.Drawing.Size(28, 27);
            this.imgschool6.TabIndex = 9;
            // 
            // imgSchool5
            // 
            this.imgSchool5.EditValue = ((object)(resources.GetObject("imgSchool5.EditValue")));
            this.imgSchool5.Location = new System.Drawing.Point(34, 205);
            this.imgSchool5.Name = "imgSchool5";
            this.imgSchool5.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.imgSchool5.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.imgSchool5.Properties.Appearance.Options.UseBackColor = true;
            this.imgSchool5.Properties.Appearance.Options.UseFont = true;
            this.imgSchool5.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.imgSchool5.Properties.LookAndFeel.TouchUIMode = DevExpress.LookAndFeel.TouchUIMode.True;
            this.imgSchool5.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.imgSchool5.Size = new System.Drawing.Size(28, 27);
            this.imgSchool5.TabIndex = 8;
            // 
            // imgSchool4
            // 
            this.imgSchool4.EditValue = ((object)(resources.GetObject("imgSchool4.EditValue")));
            this.imgSchool4.Location = new System.Drawing.Point(34, 168);
            this.imgSchool4.Name = "imgSchool4";
            this.imgSchool4.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.imgSchool4.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.imgSchool4.Properties.Appearance.Options.UseBackColor = true;
            this.imgSchool4.Properties.Appearance.Options.UseFont = true;
            this.imgSchool4.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.imgSchool4.Properties.LookAndFeel.TouchUIMode = DevExpress.LookAndFeel.TouchUIMode.True;
            this.imgSchool4.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.imgSchool4.Size = new System.Drawing.Size(28, 27);
            this.imgSchool4.TabIndex = 7;
            // 
            // imgSchool3
            // 
            this.imgSchool3.EditValue = ((object)(resources.GetObject("imgSchool3.EditValue")));
            this.imgSchool3.Location = new System.Drawing.Point(34, 132);
            this.imgSchool3.Name = "imgSchool3";
            this.imgSchool3.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.imgSchool3.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.imgSchool3.Properties.Appearance.Options.UseBackColor = true;
            this.imgSchool3.Properties.Appearance.Options.UseFont = true;
            this.imgSchool3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.imgSchool3.Properties.LookAndFeel.TouchUIMode = DevExpress.LookAndFeel.TouchUIMode.True;
            this.imgSchool3.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.imgSchool3.Size = new System.Drawing.Size(28, 27);
            this.imgSchool3.TabIndex = 6;
            // 
            // imgSchool2
            // 
            this.imgSchool2.EditValue = ((object)(resources.GetObject("imgSchool2.EditValue")));
            this.imgSchool2.Location = new System.Drawing.Point(34, 95);
            this.imgSchool2.Name = "imgSchool2";
            this.imgSchool2.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.imgSchool2.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.imgSchool2.Properties.Appearance.Options.UseBackColor = true;
            this.imgSchool2.Properties.Appearance.Options.UseFont = true;
            this.imgSchool2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.imgSchool2.Properties.LookAndFeel.TouchUIMode = DevExpress.LookAndFeel.TouchUIMode.True;
            this.imgSchool2.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.imgSchool2.Size = new System.Drawing.Size(28, 27);
            this.imgSchool2.TabIndex = 5;
            // 
            // imgSchool1
            // 
            this.imgSchool1.EditValue = ((object)(resources.GetObject("imgSchool1.EditValue")));
            this.imgSchool1.Location = new System.Drawing.Point(34, 58);
            this.imgSchool1.Name = "imgSchool1";
            this.imgSchool1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.imgSchool1.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.imgSchool1.Properties.Appearance.Options.UseBackColor = true;
            this.imgSchool1.Properties.Appearance.Options.UseFont = true;
            this.imgSchool1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.imgSchool1.Properties.LookAndFeel.TouchUIMode = DevExpress.LookAndFeel.TouchUIMode.True;
            this.imgSchool1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.imgSchool1.Size = new System.Drawing.Size(28, 27);
            this.imgSchool1.TabIndex = 4;
            // 
            // pnlUser
            // 
            this.pnlUser.ContentImage = ((System.Drawing.Image)(resources.GetObject("pnlUser.ContentImage")));
            this.pnlUser.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlUser.Location = new System.Drawing.Point(28, 133);
            this.pnlUser.Margin = new System.Windows.Forms.Padding(17, 17, 17, 12);
            this.pnlUser.Name = "pnlUser";
            this.pnlUser.Size = new System.Drawing.Size(83, 82);
            this.pnlUser.TabIndex = 14;
            this.pnlUser.Click += new System.EventHandler(this.pnlUser_Click);
            // 
            // pnlReport
            // 
            this.pnlReport.ContentImage = ((System.Drawing.Image)(resources.GetObject("pnlReport.ContentImage")));
            this.pnlReport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlReport.Location = new System.Drawing.Point(264, 258);
            this.pnlReport.Margin = new System.Windows.Forms.Padding(17, 17, 17, 12);
            this.pnlReport.Name = "pnlReport";
            this.pnlReport.Size = new System.Drawing.Size(83, 82);
            this.pnlReport.TabIndex = 12;
            this.pnlReport.Click += new System.EventHandler(this.pnlReport_Click);
            // 
            // pnlTime
            // 
            this.pnlTime.ContentImage = ((System.Drawing.Image)(resources.GetObject("pnlTime.ContentImage")));
            this.pnlTime.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlTime.Location = new System.Drawing.Point(28, 258);
            this.pnlTime.Margin = new System.Windows.Forms.Padding(17, 17, 17, 12);
            this.pnlTime.Name = "pnlTime";
            this.pnlTime.Size = new System.Drawing.Size(83, 82);
            this.pnlTime.TabIndex = 7;
            this.pnlTime.Click += new System.EventHandler(this.pnlTime_Click);
            // 
            // pnlSubstitn
            // 
            this.pnlSubstitn.ContentImage = ((System.Drawing.Image)(resources.GetObject("pnlSubstitn.ContentImage")));
            this.pnlSubstitn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlSubstitn.Location = new System.Drawing.Point(146, 258);
            this.pnlSubstitn.Margin = new System.Windows.Forms.Padding(17, 17, 17, 12);
            this.pnlSubstitn.Name = "pnlSubstitn";
            this.pnlSubstitn.Size = new System.Drawing.Size(83, 82);
            this.pnlSubstitn.TabIndex = 6;
            this.pnlSubstitn.Click += new System.EventHandler(this.pnlSubstitn_Click);
            // 
            // pnlSettings
            // 
            this.pnlSettings.ContentImage = ((System.Drawing.Image)(resources.GetObject("pnlSettings.ContentImage")));
            this.pnlSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlSettings.Location = new System.Drawing.Point(146, 133);
            this.pnlSettings.Margin = new System.Windows.Forms.Padding(17, 17, 17, 12);
            this.pnlSettings.Name = "pnlSettings";
            this.pnlSettings.Size = new System.Drawing.Size(83, 82);
            this.pnlSettings.TabIndex = 2;
            this.pnlSettings.Click += new System.EventHandler(this.pnlSettings_Click);
            // 
            // pnlAllot
            // 
            this.pnlAllot.ContentImage = ((System.Drawing.Image)(resources.GetObject("pnlAllot.ContentImage")));
            this.pnlAllot.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlAllot.Location = new System.Drawing.Point(264, 133);
            this.pnlAllot.Margin = new System.Windows.Forms.Padding(17, 17, 17, 12);
            this.pnlAllot.Name = "pnlAllot";
            this.pnlAllot.Size = new System.Drawing.Size(83, 82);
            this.pnlAllot.TabIndex = 2;
            this.pnlAllot.Click += new System.EventHandler(this.pnlAllot_Click);
            // 
            // pnlSchool
            // 
            this.pnlSchool.ContentImage = ((System.Drawing.Image)(resources.GetObject("pnlSchool.ContentImage")));
            this.pnlSchool.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlSchool.Location = new System.Drawing.Point(28, 376);
            this.pnlSchool.Margin = new System.Windows.Forms.Padding(17, 17, 17, 12);
            this.pnlSchool.Name = "pnlSchool";
            this.pnlSchool.Size = new System.Drawing.Size(83, 82);
            this.pnlSchool.TabIndex = 1;
            this.pnlSchool.Click += new System.EventHandler(this.pnlSchool_Click);
            this.pnlSchool.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlSchool_Paint);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labelControl1);
            this.panel1.Controls.Add(this.lblAddress);
            this.panel1.Controls.Add(this.lblCompany);
            this.panel1.Controls.Add(this.pctTimeTable);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(758, 113);
            this.panel1.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Location = new System.Drawing.Point(264, 85);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(196, 23);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = "Time Table Management";
            this.labelControl1.Visible = false;
            // 
            // lblAddress
            // 
            this.lblAddress.Appearance.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAddress.Location = new System.Drawing.Point(203, 65);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(357, 14);
            this.lblAddress.TabIndex = 2;
            this.lblAddress.Text = "12 Example Street, Sampleville - 000000";
            this.lblAddress.Visible = false;
            // 
            // lblCompany
            // 
            this.lblCompany.Appearance.Font = new System.Drawing.Font("Calibri", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompany.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblCompany.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblCompany.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.lblCompany.LineVisible = true;
            this.lblCompany.Location = new System.Drawing.Point(126, 12);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(577, 33);
            this.lblCompany.TabIndex = 1;
            this.lblCompany.Text = "Contoso Education Systems";
            // 
            // pctTimeTable
            // 
            this.pctTimeTable.EditValue = global::ZalroTor.Module.TT.Properties.Resources.logo;
            this.pctTimeTable.Location = new System.Drawing.Point(249, 51);
            this.pctTimeTable.Name = "pctTimeTable";
            this.pctTimeTable.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pctTimeTable.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.pctTimeTable.Properties.Appearance.Options.UseBackColor = true;
            this.pctTimeTable.Properties.Appearance.Options.UseFont = true;
            this.pctTimeTable.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.pctTimeTable.Properties.AppearanceDisabled.Options.UseFont = true;
            this.pctTimeTable.Properties.AppearanceFocused.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.pctTimeTable.Properties.AppearanceFocused.Options.UseFont = true;
            this.pctTimeTable.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.pctTimeTable.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.pctTimeTable.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pctTimeTable.Properties.LookAndFeel.TouchUIMode = DevExpress.LookAndFeel.TouchUIMode.True;
            this.pctTimeTable.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.pctTimeTable.Size = new System.Drawing.Size(234, 62);
            this.pctTimeTable.TabIndex = 0;
            // 
            // panelControl1
            // 
            this.panelControl1.ContentImage = ((System.Drawing.Image)(resources.GetObject("panelControl1.ContentImage")));
            this.panelControl1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelControl1.Location = new System.Drawing.Point(264, 376);
            this.panelControl1.Margin = new System.Windows.Forms.Padding(17, 17, 17, 12);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(83, 82);
            this.panelControl1.TabIndex = 24;
            this.panelControl1.Click += new System.EventHandler(this.panelControl1_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl2.Location = new System.Drawing.Point(288, 469);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(21, 15);
            this.labelControl2.TabIndex = 25;
            this.labelControl2.Text = "Exit";
            // 
            // frmMenu
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(758, 496);
            this.ControlBox = false;
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.pnlUser);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.pnlReport);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.pnlTime);
            this.Controls.Add(this.pnlSubstitn);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pnlSettings);
            this.Controls.Add(this.pnlAllot);
            this.Controls.Add(this.pnlSchool);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.grbReport);
            this.Controls.Add(this.grbReport3);
            this.Controls.Add(this.grbReport2);
            this.Controls.Add(this.grbSettings);
            this.Controls.Add(this.grbSchool);
            this.Controls.Add(this.grbAllotment);
            this.Controls.Add(this.grbSubstitution);
            this.Controls.Add(this.grbTimetable);
            this.Controls.Add(this.grbUser);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "frmMenu";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmMenu_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMenu_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.panel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbSettings)).EndInit();
            this.grbSettings.ResumeLayout(false);
            this.grbSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbAllotment)).EndInit();
            this.grbAllotment.ResumeLayout(false);
            this.grbAllotment.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit7.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit8.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit9.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbTimetable)).EndInit();
            this.grbTimetable.ResumeLayout(false);
            this.grbTimetable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit17.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit16.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit10.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit15.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit11.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit12.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit13.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbSubstitution)).EndInit();
            this.grbSubstitution.ResumeLayout(false);
            this.grbSubstitution.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit18.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbUser)).EndInit();
            this.grbUser.ResumeLayout(false);
            this.grbUser.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbReport)).EndInit();
            this.grbReport.ResumeLayout(false);
            this.grbReport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit24.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit25.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit22.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit21.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit14.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit19.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbReport2)).EndInit();
            this.grbReport2.ResumeLayout(false);
            this.grbReport2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit28_WT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit29_WoT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit30.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit31_Ws.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit32_WoS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit33.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbReport3)).EndInit();
            this.grbReport3.ResumeLayout(false);
            this.grbReport3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit26.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit27.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit36.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit23.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit37.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit20.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbSchool)).EndInit();
            this.grbSchool.ResumeLayout(false);
            this.grbSchool.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgschool6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgSchool5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgSchool4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgSchool3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgSchool2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgSchool1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSubstitn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAllot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSchool)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctTimeTable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
