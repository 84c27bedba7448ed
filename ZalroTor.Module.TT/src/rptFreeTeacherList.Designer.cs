namespace ZalroTor.Module.TT
{
    partial class rptFreeTeacherList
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
            this.lblSchool = new DevExpress.XtraEditors.LabelControl();
            this.lblDay = new DevExpress.XtraEditors.LabelControl();
            this.cmbDay = new System.Windows.Forms.ComboBox();
            this.lblPeriod = new DevExpress.XtraEditors.LabelControl();
            this.nudPeriod = new System.Windows.Forms.NumericUpDown();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.dgvReport = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.nudPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReport)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSchool
            // 
            this.lblSchool.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblSchool.Location = new System.Drawing.Point(15, 12);
            this.lblSchool.Name = "lblSchool";
            this.lblSchool.Size = new System.Drawing.Size(500, 16);
            this.lblSchool.TabIndex = 0;
            this.lblSchool.Text = "";
            // 
            // lblDay
            // 
            this.lblDay.Location = new System.Drawing.Point(15, 45);
            this.lblDay.Name = "lblDay";
            this.lblDay.Size = new System.Drawing.Size(150, 13);
            this.lblDay.TabIndex = 1;
            this.lblDay.Text = "Day";
            // 
            // cmbDay
            // 
            this.cmbDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDay.Location = new System.Drawing.Point(15, 62);
            this.cmbDay.Name = "cmbDay";
            this.cmbDay.Size = new System.Drawing.Size(150, 21);
            this.cmbDay.TabIndex = 2;
            // 
            // lblPeriod
            // 
            this.lblPeriod.Location = new System.Drawing.Point(180, 45);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Size = new System.Drawing.Size(60, 13);
            this.lblPeriod.TabIndex = 3;
            this.lblPeriod.Text = "Period";
            // 
            // nudPeriod
            // 
            this.nudPeriod.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPeriod.Location = new System.Drawing.Point(180, 62);
            this.nudPeriod.Name = "nudPeriod";
            this.nudPeriod.Size = new System.Drawing.Size(60, 21);
            this.nudPeriod.TabIndex = 4;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(255, 58);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(80, 27);
            this.btnRefresh.TabIndex = 5;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(345, 58);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 27);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // dgvReport
            // 
            this.dgvReport.AllowUserToAddRows = false;
            this.dgvReport.AllowUserToDeleteRows = false;
            this.dgvReport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvReport.BackgroundColor = System.Drawing.Color.White;
            this.dgvReport.ReadOnly = true;
            this.dgvReport.RowHeadersVisible = false;
            this.dgvReport.Location = new System.Drawing.Point(0, 95);
            this.dgvReport.Name = "dgvReport";
            this.dgvReport.Size = new System.Drawing.Size(900, 465);
            this.dgvReport.TabIndex = 7;
            // 
            // rptFreeTeacherList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Controls.Add(this.dgvReport);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.nudPeriod);
            this.Controls.Add(this.lblPeriod);
            this.Controls.Add(this.cmbDay);
            this.Controls.Add(this.lblDay);
            this.Controls.Add(this.lblSchool);
            this.Name = "rptFreeTeacherList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Free Teachers List";
            this.Load += new System.EventHandler(this.rptFreeTeacherList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReport)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblSchool;
        private DevExpress.XtraEditors.LabelControl lblDay;
        private System.Windows.Forms.ComboBox cmbDay;
        private DevExpress.XtraEditors.LabelControl lblPeriod;
        private System.Windows.Forms.NumericUpDown nudPeriod;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private System.Windows.Forms.DataGridView dgvReport;
    }
}
