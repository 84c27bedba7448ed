namespace ZalroTor.Module.TT
{
    partial class frmTimeTableGenerator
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTimeTableGenerator));
            this.gbxGen = new DevExpress.XtraEditors.GroupControl();
            this.groupBox2 = new DevExpress.XtraEditors.GroupControl();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.gbxStep = new DevExpress.XtraEditors.GroupControl();
            this.btnStep1 = new DevExpress.XtraEditors.SimpleButton();
            this.btnStep4 = new DevExpress.XtraEditors.SimpleButton();
            this.btnStep3 = new DevExpress.XtraEditors.SimpleButton();
            this.btnStep2 = new DevExpress.XtraEditors.SimpleButton();
            this.pbarTimetableGenerator = new System.Windows.Forms.ProgressBar();
            this.lblRemainingSum = new DevExpress.XtraEditors.LabelControl();
            this.lblTotalSum = new DevExpress.XtraEditors.LabelControl();
            this.lblRemaining = new DevExpress.XtraEditors.LabelControl();
            this.lblTotalNoOfPeriods = new DevExpress.XtraEditors.LabelControl();
            this.rbtnStep = new System.Windows.Forms.RadioButton();
            this.rbtnAll = new System.Windows.Forms.RadioButton();
            this.gbxAll = new DevExpress.XtraEditors.GroupControl();
            this.btngenerate = new DevExpress.XtraEditors.SimpleButton();
            this.tTGenerator = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gbxGen)).BeginInit();
            this.gbxGen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbxStep)).BeginInit();
            this.gbxStep.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbxAll)).BeginInit();
            this.gbxAll.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxGen
            // 
            this.gbxGen.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxGen.Appearance.Options.UseFont = true;
            this.gbxGen.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxGen.AppearanceCaption.Options.UseFont = true;
            this.gbxGen.Controls.Add(this.groupBox2);
            this.gbxGen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxGen.Location = new System.Drawing.Point(0, 0);
            this.gbxGen.Name = "gbxGen";
            this.gbxGen.Size = new System.Drawing.Size(426, 374);
            this.gbxGen.TabIndex = 0;
            this.gbxGen.Text = "TimeTable Generator";
            // 
            // groupBox2
            // 
            this.groupBox2.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Appearance.Options.UseFont = true;
            this.groupBox2.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.AppearanceCaption.Options.UseFont = true;
            this.groupBox2.Controls.Add(this.btnClose);
            this.groupBox2.Controls.Add(this.gbxStep);
            this.groupBox2.Controls.Add(this.pbarTimetableGenerator);
            this.groupBox2.Controls.Add(this.lblRemainingSum);
            this.groupBox2.Controls.Add(this.lblTotalSum);
            this.groupBox2.Controls.Add(this.lblRemaining);
            this.groupBox2.Controls.Add(this.lblTotalNoOfPeriods);
            this.groupBox2.Controls.Add(this.rbtnStep);
            this.groupBox2.Controls.Add(this.rbtnAll);
            this.groupBox2.Controls.Add(this.gbxAll);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(2, 23);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.ShowCaption = false;
            this.groupBox2.Size = new System.Drawing.Size(422, 349);
            this.groupBox2.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Appearance.Options.UseFont = true;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(318, 307);
            this.btnClose.Margin = new System.Windows.Forms.Padding(12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(87, 37);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // gbxStep
            // 
            this.gbxStep.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxStep.Appearance.Options.UseFont = true;
            this.gbxStep.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxStep.AppearanceCaption.Options.UseFont = true;
            this.gbxStep.Controls.Add(this.btnStep1);
            this.gbxStep.Controls.Add(this.btnStep4);
            this.gbxStep.Controls.Add(this.btnStep3);
            this.gbxStep.Controls.Add(this.btnStep2);
            this.gbxStep.Location = new System.Drawing.Point(15, 132);
            this.gbxStep.Name = "gbxStep";
            this.gbxStep.Padding = new System.Windows.Forms.Padding(12);
            this.gbxStep.Size = new System.Drawing.Size(390, 168);
            this.gbxStep.TabIndex = 1;
            this.gbxStep.Text = "Step";
            // 
            // btnStep1
            // 
            this.btnStep1.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStep1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(71)))), ((int)(((byte)(70)))));
            this.btnStep1.Appearance.Options.UseFont = true;
            this.btnStep1.Appearance.Options.UseForeColor = true;
            this.btnStep1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnStep1.Location = new System.Drawing.Point(57, 54);
            this.btnStep1.Name = "btnStep1";
            this.btnStep1.Size = new System.Drawing.Size(87, 27);
            this.btnStep1.TabIndex = 0;
            this.btnStep1.Text = "Step 1";
            this.tTGenerator.SetToolTip(this.btnStep1, "Bifurcation,Lab,Charge,\r\nCombimed Teacher Or \r\nCombined clss Entry,\r\nFirst Period Fill");
            this.btnStep1.Click += new System.EventHandler(this.btnStep1_Click);
            // 
            // btnStep4
            // 
            this.btnStep4.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStep4.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(71)))), ((int)(((byte)(70)))));
            this.btnStep4.Appearance.Options.UseFont = true;
            this.btnStep4.Appearance.Options.UseForeColor = true;
            this.btnStep4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnStep4.Location = new System.Drawing.Point(218, 119);
            this.btnStep4.Name = "btnStep4";
            this.btnStep4.Size = new System.Drawing.Size(87, 27);
            this.btnStep4.TabIndex = 3;
            this.btnStep4.Text = "Step 4";
            this.tTGenerator.SetToolTip(this.btnStep4, "Remaining Periods fill Without Constrains");
            this.btnStep4.Click += new System.EventHandler(this.btnStep4_Click);
            // 
            // btnStep3
            // 
            this.btnStep3.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStep3.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(71)))), ((int)(((byte)(70)))));
            this.btnStep3.Appearance.Options.UseFont = true;
            this.btnStep3.Appearance.Options.UseForeColor = true;
            this.btnStep3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnStep3.Location = new System.Drawing.Point(57, 119);
            this.btnStep3.Name = "btnStep3";
            this.btnStep3.Size = new System.Drawing.Size(87, 27);
            this.btnStep3.TabIndex = 2;
            this.btnStep3.Text = "Step 3";
            this.tTGenerator.SetToolTip(this.btnStep3, "Interchange To Fill Remaining Period");
            this.btnStep3.Click += new System.EventHandler(this.btnStep3_Click);
            // 
            // btnStep2
            // 
            this.btnStep2.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStep2.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(71)))), ((int)(((byte)(70)))));
            this.btnStep2.Appearance.Options.UseFont = true;
            this.btnStep2.Appearance.Options.UseForeColor = true;
            this.btnStep2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnStep2.Location = new System.Drawing.Point(218, 54);
            this.btnStep2.Name = "btnStep2";
            this.btnStep2.Size = new System.Drawing.Size(87, 27);
            this.btnStep2.TabIndex = 1;
            this.btnStep2.Text = "Step 2";
            this.tTGenerator.SetToolTip(this.btnStep2, "Allotment Except Bifurcation,Lab,Charge,\r\nCombimed Teacher OrCombined clss Entry,\r\nFirst Period Fill");
            this.btnStep2.Click += new System.EventHandler(this.btnStep2_Click);
            // 
            // pbarTimetableGenerator
            // 
            this.pbarTimetableGenerator.BackColor = System.Drawing.Color.White;
            this.pbarTimetableGenerator.ForeColor = System.Drawing.Color.DarkRed;
            this.pbarTimetableGenerator.Location = new System.Drawing.Point(15, 66);
            this.pbarTimetableGenerator.Name = "pbarTimetableGenerator";
            this.pbarTimetableGenerator.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pbarTimetableGenerator.Size = new System.Drawing.Size(387, 12);
            this.pbarTimetableGenerator.TabIndex = 151;
            // 
            // lblRemainingSum
            // 
            this.lblRemainingSum.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRemainingSum.Location = new System.Drawing.Point(325, 39);
            this.lblRemainingSum.Name = "lblRemainingSum";
            this.lblRemainingSum.Size = new System.Drawing.Size(7, 15);
            this.lblRemainingSum.TabIndex = 150;
            this.lblRemainingSum.Text = "0";
            // 
            // lblTotalSum
            // 
            this.lblTotalSum.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalSum.Location = new System.Drawing.Point(325, 15);
            this.lblTotalSum.Name = "lblTotalSum";
            this.lblTotalSum.Size = new System.Drawing.Size(7, 15);
            this.lblTotalSum.TabIndex = 149;
            this.lblTotalSum.Text = "0";
            // 
            // lblRemaining
            // 
            this.lblRemaining.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRemaining.Location = new System.Drawing.Point(212, 39);
            this.lblRemaining.Name = "lblRemaining";
            this.lblRemaining.Size = new System.Drawing.Size(102, 15);
            this.lblRemaining.TabIndex = 148;
            this.lblRemaining.Text = "Remaining Periods:";
            // 
            // lblTotalNoOfPeriods
            // 
            this.lblTotalNoOfPeriods.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalNoOfPeriods.Location = new System.Drawing.Point(212, 15);
            this.lblTotalNoOfPeriods.Name = "lblTotalNoOfPeriods";
            this.lblTotalNoOfPeriods.Size = new System.Drawing.Size(72, 15);
            this.lblTotalNoOfPeriods.TabIndex = 2;
            this.lblTotalNoOfPeriods.Text = "Total Periods:";
            // 
            // rbtnStep
            // 
            this.rbtnStep.AutoSize = true;
            this.rbtnStep.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnStep.Location = new System.Drawing.Point(113, 14);
            this.rbtnStep.Name = "rbtnStep";
            this.rbtnStep.Size = new System.Drawing.Size(48, 19);
            this.rbtnStep.TabIndex = 1;
            this.rbtnStep.TabStop = true;
            this.rbtnStep.Text = "Step";
            this.rbtnStep.UseVisualStyleBackColor = true;
            this.rbtnStep.CheckedChanged += new System.EventHandler(this.rbtnStep_CheckedChanged);
            // 
            // rbtnAll
            // 
            this.rbtnAll.AutoSize = true;
            this.rbtnAll.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnAll.Location = new System.Drawing.Point(64, 14);
            this.rbtnAll.Name = "rbtnAll";
            this.rbtnAll.Size = new System.Drawing.Size(39, 19);
            this.rbtnAll.TabIndex = 0;
            this.rbtnAll.TabStop = true;
            this.rbtnAll.Text = "All";
            this.rbtnAll.UseVisualStyleBackColor = true;
            // 
            // gbxAll
            // 
            this.gbxAll.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxAll.Appearance.Options.UseFont = true;
            this.gbxAll.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxAll.AppearanceCaption.Options.UseFont = true;
            this.gbxAll.Controls.Add(this.btngenerate);
            this.gbxAll.Location = new System.Drawing.Point(15, 132);
            this.gbxAll.Name = "gbxAll";
            this.gbxAll.Padding = new System.Windows.Forms.Padding(12);
            this.gbxAll.Size = new System.Drawing.Size(390, 82);
            this.gbxAll.TabIndex = 0;
            this.gbxAll.Text = "All";
            // 
            // btngenerate
            // 
            this.btngenerate.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btngenerate.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(71)))), ((int)(((byte)(70)))));
            this.btngenerate.Appearance.Options.UseFont = true;
            this.btngenerate.Appearance.Options.UseForeColor = true;
            this.btngenerate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btngenerate.Image = ((System.Drawing.Image)(resources.GetObject("btngenerate.Image")));
            this.btngenerate.Location = new System.Drawing.Point(148, 32);
            this.btngenerate.Name = "btngenerate";
            this.btngenerate.Size = new System.Drawing.Size(94, 37);
            this.btngenerate.TabIndex = 0;
            this.btngenerate.Text = "Generate";
            this.tTGenerator.SetToolTip(this.btngenerate, "\r\nBifurcation fill\r\nLab Fill\r\nCharge Fill\r\nCombined Entry Fill\r\nRemaining with Constrains Fill\r\nInterchage\r\nRemaining Without Constrains");
            this.btngenerate.Click += new System.EventHandler(this.btngenerate_Click);
            // 
            // frmTimeTableGenerator
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(426, 374);
            this.ControlBox = false;
            this.Controls.Add(this.gbxGen);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "frmTimeTableGenerator";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmTimeTableGenerator_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmTimeTableGenerator_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gbxGen)).EndInit();
            this.gbxGen.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbxStep)).EndInit();
            this.gbxStep.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbxAll)).EndInit();
            this.gbxAll.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.SimpleButton btngenerate;
        private DevExpress.XtraEditors.SimpleButton btnStep1;
        private DevExpress.XtraEditors.SimpleButton btnStep2;
        private DevExpress.XtraEditors.SimpleButton btnStep3;
        private DevExpress.XtraEditors.SimpleButton btnStep4;
        private DevExpress.XtraEditors.GroupControl gbxAll;
        private DevExpress.XtraEditors.GroupControl gbxGen;
        private DevExpress.XtraEditors.GroupControl gbxStep;
        private DevExpress.XtraEditors.GroupControl groupBox2;
        private DevExpress.XtraEditors.LabelControl lblRemaining;
        private DevExpress.XtraEditors.LabelControl lblRemainingSum;
        private DevExpress.XtraEditors.LabelControl lblTotalNoOfPeriods;
        private DevExpress.XtraEditors.LabelControl lblTotalSum;
        private System.Windows.Forms.ProgressBar pbarTimetableGenerator;
        private System.Windows.Forms.RadioButton rbtnAll;
        private System.Windows.Forms.RadioButton rbtnStep;
        private System.Windows.Forms.ToolTip tTGenerator;
    }
}
