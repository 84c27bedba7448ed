using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;

namespace ZalroTor.Module.Win.Library {
    partial class BarcodeReader : XtraForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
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
            this.CBManual = new System.Windows.Forms.CheckBox();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lookUpStudent = new DevExpress.XtraEditors.LookUpEdit();
            this.RB1 = new System.Windows.Forms.RadioButton();
            this.RB2 = new System.Windows.Forms.RadioButton();
            this.txtStudentBarcode = new DevExpress.XtraEditors.TextEdit();
            this.esiFeeDueList = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lcFeeDueList = new DevExpress.XtraLayout.LayoutControl();
            this.Msg = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.GB1 = new System.Windows.Forms.Panel();
            this.lookUpBook = new DevExpress.XtraEditors.LookUpEdit();
            this.lookUpStaff = new DevExpress.XtraEditors.LookUpEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtbookBarcode = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtStaffBarcode = new DevExpress.XtraEditors.TextEdit();
            this.RB3 = new System.Windows.Forms.RadioButton();
            this.button3 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.GcNew = new DevExpress.XtraGrid.GridControl();
            this.GvNewdata = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.GcExist = new DevExpress.XtraGrid.GridControl();
            this.GvExistData = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.lcgFeeDueList = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciFeeDueList = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBtnCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpStudent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStudentBarcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.esiFeeDueList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcFeeDueList)).BeginInit();
            this.lcFeeDueList.SuspendLayout();
            this.panel2.SuspendLayout();
            this.GB1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpBook.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpStaff.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtbookBarcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStaffBarcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GcNew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GvNewdata)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GcExist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GvExistData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgFeeDueList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFeeDueList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // CBManual
            // 
            this.CBManual.AutoSize = true;
            this.CBManual.Location = new System.Drawing.Point(33, 15);
            this.CBManual.Name = "CBManual";
            this.CBManual.Size = new System.Drawing.Size(60, 17);
            this.CBManual.TabIndex = 16;
            this.CBManual.Text = "Manual";
            this.CBManual.UseVisualStyleBackColor = true;
            this.CBManual.Visible = false;
            this.CBManual.CheckedChanged += new System.EventHandler(this.CBManual_CheckedChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(33, 51);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(134, 13);
            this.labelControl1.TabIndex = 5;
            this.labelControl1.Text = "Book Lending Student Name";
            // 
            // lookUpStudent
            // 
            this.lookUpStudent.Location = new System.Drawing.Point(10, 3);
            this.lookUpStudent.Name = "lookUpStudent";
            this.lookUpStudent.Size = new System.Drawing.Size(268, 20);
            this.lookUpStudent.TabIndex = 7;
            this.lookUpStudent.EditValueChanged += new System.EventHandler(this.lookUpStudent_EditValueChanged);
            // 
            // RB1
            // 
            this.RB1.AutoSize = true;
            this.RB1.Enabled = false;
            this.RB1.Location = new System.Drawing.Point(132, 15);
            this.RB1.Name = "RB1";
            this.RB1.Size = new System.Drawing.Size(63, 17);
            this.RB1.TabIndex = 12;
            this.RB1.Text = "Student";
            this.RB1.UseVisualStyleBackColor = true;
            this.RB1.CheckedChanged += new System.EventHandler(this.RB1_CheckedChanged);
            // 
            // RB2
            // 
            this.RB2.AutoSize = true;
            this.RB2.Enabled = false;
            this.RB2.Location = new System.Drawing.Point(233, 15);
            this.RB2.Name = "RB2";
            this.RB2.Size = new System.Drawing.Size(49, 17);
            this.RB2.TabIndex = 12;
            this.RB2.Text = "Staff";
            this.RB2.UseVisualStyleBackColor = true;
            this.RB2.CheckedChanged += new System.EventHandler(this.RB2_CheckedChanged);
            // 
            // txtStudentBarcode
            // 
            this.txtStudentBarcode.Enabled = false;
            this.txtStudentBarcode.Location = new System.Drawing.Point(33, 68);
            this.txtStudentBarcode.Name = "txtStudentBarcode";
            this.txtStudentBarcode.Size = new System.Drawing.Size(268, 20);
            this.txtStudentBarcode.TabIndex = 0;
            this.txtStudentBarcode.TextChanged += new System.EventHandler(this.txtStudentBarcode_TextChanged);
            // 
            // esiFeeDueList
            // 
            this.esiFeeDueList.AllowHotTrack = false;
            this.esiFeeDueList.CustomizationFormText = "esiFeeDueList";
            this.esiFeeDueList.Location = new System.Drawing.Point(0, 614);
            this.esiFeeDueList.Name = "esiFeeDueList";
            this.esiFeeDueList.Size = new System.Drawing.Size(844, 26);
            this.esiFeeDueList.Text = "esiFeeDueList";
            this.esiFeeDueList.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lcFeeDueList
            // 
            this.lcFeeDueList.Controls.Add(this.Msg);
            this.lcFeeDueList.Controls.Add(this.button2);
            this.lcFeeDueList.Controls.Add(this.panel2);
            this.lcFeeDueList.Controls.Add(this.button3);
            this.lcFeeDueList.Controls.Add(this.label2);
            this.lcFeeDueList.Controls.Add(this.label1);
            this.lcFeeDueList.Controls.Add(this.GcNew);
            this.lcFeeDueList.Controls.Add(this.GcExist);
            this.lcFeeDueList.Controls.Add(this.simpleButton1);
            this.lcFeeDueList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcFeeDueList.Location = new System.Drawing.Point(0, 0);
            this.lcFeeDueList.Name = "lcFeeDueList";
            this.lcFeeDueList.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(267, 464, 384, 420);
            this.lcFeeDueList.OptionsView.AllowHotTrack = true;
            this.lcFeeDueList.OptionsView.DrawItemBorders = true;
            this.lcFeeDueList.Root = this.lcgFeeDueList;
            this.lcFeeDueList.Size = new System.Drawing.Size(1107, 691);
            this.lcFeeDueList.TabIndex = 7;
            this.lcFeeDueList.Text = "Fee Due List";
            // 
            // Msg
            // 
            this.Msg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.Msg.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Msg.ForeColor = System.Drawing.Color.Purple;
            this.Msg.Location = new System.Drawing.Point(400, 377);
            this.Msg.Name = "Msg";
            this.Msg.Size = new System.Drawing.Size(685, 29);
            this.Msg.TabIndex = 17;
            this.Msg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button2
            // 
            this.button2.FlatAppearance.BorderSize = 0;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Location = new System.Drawing.Point(289, 377);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(107, 29);
            this.button2.TabIndex = 16;
            this.button2.Text = "&Update";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.GB1);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.textBox2);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.txtbookBarcode);
            this.panel2.Controls.Add(this.labelControl3);
            this.panel2.Controls.Add(this.textBox1);
            this.panel2.Controls.Add(this.labelControl2);
            this.panel2.Controls.Add(this.txtStaffBarcode);
            this.panel2.Controls.Add(this.RB2);
            this.panel2.Controls.Add(this.RB1);
            this.panel2.Controls.Add(this.CBManual);
            this.panel2.Controls.Add(this.labelControl1);
            this.panel2.Controls.Add(this.txtStudentBarcode);
            this.panel2.Controls.Add(this.RB3);
            this.panel2.Location = new System.Drawing.Point(12, 12);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1083, 107);
            this.panel2.TabIndex = 10;
            // 
            // GB1
            // 
            this.GB1.Controls.Add(this.lookUpBook);
            this.GB1.Controls.Add(this.lookUpStaff);
            this.GB1.Controls.Add(this.lookUpStudent);
            this.GB1.Location = new System.Drawing.Point(23, 67);
            this.GB1.Name = "GB1";
            this.GB1.Size = new System.Drawing.Size(908, 34);
            this.GB1.TabIndex = 20;
            this.GB1.Visible = false;
            // 
            // lookUpBook
            // 
            this.lookUpBook.EditValue = "";
            this.lookUpBook.Location = new System.Drawing.Point(621, 3);
            this.lookUpBook.Name = "lookUpBook";
            this.lookUpBook.Size = new System.Drawing.Size(278, 20);
            this.lookUpBook.TabIndex = 14;
            this.lookUpBook.EditValueChanged += new System.EventHandler(this.lookUpBook_EditValueChanged);
            // 
            // lookUpStaff
            // 
            this.lookUpStaff.EditValue = "";
            this.lookUpStaff.Enabled = false;
            this.lookUpStaff.Location = new System.Drawing.Point(306, 3);
            this.lookUpStaff.Name = "lookUpStaff";
            this.lookUpStaff.Size = new System.Drawing.Size(278, 20);
            this.lookUpStaff.TabIndex = 11;
            this.lookUpStaff.EditValueChanged += new System.EventHandler(this.lookUpStaff_EditValueChanged);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(644, 68);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(278, 20);
            this.label7.TabIndex = 25;
            this.label7.Text = " ";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(329, 68);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(278, 20);
            this.label6.TabIndex = 24;
            this.label6.Text = " ";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(32, 67);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(269, 21);
            this.label5.TabIndex = 23;
            this.label5.Text = " ";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(309, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 13);
            this.label4.TabIndex = 21;
            this.label4.Text = "Code";
            // 
            // textBox2
            // 
            this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox2.Enabled = false;
            this.textBox2.Location = new System.Drawing.Point(372, 13);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(179, 21);
            this.textBox2.TabIndex = 20;
            this.textBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox2_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(590, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 13);
            this.label3.TabIndex = 19;
            this.label3.Text = "Book Code";
            // 
            // txtbookBarcode
            // 
            this.txtbookBarcode.Enabled = false;
            this.txtbookBarcode.Location = new System.Drawing.Point(644, 68);
            this.txtbookBarcode.Name = "txtbookBarcode";
            this.txtbookBarcode.Size = new System.Drawing.Size(278, 20);
            this.txtbookBarcode.TabIndex = 12;
            this.txtbookBarcode.TextChanged += new System.EventHandler(this.txtbookBarcode_TextChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(644, 51);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(46, 13);
            this.labelControl3.TabIndex = 13;
            this.labelControl3.Text = "Book Title";
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.Window;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox1.Enabled = false;
            this.textBox1.Location = new System.Drawing.Point(657, 14);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(265, 21);
            this.textBox1.TabIndex = 18;
            this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(329, 51);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(120, 13);
            this.labelControl2.TabIndex = 10;
            this.labelControl2.Text = "Book Lending Staff Name";
            // 
            // txtStaffBarcode
            // 
            this.txtStaffBarcode.Enabled = false;
            this.txtStaffBarcode.Location = new System.Drawing.Point(329, 68);
            this.txtStaffBarcode.Name = "txtStaffBarcode";
            this.txtStaffBarcode.Size = new System.Drawing.Size(278, 20);
            this.txtStaffBarcode.TabIndex = 9;
            this.txtStaffBarcode.TextChanged += new System.EventHandler(this.txtStaffBarcode_TextChanged);
            // 
            // RB3
            // 
            this.RB3.AutoSize = true;
            this.RB3.Checked = true;
            this.RB3.Location = new System.Drawing.Point(44, -52);
            this.RB3.Name = "RB3";
            this.RB3.Size = new System.Drawing.Size(49, 17);
            this.RB3.TabIndex = 22;
            this.RB3.TabStop = true;
            this.RB3.Text = "Staff";
            this.RB3.UseVisualStyleBackColor = true;
            // 
            // button3
            // 
            this.button3.FlatAppearance.BorderSize = 0;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Location = new System.Drawing.Point(181, 377);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(104, 29);
            this.button3.TabIndex = 19;
            this.button3.Text = "&Clear";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click_1);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 123);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(1083, 45);
            this.label2.TabIndex = 9;
            this.label2.Text = "Existing Lending Book List";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 377);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(165, 29);
            this.label1.TabIndex = 8;
            this.label1.Text = "New Lending Book List";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // GcNew
            // 
            this.GcNew.Cursor = System.Windows.Forms.Cursors.Default;
            this.GcNew.Location = new System.Drawing.Point(12, 410);
            this.GcNew.MainView = this.GvNewdata;
            this.GcNew.Name = "GcNew";
            this.GcNew.Size = new System.Drawing.Size(1083, 243);
            this.GcNew.TabIndex = 4;
            this.GcNew.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GvNewdata,
            this.gridView3});
            // 
            // GvNewdata
            // 
            this.GvNewdata.GridControl = this.GcNew;
            this.GvNewdata.Name = "GvNewdata";
            this.GvNewdata.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.GvNewdata.OptionsView.ShowFooter = true;
            // 
            // gridView3
            // 
            this.gridView3.GridControl = this.GcNew;
            this.gridView3.Name = "gridView3";
            // 
            // GcExist
            // 
            this.GcExist.Cursor = System.Windows.Forms.Cursors.Default;
            this.GcExist.Location = new System.Drawing.Point(12, 172);
            this.GcExist.MainView = this.GvExistData;
            this.GcExist.Name = "GcExist";
            this.GcExist.Size = new System.Drawing.Size(1083, 201);
            this.GcExist.TabIndex = 4;
            this.GcExist.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GvExistData,
            this.gridView1});
            // 
            // GvExistData
            // 
            this.GvExistData.FocusRectStyle = DrawFocusRectStyle.None;
            this.GvExistData.GridControl = this.GcExist;
            this.GvExistData.Name = "GvExistData";
            this.GvExistData.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.GvExistData.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.GvExistData.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.GvExistData.OptionsView.ShowFooter = true;
            this.GvExistData.RowStyle += new RowStyleEventHandler(this.GvExistData_RowStyle);
            this.GvExistData.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.GvExistData_ShowingEditor);
            this.GvExistData.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.GvExistData_FocusedRowChanged);
            this.GvExistData.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.GvExistData_CellValueChanged);
            this.GvExistData.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.GvExistData_CellValueChanging);
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.GcExist;
            this.gridView1.Name = "gridView1";
            // 
            // simpleButton1
            // 
            this.simpleButton1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton1.ImageIndex = 1;
            this.simpleButton1.Location = new System.Drawing.Point(1024, 657);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(71, 22);
            this.simpleButton1.StyleController = this.lcFeeDueList;
            this.simpleButton1.TabIndex = 6;
            this.simpleButton1.Text = "Cancel";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // lcgFeeDueList
            // 
            this.lcgFeeDueList.CustomizationFormText = "lcgFeeDueList";
            this.lcgFeeDueList.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcgFeeDueList.GroupBordersVisible = false;
            this.lcgFeeDueList.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciFeeDueList,
            this.lciBtnCancel,
            this.emptySpaceItem1,
            this.layoutControlItem3,
            this.emptySpaceItem2,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem2,
            this.layoutControlItem8,
            this.layoutControlItem6,
            this.layoutControlItem1});
            this.lcgFeeDueList.Location = new System.Drawing.Point(0, 0);
            this.lcgFeeDueList.Name = "Root";
            this.lcgFeeDueList.Size = new System.Drawing.Size(1107, 691);
            this.lcgFeeDueList.Text = "Root";
            this.lcgFeeDueList.TextVisible = false;
            // 
            // lciFeeDueList
            // 
            this.lciFeeDueList.Control = this.GcExist;
            this.lciFeeDueList.CustomizationFormText = "lciFeeDueList";
            this.lciFeeDueList.Location = new System.Drawing.Point(0, 160);
            this.lciFeeDueList.Name = "lciFeeDueList";
            this.lciFeeDueList.Size = new System.Drawing.Size(1087, 205);
            this.lciFeeDueList.Text = "lciFeeDueList";
            this.lciFeeDueList.TextSize = new System.Drawing.Size(0, 0);
            this.lciFeeDueList.TextToControlDistance = 0;
            this.lciFeeDueList.TextVisible = false;
            // 
            // lciBtnCancel
            // 
            this.lciBtnCancel.Control = this.simpleButton1;
            this.lciBtnCancel.CustomizationFormText = "lciBtnCancel";
            this.lciBtnCancel.Location = new System.Drawing.Point(1012, 645);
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
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "esiFeeDueList";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 645);
            this.emptySpaceItem1.Name = "esiFeeDueList";
            this.emptySpaceItem1.Size = new System.Drawing.Size(1012, 26);
            this.emptySpaceItem1.Text = "esiFeeDueList";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.GcNew;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 398);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(1087, 247);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(1077, 365);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(10, 33);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.label1;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 365);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(169, 33);
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.label2;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 111);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(1087, 49);
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.panel2;
            this.layoutControlItem2.CustomizationFormText = "BarCode Reader";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(1087, 111);
            this.layoutControlItem2.Text = "BarCode Reader";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.button2;
            this.layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            this.layoutControlItem8.Location = new System.Drawing.Point(277, 365);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(111, 33);
            this.layoutControlItem8.Text = "layoutControlItem8";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextToControlDistance = 0;
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.Msg;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(388, 365);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(689, 33);
            this.layoutControlItem6.Text = "layoutControlItem6";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextToControlDistance = 0;
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.button3;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(169, 365);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(108, 33);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // BarcodeReader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton1;
            this.ClientSize = new System.Drawing.Size(1107, 691);
            this.Controls.Add(this.lcFeeDueList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "BarcodeReader";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BarcodeReader";
            this.Load += new System.EventHandler(this.BarcodeReader_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lookUpStudent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStudentBarcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.esiFeeDueList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcFeeDueList)).EndInit();
            this.lcFeeDueList.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.GB1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lookUpBook.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpStaff.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtbookBarcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStaffBarcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GcNew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GvNewdata)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GcExist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GvExistData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgFeeDueList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFeeDueList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private LabelControl labelControl1;
        public LookUpEdit lookUpStudent;
        private DevExpress.XtraLayout.EmptySpaceItem esiFeeDueList;
        private DevExpress.XtraLayout.LayoutControl lcFeeDueList;
        private SimpleButton simpleButton1;
        public DevExpress.XtraGrid.GridControl GcExist;
        public DevExpress.XtraGrid.Views.Grid.GridView GvExistData;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlGroup lcgFeeDueList;
        private DevExpress.XtraLayout.LayoutControlItem lciFeeDueList;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnCancel;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private Label label2;
        private Label label1;
        public DevExpress.XtraGrid.GridControl GcNew;
        public DevExpress.XtraGrid.Views.Grid.GridView GvNewdata;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private RadioButton RB2;
        private RadioButton RB1;
        private CheckBox CBManual;
        private Panel panel2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        public LookUpEdit lookUpBook;
        private TextEdit txtbookBarcode;
        private LabelControl labelControl3;
        private LabelControl labelControl2;
        private TextEdit txtStaffBarcode;
        public LookUpEdit lookUpStaff;
        private Button button2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private TextBox textBox1;
        private Label label3;
        private System.Windows.Forms.Panel GB1;
        private Label label4;
        private TextBox textBox2;
        private Label Msg;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private Button button3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private RadioButton RB3;
        private Label label7;
        private Label label6;
        private Label label5;
        private TextEdit txtStudentBarcode;
    }
}
