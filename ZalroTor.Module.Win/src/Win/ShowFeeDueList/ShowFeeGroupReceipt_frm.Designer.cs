namespace ZalroTor.Module.Win.ShowFeeDueList
{
    // The layout of this version of the form: its controls are declared in ShowFeeGroupReceipt_frm.cs.
    // ShowFeeGroupReceipt_frm.StudentReceiptLayout.cs is the layout of another version (ShowStudentReceipt_frm).
    public partial class ShowFeeGroupReceipt_frm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblStudentName = new DevExpress.XtraEditors.LabelControl();
            this.lblclasssec = new DevExpress.XtraEditors.LabelControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.cboAdmissionNo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtReceipt = new DevExpress.XtraEditors.TextEdit();
            this.RecDt = new DevExpress.XtraEditors.DateEdit();
            this.txtAmount = new DevExpress.XtraEditors.TextEdit();
            this.cboPaymentType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboBankName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtChequeNo = new DevExpress.XtraEditors.TextEdit();
            this.dctChequeDate = new DevExpress.XtraEditors.DateEdit();
            this.txtReceivedBankName = new DevExpress.XtraEditors.TextEdit();
            this.txtGiftAmt = new DevExpress.XtraEditors.TextEdit();
            this.gcFeeDueList = new DevExpress.XtraGrid.GridControl();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.Auto = new System.Windows.Forms.CheckBox();
            this.AutoAdj = new DevExpress.XtraEditors.CheckEdit();
            this.txtpending = new DevExpress.XtraEditors.TextEdit();
            this.AdjBal = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtSch = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.gridStudList = new DevExpress.XtraGrid.GridControl();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.gvFeeDueList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridStud = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.cboAdmissionNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceipt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RecDt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPaymentType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboBankName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChequeNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dctChequeDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceivedBankName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGiftAmt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AutoAdj.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtpending.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AdjBal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcFeeDueList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFeeDueList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridStudList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridStud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblStudentName
            // 
            this.lblStudentName.Location = new System.Drawing.Point(12, 12);
            this.lblStudentName.Name = "lblStudentName";
            this.lblStudentName.Size = new System.Drawing.Size(300, 16);
            this.lblStudentName.TabIndex = 0;
            this.lblStudentName.Text = "";
            // 
            // lblclasssec
            // 
            this.lblclasssec.Location = new System.Drawing.Point(320, 12);
            this.lblclasssec.Name = "lblclasssec";
            this.lblclasssec.Size = new System.Drawing.Size(200, 16);
            this.lblclasssec.TabIndex = 1;
            this.lblclasssec.Text = "";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(700, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(88, 100);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(12, 40);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(100, 13);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "Admission No";
            // 
            // cboAdmissionNo
            // 
            this.cboAdmissionNo.Location = new System.Drawing.Point(120, 37);
            this.cboAdmissionNo.Name = "cboAdmissionNo";
            this.cboAdmissionNo.Size = new System.Drawing.Size(200, 20);
            this.cboAdmissionNo.TabIndex = 4;
            // 
            // txtReceipt
            // 
            this.txtReceipt.Location = new System.Drawing.Point(330, 37);
            this.txtReceipt.Name = "txtReceipt";
            this.txtReceipt.Size = new System.Drawing.Size(150, 20);
            this.txtReceipt.TabIndex = 5;
            // 
            // RecDt
            // 
            this.RecDt.Location = new System.Drawing.Point(490, 37);
            this.RecDt.Name = "RecDt";
            this.RecDt.Size = new System.Drawing.Size(150, 20);
            this.RecDt.TabIndex = 6;
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new System.Drawing.Point(120, 63);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(120, 20);
            this.txtAmount.TabIndex = 7;
            this.txtAmount.EditValue = "0";
            // 
            // cboPaymentType
            // 
            this.cboPaymentType.Location = new System.Drawing.Point(250, 63);
            this.cboPaymentType.Name = "cboPaymentType";
            this.cboPaymentType.Size = new System.Drawing.Size(120, 20);
            this.cboPaymentType.TabIndex = 8;
            // 
            // cboBankName
            // 
            this.cboBankName.Location = new System.Drawing.Point(380, 63);
            this.cboBankName.Name = "cboBankName";
            this.cboBankName.Size = new System.Drawing.Size(150, 20);
            this.cboBankName.TabIndex = 9;
            // 
            // txtChequeNo
            // 
            this.txtChequeNo.Location = new System.Drawing.Point(120, 89);
            this.txtChequeNo.Name = "txtChequeNo";
            this.txtChequeNo.Size = new System.Drawing.Size(120, 20);
            this.txtChequeNo.TabIndex = 10;
            // 
            // dctChequeDate
            // 
            this.dctChequeDate.Location = new System.Drawing.Point(250, 89);
            this.dctChequeDate.Name = "dctChequeDate";
            this.dctChequeDate.Size = new System.Drawing.Size(120, 20);
            this.dctChequeDate.TabIndex = 11;
            // 
            // txtReceivedBankName
            // 
            this.txtReceivedBankName.Location = new System.Drawing.Point(380, 89);
            this.txtReceivedBankName.Name = "txtReceivedBankName";
            this.txtReceivedBankName.Size = new System.Drawing.Size(150, 20);
            this.txtReceivedBankName.TabIndex = 12;
            // 
            // txtGiftAmt
            // 
            this.txtGiftAmt.Location = new System.Drawing.Point(540, 89);
            this.txtGiftAmt.Name = "txtGiftAmt";
            this.txtGiftAmt.Size = new System.Drawing.Size(100, 20);
            this.txtGiftAmt.TabIndex = 13;
            this.txtGiftAmt.EditValue = "0";
            // 
            // gcFeeDueList
            // 
            this.gcFeeDueList.Location = new System.Drawing.Point(12, 120);
            this.gcFeeDueList.Name = "gcFeeDueList";
            this.gcFeeDueList.Size = new System.Drawing.Size(776, 300);
            this.gcFeeDueList.TabIndex = 14;
            this.gcFeeDueList.MainView = this.gvFeeDueList;
            this.gcFeeDueList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvFeeDueList});
            // 
            // gvFeeDueList
            // 
            this.gvFeeDueList.GridControl = this.gcFeeDueList;
            this.gvFeeDueList.Name = "gvFeeDueList";
            this.gvFeeDueList.OptionsView.ShowGroupPanel = false;
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(12, 428);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(100, 20);
            this.checkBox1.TabIndex = 15;
            this.checkBox1.Text = "Select All";
            // 
            // Auto
            // 
            this.Auto.Location = new System.Drawing.Point(120, 428);
            this.Auto.Name = "Auto";
            this.Auto.Size = new System.Drawing.Size(100, 20);
            this.Auto.TabIndex = 16;
            this.Auto.Text = "Auto";
            // 
            // AutoAdj
            // 
            this.AutoAdj.Location = new System.Drawing.Point(230, 428);
            this.AutoAdj.Name = "AutoAdj";
            this.AutoAdj.Size = new System.Drawing.Size(100, 20);
            this.AutoAdj.TabIndex = 17;
            this.AutoAdj.Properties.Caption = "Auto Adjust";
            // 
            // txtpending
            // 
            this.txtpending.Location = new System.Drawing.Point(340, 428);
            this.txtpending.Name = "txtpending";
            this.txtpending.Size = new System.Drawing.Size(100, 20);
            this.txtpending.TabIndex = 18;
            this.txtpending.EditValue = "0";
            // 
            // AdjBal
            // 
            this.AdjBal.Location = new System.Drawing.Point(450, 428);
            this.AdjBal.Name = "AdjBal";
            this.AdjBal.Size = new System.Drawing.Size(100, 20);
            this.AdjBal.TabIndex = 19;
            this.AdjBal.EditValue = "0";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(560, 428);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.TabIndex = 20;
            this.label1.Text = "0";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(670, 428);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 20);
            this.label2.TabIndex = 21;
            this.label2.Text = "0";
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(12, 460);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(90, 23);
            this.simpleButton1.TabIndex = 22;
            this.simpleButton1.Text = "Search";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(632, 460);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 23;
            this.btnOk.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(713, 460);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 24;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Text = "Cancel";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.txtSch);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.gridStudList);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Location = new System.Drawing.Point(12, 37);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(776, 380);
            this.panel1.TabIndex = 25;
            this.panel1.Visible = false;
            // 
            // txtSch
            // 
            this.txtSch.Location = new System.Drawing.Point(8, 8);
            this.txtSch.Name = "txtSch";
            this.txtSch.Size = new System.Drawing.Size(300, 20);
            this.txtSch.TabIndex = 26;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(690, 6);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 27;
            this.button1.Text = "Close";
            // 
            // gridStudList
            // 
            this.gridStudList.Location = new System.Drawing.Point(8, 36);
            this.gridStudList.Name = "gridStudList";
            this.gridStudList.Size = new System.Drawing.Size(560, 336);
            this.gridStudList.TabIndex = 28;
            this.gridStudList.MainView = this.gridStud;
            this.gridStudList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridStud});
            // 
            // gridStud
            // 
            this.gridStud.GridControl = this.gridStudList;
            this.gridStud.Name = "gridStud";
            this.gridStud.OptionsView.ShowGroupPanel = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(580, 36);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(100, 110);
            this.pictureBox2.TabIndex = 29;
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(580, 152);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(190, 16);
            this.label5.TabIndex = 30;
            this.label5.Text = "";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(580, 172);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(190, 16);
            this.label7.TabIndex = 31;
            this.label7.Text = "";
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.cboPaymentType;
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Text = "Payment Type";
            // 
            // ShowFeeGroupReceipt_frm
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(800, 495);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblStudentName);
            this.Controls.Add(this.lblclasssec);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.cboAdmissionNo);
            this.Controls.Add(this.txtReceipt);
            this.Controls.Add(this.RecDt);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.cboPaymentType);
            this.Controls.Add(this.cboBankName);
            this.Controls.Add(this.txtChequeNo);
            this.Controls.Add(this.dctChequeDate);
            this.Controls.Add(this.txtReceivedBankName);
            this.Controls.Add(this.txtGiftAmt);
            this.Controls.Add(this.gcFeeDueList);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.Auto);
            this.Controls.Add(this.AutoAdj);
            this.Controls.Add(this.txtpending);
            this.Controls.Add(this.AdjBal);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.KeyPreview = true;
            this.Name = "ShowFeeGroupReceipt_frm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Group Receipt";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            this.cboPaymentType.SelectedIndexChanged += new System.EventHandler(this.cboPayType_SelectedIndexChanged);
            this.cboPaymentType.TextChanged += new System.EventHandler(this.cboPaymentType_TextChanged);
            this.cboAdmissionNo.SelectedIndexChanged += new System.EventHandler(this.cboAdmissionNo_SelectedIndexChanged);
            this.cboAdmissionNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboAdmissionNo_Properties_KeyDown);
            this.cboAdmissionNo.TextChanged += new System.EventHandler(this.cboAdmissionNo_TextChanged);
            this.txtAmount.TextChanged += new System.EventHandler(this.txtAmount_TextChanged);
            this.AutoAdj.CheckedChanged += new System.EventHandler(this.AutoAdj_CheckedChanged);
            this.txtGiftAmt.TextChanged += new System.EventHandler(this.txtGiftAmt_TextChanged);
            this.RecDt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RecDt_KeyDown);
            this.txtSch.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            this.txtSch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSch_KeyDown);
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.gvFeeDueList.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gvFeeDueList_ShowingEditor);
            this.gvFeeDueList.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvFeeDueList_CellValueChanged);
            this.gvFeeDueList.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvFeeDueList_CellValueChanging);
            this.gvFeeDueList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gvFeeDueList_KeyDown);
            this.gvFeeDueList.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.gvFeeDueList_ValidateRow);
            this.gvFeeDueList.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.gvFeeDueList_FocusedColumnChanged);
            this.gvFeeDueList.ShowFilterPopupListBox += new DevExpress.XtraGrid.Views.Grid.FilterPopupListBoxEventHandler(this.gvFeeDueList_ShowFilterPopupListBox);
            this.gvFeeDueList.ColumnFilterChanged += new System.EventHandler(this.gvFeeDueList_ColumnFilterChanged);
            this.gridStud.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridView1_KeyDown);
            this.gridStud.Click += new System.EventHandler(this.gridStud_Click);
            this.gridStud.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridStud_ShowingEditor);
            this.gridStud.DoubleClick += new System.EventHandler(this.gridStud_DoubleClick);
            this.gridStud.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridStud_SelectionChanged);
            this.gridStud.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridStud_FocusedRowChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ShowFeeDueList_frm_FormClosing);
            this.Load += new System.EventHandler(this.ShowFeeDueList_frm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cboAdmissionNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceipt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RecDt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPaymentType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboBankName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChequeNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dctChequeDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceivedBankName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGiftAmt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AutoAdj.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtpending.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AdjBal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcFeeDueList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFeeDueList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridStudList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridStud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
