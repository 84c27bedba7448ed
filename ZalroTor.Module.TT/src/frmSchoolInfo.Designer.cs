namespace ZalroTor.Module.TT
{
    partial class frmSchoolInfo
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.lblSchoolName = new DevExpress.XtraEditors.LabelControl();
            this.txtSchoolName = new System.Windows.Forms.TextBox();
            this.lblAddress = new DevExpress.XtraEditors.LabelControl();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.lblPhoneNo = new DevExpress.XtraEditors.LabelControl();
            this.txtPhoneNo = new System.Windows.Forms.TextBox();
            this.lblHeadmasterName = new DevExpress.XtraEditors.LabelControl();
            this.txtHeadmasterName = new System.Windows.Forms.TextBox();
            this.lblEmailId = new DevExpress.XtraEditors.LabelControl();
            this.txtEmailId = new System.Windows.Forms.TextBox();
            this.lblAcademicYear = new DevExpress.XtraEditors.LabelControl();
            this.txtAcademicYear = new System.Windows.Forms.TextBox();
            this.lblMorningPeriods = new DevExpress.XtraEditors.LabelControl();
            this.nudMorningPeriods = new System.Windows.Forms.NumericUpDown();
            this.lblWebsiteAddress = new DevExpress.XtraEditors.LabelControl();
            this.txtWebsiteAddress = new System.Windows.Forms.TextBox();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.nudMorningPeriods)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSchoolName
            // 
            this.lblSchoolName.Location = new System.Drawing.Point(20, 23);
            this.lblSchoolName.Name = "lblSchoolName";
            this.lblSchoolName.Size = new System.Drawing.Size(110, 13);
            this.lblSchoolName.TabIndex = 0;
            this.lblSchoolName.Text = "School Name";
            // 
            // txtSchoolName
            // 
            this.txtSchoolName.Location = new System.Drawing.Point(150, 20);
            this.txtSchoolName.Name = "txtSchoolName";
            this.txtSchoolName.Size = new System.Drawing.Size(230, 21);
            this.txtSchoolName.TabIndex = 1;
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(20, 53);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(110, 13);
            this.lblAddress.TabIndex = 2;
            this.lblAddress.Text = "Address";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(150, 50);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(230, 21);
            this.txtAddress.TabIndex = 3;
            // 
            // lblPhoneNo
            // 
            this.lblPhoneNo.Location = new System.Drawing.Point(20, 83);
            this.lblPhoneNo.Name = "lblPhoneNo";
            this.lblPhoneNo.Size = new System.Drawing.Size(110, 13);
            this.lblPhoneNo.TabIndex = 4;
            this.lblPhoneNo.Text = "Phone Number";
            // 
            // txtPhoneNo
            // 
            this.txtPhoneNo.Location = new System.Drawing.Point(150, 80);
            this.txtPhoneNo.Name = "txtPhoneNo";
            this.txtPhoneNo.Size = new System.Drawing.Size(230, 21);
            this.txtPhoneNo.TabIndex = 5;
            // 
            // lblHeadmasterName
            // 
            this.lblHeadmasterName.Location = new System.Drawing.Point(20, 113);
            this.lblHeadmasterName.Name = "lblHeadmasterName";
            this.lblHeadmasterName.Size = new System.Drawing.Size(110, 13);
            this.lblHeadmasterName.TabIndex = 6;
            this.lblHeadmasterName.Text = "Headmaster Name";
            // 
            // txtHeadmasterName
            // 
            this.txtHeadmasterName.Location = new System.Drawing.Point(150, 110);
            this.txtHeadmasterName.Name = "txtHeadmasterName";
            this.txtHeadmasterName.Size = new System.Drawing.Size(230, 21);
            this.txtHeadmasterName.TabIndex = 7;
            // 
            // lblEmailId
            // 
            this.lblEmailId.Location = new System.Drawing.Point(20, 143);
            this.lblEmailId.Name = "lblEmailId";
            this.lblEmailId.Size = new System.Drawing.Size(110, 13);
            this.lblEmailId.TabIndex = 8;
            this.lblEmailId.Text = "Email ID";
            // 
            // txtEmailId
            // 
            this.txtEmailId.Location = new System.Drawing.Point(150, 140);
            this.txtEmailId.Name = "txtEmailId";
            this.txtEmailId.Size = new System.Drawing.Size(230, 21);
            this.txtEmailId.TabIndex = 9;
            // 
            // lblAcademicYear
            // 
            this.lblAcademicYear.Location = new System.Drawing.Point(20, 173);
            this.lblAcademicYear.Name = "lblAcademicYear";
            this.lblAcademicYear.Size = new System.Drawing.Size(110, 13);
            this.lblAcademicYear.TabIndex = 10;
            this.lblAcademicYear.Text = "Academic Year";
            // 
            // txtAcademicYear
            // 
            this.txtAcademicYear.Location = new System.Drawing.Point(150, 170);
            this.txtAcademicYear.Name = "txtAcademicYear";
            this.txtAcademicYear.Size = new System.Drawing.Size(230, 21);
            this.txtAcademicYear.TabIndex = 11;
            // 
            // lblMorningPeriods
            // 
            this.lblMorningPeriods.Location = new System.Drawing.Point(20, 203);
            this.lblMorningPeriods.Name = "lblMorningPeriods";
            this.lblMorningPeriods.Size = new System.Drawing.Size(110, 13);
            this.lblMorningPeriods.TabIndex = 12;
            this.lblMorningPeriods.Text = "Morning Periods";
            // 
            // nudMorningPeriods
            // 
            this.nudMorningPeriods.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.nudMorningPeriods.Location = new System.Drawing.Point(150, 200);
            this.nudMorningPeriods.Name = "nudMorningPeriods";
            this.nudMorningPeriods.Size = new System.Drawing.Size(60, 21);
            this.nudMorningPeriods.TabIndex = 13;
            // 
            // lblWebsiteAddress
            // 
            this.lblWebsiteAddress.Location = new System.Drawing.Point(20, 233);
            this.lblWebsiteAddress.Name = "lblWebsiteAddress";
            this.lblWebsiteAddress.Size = new System.Drawing.Size(110, 13);
            this.lblWebsiteAddress.TabIndex = 14;
            this.lblWebsiteAddress.Text = "Website";
            // 
            // txtWebsiteAddress
            // 
            this.txtWebsiteAddress.Location = new System.Drawing.Point(150, 230);
            this.txtWebsiteAddress.Name = "txtWebsiteAddress";
            this.txtWebsiteAddress.Size = new System.Drawing.Size(230, 21);
            this.txtWebsiteAddress.TabIndex = 15;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(20, 263);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(110, 13);
            this.lblDescription.TabIndex = 16;
            this.lblDescription.Text = "Description";
            // 
            // txtDescription
            // 
            this.txtDescription.Multiline = true;
            this.txtDescription.Location = new System.Drawing.Point(150, 260);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(230, 40);
            this.txtDescription.TabIndex = 17;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(210, 315);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 27);
            this.btnSave.TabIndex = 18;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(300, 315);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 27);
            this.btnClose.TabIndex = 19;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmSchoolInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(400, 360);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.txtWebsiteAddress);
            this.Controls.Add(this.lblWebsiteAddress);
            this.Controls.Add(this.nudMorningPeriods);
            this.Controls.Add(this.lblMorningPeriods);
            this.Controls.Add(this.txtAcademicYear);
            this.Controls.Add(this.lblAcademicYear);
            this.Controls.Add(this.txtEmailId);
            this.Controls.Add(this.lblEmailId);
            this.Controls.Add(this.txtHeadmasterName);
            this.Controls.Add(this.lblHeadmasterName);
            this.Controls.Add(this.txtPhoneNo);
            this.Controls.Add(this.lblPhoneNo);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.txtSchoolName);
            this.Controls.Add(this.lblSchoolName);
            this.Name = "frmSchoolInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Create School";
            this.Load += new System.EventHandler(this.frmSchoolInfo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudMorningPeriods)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblSchoolName;
        private System.Windows.Forms.TextBox txtSchoolName;
        private DevExpress.XtraEditors.LabelControl lblAddress;
        private System.Windows.Forms.TextBox txtAddress;
        private DevExpress.XtraEditors.LabelControl lblPhoneNo;
        private System.Windows.Forms.TextBox txtPhoneNo;
        private DevExpress.XtraEditors.LabelControl lblHeadmasterName;
        private System.Windows.Forms.TextBox txtHeadmasterName;
        private DevExpress.XtraEditors.LabelControl lblEmailId;
        private System.Windows.Forms.TextBox txtEmailId;
        private DevExpress.XtraEditors.LabelControl lblAcademicYear;
        private System.Windows.Forms.TextBox txtAcademicYear;
        private DevExpress.XtraEditors.LabelControl lblMorningPeriods;
        private System.Windows.Forms.NumericUpDown nudMorningPeriods;
        private DevExpress.XtraEditors.LabelControl lblWebsiteAddress;
        private System.Windows.Forms.TextBox txtWebsiteAddress;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private System.Windows.Forms.TextBox txtDescription;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnClose;
    }
}
