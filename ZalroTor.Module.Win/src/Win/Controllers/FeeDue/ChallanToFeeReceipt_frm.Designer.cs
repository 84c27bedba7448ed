using System.Windows.Forms;
using System;

namespace ZalroTor.Module.Win.Controllers.FeeDue
{
    partial class ChallanToFeeReceipt_frm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChallanToFeeReceipt_frm));
            this.lcFeeDueList = new DevExpress.XtraLayout.LayoutControl();
            this.dtReceiptDate = new System.Windows.Forms.MonthCalendar();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.img = new System.Windows.Forms.ImageList(this.components);
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.lcgFeeDueList = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciBtnOk = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBtnCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.lcFeeDueList)).BeginInit();
            this.lcFeeDueList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lcgFeeDueList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // lcFeeDueList
            // 
            this.lcFeeDueList.Controls.Add(this.dtReceiptDate);
            this.lcFeeDueList.Controls.Add(this.btnCancel);
            this.lcFeeDueList.Controls.Add(this.btnOk);
            this.lcFeeDueList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcFeeDueList.Location = new System.Drawing.Point(0, 0);
            this.lcFeeDueList.Name = "lcFeeDueList";
            this.lcFeeDueList.OptionsView.AllowHotTrack = true;
            this.lcFeeDueList.OptionsView.DrawItemBorders = true;
            this.lcFeeDueList.Root = this.lcgFeeDueList;
            this.lcFeeDueList.Size = new System.Drawing.Size(246, 211);
            this.lcFeeDueList.TabIndex = 0;
            this.lcFeeDueList.Text = "Fee Due List";
            // 
            // dtReceiptDate
            // 
            this.dtReceiptDate.Location = new System.Drawing.Point(12, 12);
            this.dtReceiptDate.Name = "dtReceiptDate";
            this.dtReceiptDate.ShowTodayCircle = false;
            this.dtReceiptDate.TabIndex = 8;
            this.dtReceiptDate.TodayDate = new System.DateTime(2016, 12, 2, 0, 0, 0, 0);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImageIndex = 1;
            this.btnCancel.ImageList = this.img;
            this.btnCancel.Location = new System.Drawing.Point(87, 177);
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
            this.btnOk.Location = new System.Drawing.Point(12, 177);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(71, 22);
            this.btnOk.StyleController = this.lcFeeDueList;
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lcgFeeDueList
            // 
            this.lcgFeeDueList.CustomizationFormText = "lcgFeeDueList";
            this.lcgFeeDueList.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcgFeeDueList.GroupBordersVisible = false;
            this.lcgFeeDueList.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciBtnOk,
            this.lciBtnCancel,
            this.layoutControlItem2});
            this.lcgFeeDueList.Location = new System.Drawing.Point(0, 0);
            this.lcgFeeDueList.Name = "lcgFeeDueList";
            this.lcgFeeDueList.Size = new System.Drawing.Size(246, 211);
            this.lcgFeeDueList.Text = "lcgFeeDueList";
            this.lcgFeeDueList.TextVisible = false;
            // 
            // lciBtnOk
            // 
            this.lciBtnOk.Control = this.btnOk;
            this.lciBtnOk.CustomizationFormText = "lciBtnOk";
            this.lciBtnOk.Location = new System.Drawing.Point(0, 165);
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
            this.lciBtnCancel.Location = new System.Drawing.Point(75, 165);
            this.lciBtnCancel.MaxSize = new System.Drawing.Size(75, 26);
            this.lciBtnCancel.MinSize = new System.Drawing.Size(75, 26);
            this.lciBtnCancel.Name = "lciBtnCancel";
            this.lciBtnCancel.Size = new System.Drawing.Size(151, 26);
            this.lciBtnCancel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciBtnCancel.Text = "lciBtnCancel";
            this.lciBtnCancel.TextSize = new System.Drawing.Size(0, 0);
            this.lciBtnCancel.TextToControlDistance = 0;
            this.lciBtnCancel.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.dtReceiptDate;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(226, 165);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem2.Location = new System.Drawing.Point(233, 24);
            this.emptySpaceItem2.Name = "emptySpaceItem1";
            this.emptySpaceItem2.Size = new System.Drawing.Size(234, 24);
            this.emptySpaceItem2.Text = "emptySpaceItem1";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ChallanToFeeReceipt_frm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(246, 211);
            this.ControlBox = false;
            this.Controls.Add(this.lcFeeDueList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChallanToFeeReceipt_frm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Challan To Receipt ( Date Selection )";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ShowFeeDueList_frm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.lcFeeDueList)).EndInit();
            this.lcFeeDueList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lcgFeeDueList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl lcFeeDueList;
        private DevExpress.XtraLayout.LayoutControlGroup lcgFeeDueList;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnOk;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnCancel;
        private ImageList img;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        public MonthCalendar dtReceiptDate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    }
}
