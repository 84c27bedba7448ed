namespace ZalroTor.Module.Win.Controllers.CBSE
{
    partial class StuProgress_Frm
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
            this.cboClass = new System.Windows.Forms.ComboBox();
            this.labelCboClass = new DevExpress.XtraEditors.LabelControl();
            this.cboSection = new System.Windows.Forms.ComboBox();
            this.labelCboSection = new DevExpress.XtraEditors.LabelControl();
            this.cboPlan = new System.Windows.Forms.ComboBox();
            this.labelCboPlan = new DevExpress.XtraEditors.LabelControl();
            this.cboAssess = new System.Windows.Forms.ComboBox();
            this.labelCboAssess = new DevExpress.XtraEditors.LabelControl();
            this.txtBestof = new DevExpress.XtraEditors.TextEdit();
            this.labelTxtBestof = new DevExpress.XtraEditors.LabelControl();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.labelDataGridView1 = new DevExpress.XtraEditors.LabelControl();
            this.dataGridView3 = new System.Windows.Forms.DataGridView();
            this.colCategory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInclude = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colFromSetting = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colSubject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConstant = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.labelDataGridView3 = new DevExpress.XtraEditors.LabelControl();
            this.lblMsg = new DevExpress.XtraEditors.LabelControl();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtBestof.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).BeginInit();
            this.SuspendLayout();
            // 
            // cboClass
            // 
            this.cboClass.Location = new System.Drawing.Point(120, 12);
            this.cboClass.Name = "cboClass";
            this.cboClass.Size = new System.Drawing.Size(468, 20);
            this.cboClass.TabIndex = 0;
            this.cboClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboClass.SelectedIndexChanged += new System.EventHandler(this.cboClass_SelectedIndexChanged);
            // 
            // labelCboClass
            // 
            this.labelCboClass.Location = new System.Drawing.Point(12, 15);
            this.labelCboClass.Name = "labelCboClass";
            this.labelCboClass.Size = new System.Drawing.Size(100, 13);
            this.labelCboClass.TabIndex = 1;
            this.labelCboClass.Text = "Class";
            // 
            // cboSection
            // 
            this.cboSection.Location = new System.Drawing.Point(120, 40);
            this.cboSection.Name = "cboSection";
            this.cboSection.Size = new System.Drawing.Size(468, 20);
            this.cboSection.TabIndex = 2;
            this.cboSection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSection.SelectedIndexChanged += new System.EventHandler(this.cboSection_SelectedIndexChanged);
            // 
            // labelCboSection
            // 
            this.labelCboSection.Location = new System.Drawing.Point(12, 43);
            this.labelCboSection.Name = "labelCboSection";
            this.labelCboSection.Size = new System.Drawing.Size(100, 13);
            this.labelCboSection.TabIndex = 3;
            this.labelCboSection.Text = "Section";
            // 
            // cboPlan
            // 
            this.cboPlan.Location = new System.Drawing.Point(120, 68);
            this.cboPlan.Name = "cboPlan";
            this.cboPlan.Size = new System.Drawing.Size(468, 20);
            this.cboPlan.TabIndex = 4;
            this.cboPlan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPlan.SelectedIndexChanged += new System.EventHandler(this.cboPlan_SelectedIndexChanged);
            // 
            // labelCboPlan
            // 
            this.labelCboPlan.Location = new System.Drawing.Point(12, 71);
            this.labelCboPlan.Name = "labelCboPlan";
            this.labelCboPlan.Size = new System.Drawing.Size(100, 13);
            this.labelCboPlan.TabIndex = 5;
            this.labelCboPlan.Text = "Planning";
            // 
            // cboAssess
            // 
            this.cboAssess.Location = new System.Drawing.Point(120, 96);
            this.cboAssess.Name = "cboAssess";
            this.cboAssess.Size = new System.Drawing.Size(468, 20);
            this.cboAssess.TabIndex = 6;
            this.cboAssess.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAssess.SelectedIndexChanged += new System.EventHandler(this.cboAssess_SelectedIndexChanged);
            // 
            // labelCboAssess
            // 
            this.labelCboAssess.Location = new System.Drawing.Point(12, 99);
            this.labelCboAssess.Name = "labelCboAssess";
            this.labelCboAssess.Size = new System.Drawing.Size(100, 13);
            this.labelCboAssess.TabIndex = 7;
            this.labelCboAssess.Text = "Assessment";
            // 
            // txtBestof
            // 
            this.txtBestof.Location = new System.Drawing.Point(120, 124);
            this.txtBestof.Name = "txtBestof";
            this.txtBestof.Size = new System.Drawing.Size(468, 20);
            this.txtBestof.TabIndex = 8;
            // 
            // labelTxtBestof
            // 
            this.labelTxtBestof.Location = new System.Drawing.Point(12, 127);
            this.labelTxtBestof.Name = "labelTxtBestof";
            this.labelTxtBestof.Size = new System.Drawing.Size(100, 13);
            this.labelTxtBestof.TabIndex = 9;
            this.labelTxtBestof.Text = "Best Of";
            // 
            // dataGridView1
            // 
            this.dataGridView1.Location = new System.Drawing.Point(12, 172);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(576, 140);
            this.dataGridView1.TabIndex = 10;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCategory,
            this.colInclude,
            this.colFromSetting});
            // 
            // colCategory
            // 
            this.colCategory.HeaderText = "Category";
            this.colCategory.Name = "colCategory";
            this.colCategory.ReadOnly = true;
            this.colCategory.Width = 200;
            // 
            // colInclude
            // 
            this.colInclude.HeaderText = "Include";
            this.colInclude.Name = "colInclude";
            // 
            // colFromSetting
            // 
            this.colFromSetting.HeaderText = "From Assessment Setting";
            this.colFromSetting.Name = "colFromSetting";
            this.colFromSetting.Width = 160;
            // 
            // labelDataGridView1
            // 
            this.labelDataGridView1.Location = new System.Drawing.Point(12, 155);
            this.labelDataGridView1.Name = "labelDataGridView1";
            this.labelDataGridView1.Size = new System.Drawing.Size(100, 13);
            this.labelDataGridView1.TabIndex = 11;
            this.labelDataGridView1.Text = "Subject Categories";
            // 
            // dataGridView3
            // 
            this.dataGridView3.Location = new System.Drawing.Point(12, 340);
            this.dataGridView3.Name = "dataGridView3";
            this.dataGridView3.Size = new System.Drawing.Size(576, 140);
            this.dataGridView3.TabIndex = 12;
            this.dataGridView3.AllowUserToAddRows = false;
            this.dataGridView3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSubject,
            this.colConstant});
            // 
            // colSubject
            // 
            this.colSubject.HeaderText = "Main Subject";
            this.colSubject.Name = "colSubject";
            this.colSubject.ReadOnly = true;
            this.colSubject.Width = 200;
            // 
            // colConstant
            // 
            this.colConstant.HeaderText = "Constant";
            this.colConstant.Name = "colConstant";
            // 
            // labelDataGridView3
            // 
            this.labelDataGridView3.Location = new System.Drawing.Point(12, 323);
            this.labelDataGridView3.Name = "labelDataGridView3";
            this.labelDataGridView3.Size = new System.Drawing.Size(100, 13);
            this.labelDataGridView3.TabIndex = 13;
            this.labelDataGridView3.Text = "Subjects";
            // 
            // lblMsg
            // 
            this.lblMsg.Location = new System.Drawing.Point(12, 488);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(576, 16);
            this.lblMsg.TabIndex = 14;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(430, 516);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 15;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(512, 516);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "Cancel";
            // 
            // StuProgress_Frm
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(600, 555);
            this.Controls.Add(this.cboClass);
            this.Controls.Add(this.labelCboClass);
            this.Controls.Add(this.cboSection);
            this.Controls.Add(this.labelCboSection);
            this.Controls.Add(this.cboPlan);
            this.Controls.Add(this.labelCboPlan);
            this.Controls.Add(this.cboAssess);
            this.Controls.Add(this.labelCboAssess);
            this.Controls.Add(this.txtBestof);
            this.Controls.Add(this.labelTxtBestof);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.labelDataGridView1);
            this.Controls.Add(this.dataGridView3);
            this.Controls.Add(this.labelDataGridView3);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StuProgress_Frm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Student Progress";
            ((System.ComponentModel.ISupportInitialize)(this.txtBestof.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.ComboBox cboClass;
        private DevExpress.XtraEditors.LabelControl labelCboClass;
        public System.Windows.Forms.ComboBox cboSection;
        private DevExpress.XtraEditors.LabelControl labelCboSection;
        public System.Windows.Forms.ComboBox cboPlan;
        private DevExpress.XtraEditors.LabelControl labelCboPlan;
        public System.Windows.Forms.ComboBox cboAssess;
        private DevExpress.XtraEditors.LabelControl labelCboAssess;
        public DevExpress.XtraEditors.TextEdit txtBestof;
        private DevExpress.XtraEditors.LabelControl labelTxtBestof;
        public System.Windows.Forms.DataGridView dataGridView1;
        private DevExpress.XtraEditors.LabelControl labelDataGridView1;
        public System.Windows.Forms.DataGridView dataGridView3;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCategory;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colInclude;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colFromSetting;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSubject;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colConstant;
        private DevExpress.XtraEditors.LabelControl labelDataGridView3;
        public DevExpress.XtraEditors.LabelControl lblMsg;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
