namespace ZalroTor.Module.Win.Controllers.FeeDue
{
    partial class StudentChangeTransport_frm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StudentChangeTransport_frm));
            this.lcFeeDueList = new DevExpress.XtraLayout.LayoutControl();
            this.chkSamePoint = new DevExpress.XtraEditors.CheckEdit();
            this.txtBusNo = new DevExpress.XtraEditors.TextEdit();
            this.lblTransportDetail = new System.Windows.Forms.Label();
            this.lblAcademicyear = new System.Windows.Forms.Label();
            this.txtAdmnNo = new DevExpress.XtraEditors.TextEdit();
            this.lbStudentlDetails = new System.Windows.Forms.Label();
            this.cboEffectiveFrom = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboPickupBusStop = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.img = new System.Windows.Forms.ImageList(this.components);
            this.cboType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.cboDropBusStop = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtDropBusNo = new DevExpress.XtraEditors.TextEdit();
            this.cboTripType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lcgFeeDueList = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciBtnOk = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBtnCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.esiFeeDueList = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.lcFeeDueList)).BeginInit();
            this.lcFeeDueList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSamePoint.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBusNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdmnNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboEffectiveFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPickupBusStop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDropBusStop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDropBusNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTripType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgFeeDueList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.esiFeeDueList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            this.SuspendLayout();
            // 
            // lcFeeDueList
            // 
            this.lcFeeDueList.Controls.Add(this.chkSamePoint);
            this.lcFeeDueList.Controls.Add(this.txtBusNo);
            this.lcFeeDueList.Controls.Add(this.lblTransportDetail);
            this.lcFeeDueList.Controls.Add(this.lblAcademicyear);
            this.lcFeeDueList.Controls.Add(this.txtAdmnNo);
            this.lcFeeDueList.Controls.Add(this.lbStudentlDetails);
            this.lcFeeDueList.Controls.Add(this.cboEffectiveFrom);
            this.lcFeeDueList.Controls.Add(this.cboPickupBusStop);
            this.lcFeeDueList.Controls.Add(this.btnCancel);
            this.lcFeeDueList.Controls.Add(this.cboType);
            this.lcFeeDueList.Controls.Add(this.btnOk);
            this.lcFeeDueList.Controls.Add(this.cboDropBusStop);
            this.lcFeeDueList.Controls.Add(this.txtDropBusNo);
            this.lcFeeDueList.Controls.Add(this.cboTripType);
            this.lcFeeDueList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcFeeDueList.Location = new System.Drawing.Point(0, 0);
            this.lcFeeDueList.Name = "lcFeeDueList";
            this.lcFeeDueList.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(733, 159, 250, 350);
            this.lcFeeDueList.OptionsView.AllowHotTrack = true;
            this.lcFeeDueList.OptionsView.DrawItemBorders = true;
            this.lcFeeDueList.Root = this.lcgFeeDueList;
            this.lcFeeDueList.Size = new System.Drawing.Size(486, 258);
            this.lcFeeDueList.TabIndex = 0;
            this.lcFeeDueList.Text = "Fee Due List";
            // 
            // chkSamePoint
            // 
            this.chkSamePoint.Location = new System.Drawing.Point(236, 132);
            this.chkSamePoint.Name = "chkSamePoint";
            this.chkSamePoint.Properties.Caption = "Same Point";
            this.chkSamePoint.Size = new System.Drawing.Size(221, 19);
            this.chkSamePoint.StyleController = this.lcFeeDueList;
            this.chkSamePoint.TabIndex = 26;
            this.chkSamePoint.CheckedChanged += new System.EventHandler(this.chkSamePoint_CheckedChanged);
            // 
            // txtBusNo
            // 
            this.txtBusNo.Location = new System.Drawing.Point(88, 204);
            this.txtBusNo.Name = "txtBusNo";
            this.txtBusNo.Size = new System.Drawing.Size(109, 20);
            this.txtBusNo.StyleController = this.lcFeeDueList;
            this.txtBusNo.TabIndex = 24;
            this.txtBusNo.EditValueChanged += new System.EventHandler(this.txtBusNo_EditValueChanged);
            // 
            // lblTransportDetail
            // 
            this.lblTransportDetail.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTransportDetail.Location = new System.Drawing.Point(12, 84);
            this.lblTransportDetail.Name = "lblTransportDetail";
            this.lblTransportDetail.Size = new System.Drawing.Size(445, 20);
            this.lblTransportDetail.TabIndex = 25;
            this.lblTransportDetail.Text = "Transport";
            this.lblTransportDetail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAcademicyear
            // 
            this.lblAcademicyear.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAcademicyear.Location = new System.Drawing.Point(12, 60);
            this.lblAcademicyear.Name = "lblAcademicyear";
            this.lblAcademicyear.Size = new System.Drawing.Size(445, 20);
            this.lblAcademicyear.TabIndex = 24;
            this.lblAcademicyear.Text = "Transport Detail";
            this.lblAcademicyear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtAdmnNo
            // 
            this.txtAdmnNo.Enabled = false;
            this.txtAdmnNo.Location = new System.Drawing.Point(88, 36);
            this.txtAdmnNo.Name = "txtAdmnNo";
            this.txtAdmnNo.Size = new System.Drawing.Size(369, 20);
            this.txtAdmnNo.StyleController = this.lcFeeDueList;
            this.txtAdmnNo.TabIndex = 23;
            this.txtAdmnNo.EditValueChanged += new System.EventHandler(this.txtAdmnNo_EditValueChanged);
            // 
            // lbStudentlDetails
            // 
            this.lbStudentlDetails.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbStudentlDetails.Location = new System.Drawing.Point(88, 12);
            this.lbStudentlDetails.Name = "lbStudentlDetails";
            this.lbStudentlDetails.Size = new System.Drawing.Size(369, 20);
            this.lbStudentlDetails.TabIndex = 17;
            this.lbStudentlDetails.Text = "Student Name";
            this.lbStudentlDetails.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboEffectiveFrom
            // 
            this.cboEffectiveFrom.EnterMoveNextControl = true;
            this.cboEffectiveFrom.Location = new System.Drawing.Point(277, 108);
            this.cboEffectiveFrom.Name = "cboEffectiveFrom";
            this.cboEffectiveFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboEffectiveFrom.Properties.Sorted = true;
            this.cboEffectiveFrom.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboEffectiveFrom.Size = new System.Drawing.Size(180, 20);
            this.cboEffectiveFrom.StyleController = this.lcFeeDueList;
            this.cboEffectiveFrom.TabIndex = 11;
            // 
            // cboPickupBusStop
            // 
            this.cboPickupBusStop.EnterMoveNextControl = true;
            this.cboPickupBusStop.Location = new System.Drawing.Point(88, 156);
            this.cboPickupBusStop.Name = "cboPickupBusStop";
            this.cboPickupBusStop.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboPickupBusStop.Properties.Sorted = true;
            this.cboPickupBusStop.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboPickupBusStop.Size = new System.Drawing.Size(369, 20);
            this.cboPickupBusStop.StyleController = this.lcFeeDueList;
            this.cboPickupBusStop.TabIndex = 7;
            this.cboPickupBusStop.SelectedIndexChanged += new System.EventHandler(this.cboBusStop_SelectedIndexChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImageOptions.ImageIndex = 1;
            this.btnCancel.ImageOptions.ImageList = this.img;
            this.btnCancel.Location = new System.Drawing.Point(386, 228);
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
            // cboType
            // 
            this.cboType.EnterMoveNextControl = true;
            this.cboType.Location = new System.Drawing.Point(88, 108);
            this.cboType.Name = "cboType";
            this.cboType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboType.Properties.Sorted = true;
            this.cboType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboType.Size = new System.Drawing.Size(109, 20);
            this.cboType.StyleController = this.lcFeeDueList;
            this.cboType.TabIndex = 1;
            this.cboType.SelectedIndexChanged += new System.EventHandler(this.cboType_SelectedIndexChanged);
            // 
            // btnOk
            // 
            this.btnOk.ImageOptions.ImageIndex = 2;
            this.btnOk.ImageOptions.ImageList = this.img;
            this.btnOk.Location = new System.Drawing.Point(311, 228);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(71, 22);
            this.btnOk.StyleController = this.lcFeeDueList;
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // cboDropBusStop
            // 
            this.cboDropBusStop.EnterMoveNextControl = true;
            this.cboDropBusStop.Location = new System.Drawing.Point(88, 180);
            this.cboDropBusStop.Name = "cboDropBusStop";
            this.cboDropBusStop.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboDropBusStop.Properties.Sorted = true;
            this.cboDropBusStop.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboDropBusStop.Size = new System.Drawing.Size(369, 20);
            this.cboDropBusStop.StyleController = this.lcFeeDueList;
            this.cboDropBusStop.TabIndex = 7;
            this.cboDropBusStop.SelectedIndexChanged += new System.EventHandler(this.cboDropBusStop_SelectedIndexChanged);
            // 
            // txtDropBusNo
            // 
            this.txtDropBusNo.Location = new System.Drawing.Point(277, 204);
            this.txtDropBusNo.Name = "txtDropBusNo";
            this.txtDropBusNo.Size = new System.Drawing.Size(180, 20);
            this.txtDropBusNo.StyleController = this.lcFeeDueList;
            this.txtDropBusNo.TabIndex = 24;
            // 
            // cboTripType
            // 
            this.cboTripType.EnterMoveNextControl = true;
            this.cboTripType.Location = new System.Drawing.Point(88, 132);
            this.cboTripType.Name = "cboTripType";
            this.cboTripType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboTripType.Properties.Sorted = true;
            this.cboTripType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboTripType.Size = new System.Drawing.Size(144, 20);
            this.cboTripType.StyleController = this.lcFeeDueList;
            this.cboTripType.TabIndex = 1;
            this.cboTripType.SelectedIndexChanged += new System.EventHandler(this.cboTripType_SelectedIndexChanged);
            // 
            // lcgFeeDueList
            // 
            this.lcgFeeDueList.CustomizationFormText = "lcgFeeDueList";
            this.lcgFeeDueList.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcgFeeDueList.GroupBordersVisible = false;
            this.lcgFeeDueList.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciBtnOk,
            this.lciBtnCancel,
            this.esiFeeDueList,
            this.layoutControlItem2,
            this.layoutControlItem1,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem5,
            this.layoutControlItem3,
            this.layoutControlItem11,
            this.layoutControlItem4,
            this.layoutControlItem6,
            this.layoutControlItem13,
            this.layoutControlItem14,
            this.layoutControlItem15});
            this.lcgFeeDueList.Location = new System.Drawing.Point(0, 0);
            this.lcgFeeDueList.Name = "Root";
            this.lcgFeeDueList.Size = new System.Drawing.Size(469, 262);
            this.lcgFeeDueList.TextVisible = false;
            // 
            // lciBtnOk
            // 
            this.lciBtnOk.Control = this.btnOk;
            this.lciBtnOk.CustomizationFormText = "lciBtnOk";
            this.lciBtnOk.Location = new System.Drawing.Point(299, 216);
            this.lciBtnOk.MaxSize = new System.Drawing.Size(75, 26);
            this.lciBtnOk.MinSize = new System.Drawing.Size(75, 26);
            this.lciBtnOk.Name = "lciBtnOk";
            this.lciBtnOk.Size = new System.Drawing.Size(75, 26);
            this.lciBtnOk.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciBtnOk.TextSize = new System.Drawing.Size(0, 0);
            this.lciBtnOk.TextVisible = false;
            // 
            // lciBtnCancel
            // 
            this.lciBtnCancel.Control = this.btnCancel;
            this.lciBtnCancel.CustomizationFormText = "lciBtnCancel";
            this.lciBtnCancel.Location = new System.Drawing.Point(374, 216);
            this.lciBtnCancel.MaxSize = new System.Drawing.Size(75, 26);
            this.lciBtnCancel.MinSize = new System.Drawing.Size(75, 26);
            this.lciBtnCancel.Name = "lciBtnCancel";
            this.lciBtnCancel.Size = new System.Drawing.Size(75, 26);
            this.lciBtnCancel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciBtnCancel.TextSize = new System.Drawing.Size(0, 0);
            this.lciBtnCancel.TextVisible = false;
            // 
            // esiFeeDueList
            // 
            this.esiFeeDueList.AllowHotTrack = false;
            this.esiFeeDueList.CustomizationFormText = "esiFeeDueList";
            this.esiFeeDueList.Location = new System.Drawing.Point(0, 216);
            this.esiFeeDueList.Name = "esiFeeDueList";
            this.esiFeeDueList.Size = new System.Drawing.Size(299, 26);
            this.esiFeeDueList.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.cboPickupBusStop;
            this.layoutControlItem2.CustomizationFormText = "Section";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 144);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(449, 24);
            this.layoutControlItem2.Text = "Pickup-BusStop";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(73, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.cboType;
            this.layoutControlItem1.CustomizationFormText = "Class";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(189, 24);
            this.layoutControlItem1.Text = "Type";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(73, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.lblAcademicyear;
            this.layoutControlItem7.CustomizationFormText = "Previous Transport Detail";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(449, 24);
            this.layoutControlItem7.Text = "Previous Transport Detail";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.lbStudentlDetails;
            this.layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(449, 24);
            this.layoutControlItem8.Text = "StudentName";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(73, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.txtAdmnNo;
            this.layoutControlItem5.CustomizationFormText = "AdmissionNo";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(449, 24);
            this.layoutControlItem5.Text = "AdmissionNo";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(73, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.lblTransportDetail;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(449, 24);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.txtBusNo;
            this.layoutControlItem11.CustomizationFormText = "BusNo";
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 192);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(189, 24);
            this.layoutControlItem11.Text = "Pickup-BusNo";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(73, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.cboDropBusStop;
            this.layoutControlItem4.CustomizationFormText = "Section";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 168);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(449, 24);
            this.layoutControlItem4.Text = "Drop-BusStop";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(73, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.cboEffectiveFrom;
            this.layoutControlItem6.CustomizationFormText = "ToClass";
            this.layoutControlItem6.Location = new System.Drawing.Point(189, 96);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(260, 24);
            this.layoutControlItem6.Text = "EffectiveFrom";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(73, 13);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.txtDropBusNo;
            this.layoutControlItem13.CustomizationFormText = "BusNo";
            this.layoutControlItem13.Location = new System.Drawing.Point(189, 192);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(260, 24);
            this.layoutControlItem13.Text = "Drop-BusNo";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(73, 13);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.cboTripType;
            this.layoutControlItem14.CustomizationFormText = "Class";
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(224, 24);
            this.layoutControlItem14.Text = "TripType";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(73, 13);
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.chkSamePoint;
            this.layoutControlItem15.Location = new System.Drawing.Point(224, 120);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(225, 24);
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem2.Location = new System.Drawing.Point(233, 24);
            this.emptySpaceItem2.Name = "emptySpaceItem1";
            this.emptySpaceItem2.Size = new System.Drawing.Size(234, 24);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.cboEffectiveFrom;
            this.layoutControlItem10.CustomizationFormText = "ToClass";
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 111);
            this.layoutControlItem10.Name = "layoutControlItem6";
            this.layoutControlItem10.Size = new System.Drawing.Size(168, 24);
            this.layoutControlItem10.Text = "ToClass";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(60, 13);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.cboEffectiveFrom;
            this.layoutControlItem12.CustomizationFormText = "ToClass";
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 111);
            this.layoutControlItem12.Name = "layoutControlItem6";
            this.layoutControlItem12.Size = new System.Drawing.Size(168, 24);
            this.layoutControlItem12.Text = "ToClass";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(60, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.txtAdmnNo;
            this.layoutControlItem9.CustomizationFormText = "AdmissionNo";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem9.Name = "layoutControlItem5";
            this.layoutControlItem9.Size = new System.Drawing.Size(466, 24);
            this.layoutControlItem9.Text = "AdmissionNo";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(67, 13);
            // 
            // StudentChangeTransport_frm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(486, 258);
            this.ControlBox = false;
            this.Controls.Add(this.lcFeeDueList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StudentChangeTransport_frm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Student Transfer For Receipt";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ShowFeeDueList_frm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.lcFeeDueList)).EndInit();
            this.lcFeeDueList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkSamePoint.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBusNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdmnNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboEffectiveFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPickupBusStop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDropBusStop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDropBusNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTripType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgFeeDueList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.esiFeeDueList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl lcFeeDueList;
        private DevExpress.XtraLayout.LayoutControlGroup lcgFeeDueList;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnOk;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnCancel;
        private DevExpress.XtraLayout.EmptySpaceItem esiFeeDueList;
        private System.Windows.Forms.ImageList img;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        public DevExpress.XtraEditors.ComboBoxEdit cboEffectiveFrom;
        public DevExpress.XtraEditors.ComboBoxEdit cboPickupBusStop;
        public DevExpress.XtraEditors.ComboBoxEdit cboType;
        public System.Windows.Forms.Label lbStudentlDetails;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        public DevExpress.XtraEditors.TextEdit txtAdmnNo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private System.Windows.Forms.Label lblAcademicyear;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        public System.Windows.Forms.Label lblTransportDetail;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        public DevExpress.XtraEditors.TextEdit txtBusNo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        public DevExpress.XtraEditors.ComboBoxEdit cboDropBusStop;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        public DevExpress.XtraEditors.TextEdit txtDropBusNo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        public DevExpress.XtraEditors.ComboBoxEdit cboTripType;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        public DevExpress.XtraEditors.CheckEdit chkSamePoint;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
    }
}
