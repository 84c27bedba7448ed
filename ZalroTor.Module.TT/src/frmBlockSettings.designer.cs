using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Data.SqlClient;


namespace ZalroTor.Module.TT
{
    public partial class frmBlockSettings 
    {
        private System.ComponentModel.IContainer components = null;
        
        private GroupControl gc;
        private PictureEdit pdxTrue;
        private PictureEdit pbxFalse;
        private System.Windows.Forms.DataGridView dgvBlock;
        private SimpleButton btnExit;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBlockSettings));
            this.gc = new DevExpress.XtraEditors.GroupControl();
            this.dgvBlock = new System.Windows.Forms.DataGridView();
            this.pdxTrue = new DevExpress.XtraEditors.PictureEdit();
            this.pbxFalse = new DevExpress.XtraEditors.PictureEdit();
            this.btnExit = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gc)).BeginInit();
            this.gc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBlock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pdxTrue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxFalse.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gc
            // 
            this.gc.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.gc.Appearance.Options.UseFont = true;
            this.gc.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.gc.AppearanceCaption.Options.UseFont = true;
            this.gc.Controls.Add(this.dgvBlock);
            this.gc.Controls.Add(this.pdxTrue);
            this.gc.Controls.Add(this.pbxFalse);
            this.gc.Location = new System.Drawing.Point(0, 0);
            this.gc.Name = "gc";
            this.gc.Size = new System.Drawing.Size(940, 504);
            this.gc.TabIndex = 0;
            this.gc.Text = "Block Setting";
            // 
            // dgvBlock
            // 
            this.dgvBlock.AllowUserToAddRows = false;
            this.dgvBlock.AllowUserToDeleteRows = false;
            this.dgvBlock.AllowUserToResizeColumns = false;
            this.dgvBlock.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.dgvBlock.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvBlock.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.dgvBlock.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvBlock.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(202)))), ((int)(((byte)(113)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.DarkBlue;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvBlock.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvBlock.Location = new System.Drawing.Point(106, 28);
            this.dgvBlock.Name = "dgvBlock";
            this.dgvBlock.ReadOnly = true;
            this.dgvBlock.RowHeadersVisible = false;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.dgvBlock.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvBlock.Size = new System.Drawing.Size(828, 471);
            this.dgvBlock.TabIndex = 5;
            this.dgvBlock.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBlock_CellClick);
            // 
            // pdxTrue
            // 
            this.pdxTrue.EditValue = ((object)(resources.GetObject("pdxTrue.EditValue")));
            this.pdxTrue.Location = new System.Drawing.Point(6, 190);
            this.pdxTrue.Name = "pdxTrue";
            this.pdxTrue.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pdxTrue.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.pdxTrue.Properties.Appearance.Options.UseBackColor = true;
            this.pdxTrue.Properties.Appearance.Options.UseFont = true;
            this.pdxTrue.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pdxTrue.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.pdxTrue.Size = new System.Drawing.Size(32, 32);
            this.pdxTrue.TabIndex = 4;
            this.pdxTrue.Visible = false;
            // 
            // pbxFalse
            // 
            this.pbxFalse.EditValue = ((object)(resources.GetObject("pbxFalse.EditValue")));
            this.pbxFalse.Location = new System.Drawing.Point(6, 152);
            this.pbxFalse.Name = "pbxFalse";
            this.pbxFalse.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pbxFalse.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.pbxFalse.Properties.Appearance.Options.UseBackColor = true;
            this.pbxFalse.Properties.Appearance.Options.UseFont = true;
            this.pbxFalse.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pbxFalse.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.pbxFalse.Size = new System.Drawing.Size(32, 32);
            this.pbxFalse.TabIndex = 3;
            this.pbxFalse.Visible = false;
            // 
            // btnExit
            // 
            this.btnExit.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnExit.Appearance.Options.UseFont = true;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.Location = new System.Drawing.Point(852, 509);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(88, 33);
            this.btnExit.TabIndex = 1;
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // frmBlockSettings
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(940, 551);
            this.ControlBox = false;
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.gc);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmBlockSettings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBlockSettings_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.gc)).EndInit();
            this.gc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBlock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pdxTrue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxFalse.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        
    }
   
    public class TextAndImageColumn : DataGridViewTextBoxColumn
    {
        public TextAndImageColumn()
        {
            this.CellTemplate = new TextAndImageCell();
        }
        public override object Clone()
        {
            TextAndImageColumn c =
                base.Clone() as TextAndImageColumn;
            c.imageValue = this.imageValue;
            c.imageSize = this.imageSize;
            return c;
        }
        public Image Image
        {
            get { return this.imageValue; }
            set
            {
                if (this.Image != value)
                {
                    this.imageValue = value;
                    this.imageSize = value.Size;
                    if (this.InheritedStyle != null)
                    {
                        Padding inheritedPadding = this.InheritedStyle.Padding;
                        this.DefaultCellStyle.Padding = new Padding(
                            this.imageSize.Width, inheritedPadding.Top, inheritedPadding.Right,
                            inheritedPadding.Bottom);
                    }
                }
            }
        }
        internal Size ImageSize
        {
            get { return this.imageSize; }
        }
        private TextAndImageCell TextAndImageCellTemplate
        {
            get { return this.CellTemplate as TextAndImageCell; }
        }

        // Stores the value of the Image property.
        private Size imageSize;
        private Image imageValue;
    }
}
