namespace ZalroTor.Module.TT
{
    partial class frmGeneralSettings
    {
        // Written for this build: the form's designer part was missing. Controls and fields are those its code uses.
        private System.ComponentModel.IContainer components = null;
        private UserPrivilegeSP userprivilegesp = new UserPrivilegeSP();
        private System.Data.DataTable dtblDeleteDays = new System.Data.DataTable();
        private System.Data.DataTable dtblDeleteDivision = new System.Data.DataTable();
        private bool isDayEdit;
        private bool isDaySearch;
        private bool isOtherTab;
        private bool isRoomCategoryEdit;
        private bool isRoomCategorySearch;
        private bool isRoomEdit;
        private bool isRoomSearch1;
        private bool isSubjectCellEnter;
        private bool isSubjectEdit;
        private bool isTeacherCellEnter;
        private bool isTeacherEdit;
        private bool isTeacherorder;
        private bool isbtngenerate;
        private int i;
        private int inCheckEmptyFlag;
        private string strRoomDaysettings = "";
        private string strSubjectID = "";
        private string strTeacherID = "";
        private string strteachermax = "";

        public frmGeneralSettings()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.tbctrlGeneralSettings = new DevExpress.XtraTab.XtraTabControl();
            this.tbpgeRoomCategory = new DevExpress.XtraTab.XtraTabPage();
            this.tbpgeRoomDetails = new DevExpress.XtraTab.XtraTabPage();
            this.tbpgeDaySettings = new DevExpress.XtraTab.XtraTabPage();
            this.tbpgeSubjectDetails = new DevExpress.XtraTab.XtraTabPage();
            this.tbpgeTeacherdetails = new DevExpress.XtraTab.XtraTabPage();
            this.tbpgeDivisionOrder = new DevExpress.XtraTab.XtraTabPage();
            this.tbpgeTeachers = new DevExpress.XtraTab.XtraTabPage();
            this.gbxRoomCategory = new DevExpress.XtraEditors.GroupControl();
            this.lblSearchRoomCategory = new DevExpress.XtraEditors.LabelControl();
            this.cmbSearchRoomCategory = new System.Windows.Forms.ComboBox();
            this.lblcategoryName = new DevExpress.XtraEditors.LabelControl();
            this.txtcategoryName = new System.Windows.Forms.TextBox();
            this.lblroomCategoryDescription = new DevExpress.XtraEditors.LabelControl();
            this.txtroomCategoryDescription = new System.Windows.Forms.TextBox();
            this.btnRoomCategorySave = new DevExpress.XtraEditors.SimpleButton();
            this.gbxRoomDetails = new DevExpress.XtraEditors.GroupControl();
            this.lblRoomDetailsSearch = new DevExpress.XtraEditors.LabelControl();
            this.cmbRoomDetailsSearch = new System.Windows.Forms.ComboBox();
            this.lblroomName = new DevExpress.XtraEditors.LabelControl();
            this.txtroomName = new System.Windows.Forms.TextBox();
            this.lblnoDivision = new DevExpress.XtraEditors.LabelControl();
            this.txtnoDivision = new System.Windows.Forms.TextBox();
            this.lbldivision = new DevExpress.XtraEditors.LabelControl();
            this.cmbdivision = new System.Windows.Forms.ComboBox();
            this.lblcategory = new DevExpress.XtraEditors.LabelControl();
            this.cmbcategory = new System.Windows.Forms.ComboBox();
            this.lbldescription = new DevExpress.XtraEditors.LabelControl();
            this.txtdescription = new System.Windows.Forms.TextBox();
            this.btngenerate = new DevExpress.XtraEditors.SimpleButton();
            this.dgvroom = new System.Windows.Forms.DataGridView();
            this.btnRoomsave = new DevExpress.XtraEditors.SimpleButton();
            this.gbxDaySettings = new DevExpress.XtraEditors.GroupControl();
            this.lbldayEdit = new DevExpress.XtraEditors.LabelControl();
            this.cmbdayEdit = new System.Windows.Forms.ComboBox();
            this.dgvdayEdit = new System.Windows.Forms.DataGridView();
            this.dgvdayView = new System.Windows.Forms.DataGridView();
            this.btnDaySave = new DevExpress.XtraEditors.SimpleButton();
            this.gbxSubjectDetails = new DevExpress.XtraEditors.GroupControl();
            this.lblsubject = new DevExpress.XtraEditors.LabelControl();
            this.txtsubject = new System.Windows.Forms.TextBox();
            this.lblsubjectCode = new DevExpress.XtraEditors.LabelControl();
            this.txtsubjectCode = new System.Windows.Forms.TextBox();
            this.lblsubjectsPriority = new DevExpress.XtraEditors.LabelControl();
            this.cmbsubjectsPriority = new System.Windows.Forms.ComboBox();
            this.lblcolor = new System.Windows.Forms.LinkLabel();
            this.lblsubjectColor = new System.Windows.Forms.Label();
            this.lblsubjectsDescription = new DevExpress.XtraEditors.LabelControl();
            this.txtsubjectsDescription = new System.Windows.Forms.TextBox();
            this.btnSubjectSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnSubjectClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnSubjectDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnSubjectClose = new DevExpress.XtraEditors.SimpleButton();
            this.dgvsubjectView = new System.Windows.Forms.DataGridView();
            this.gbxTeacherDetails = new DevExpress.XtraEditors.GroupControl();
            this.lblteacherCode = new DevExpress.XtraEditors.LabelControl();
            this.txtteacherCode = new System.Windows.Forms.TextBox();
            this.lblteacherName = new DevExpress.XtraEditors.LabelControl();
            this.txtteacherName = new System.Windows.Forms.TextBox();
            this.lblteacherPeriod = new DevExpress.XtraEditors.LabelControl();
            this.txtteacherPeriod = new System.Windows.Forms.TextBox();
            this.lblteacherGender = new DevExpress.XtraEditors.LabelControl();
            this.rbtnteacherMale = new System.Windows.Forms.RadioButton();
            this.rbtnteacherFemale = new System.Windows.Forms.RadioButton();
            this.lblteacherAddress = new DevExpress.XtraEditors.LabelControl();
            this.txtteacherAddress = new System.Windows.Forms.TextBox();
            this.lblteacherPhone = new DevExpress.XtraEditors.LabelControl();
            this.txtteacherPhone = new System.Windows.Forms.TextBox();
            this.lblteacherEmail = new DevExpress.XtraEditors.LabelControl();
            this.txtteacherEmail = new System.Windows.Forms.TextBox();
            this.lblcolorteacher = new System.Windows.Forms.LinkLabel();
            this.lblteacherColor = new System.Windows.Forms.Label();
            this.lblteacherDescription = new DevExpress.XtraEditors.LabelControl();
            this.txtteacherDescription = new System.Windows.Forms.TextBox();
            this.btnTeacherDetailsSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnTeacherDetailsclear = new DevExpress.XtraEditors.SimpleButton();
            this.btnTeacherDetailsDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnTeacherDetailsClose = new DevExpress.XtraEditors.SimpleButton();
            this.dgvteacherView = new System.Windows.Forms.DataGridView();
            this.dgvDivisionOrder = new System.Windows.Forms.DataGridView();
            this.btnDivisionOrderSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnDivisionOrderClose = new DevExpress.XtraEditors.SimpleButton();
            this.gbxTeacher = new DevExpress.XtraEditors.GroupControl();
            this.dgvteacher = new System.Windows.Forms.DataGridView();
            this.btnTeacherSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnTeacherClose = new DevExpress.XtraEditors.SimpleButton();
            this.colDivisionName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDivisionId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRoomId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colRoomName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDayId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDayName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDayCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNoOfPeriods = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRoomDayId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSubjectId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSubjectName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSubjectCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPriority = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSubjectColour = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSubjectDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTeacherId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTeacherName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTeacherCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTeacherColour = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMaxPeriods = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.tbctrlGeneralSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxRoomCategory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxRoomDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxDaySettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxSubjectDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxTeacherDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxTeacher)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvroom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvdayEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvdayView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvsubjectView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvteacherView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDivisionOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvteacher)).BeginInit();
            this.tbctrlGeneralSettings.SuspendLayout();
            this.tbpgeRoomCategory.SuspendLayout();
            this.tbpgeRoomDetails.SuspendLayout();
            this.tbpgeDaySettings.SuspendLayout();
            this.tbpgeSubjectDetails.SuspendLayout();
            this.tbpgeTeacherdetails.SuspendLayout();
            this.tbpgeDivisionOrder.SuspendLayout();
            this.tbpgeTeachers.SuspendLayout();
            this.gbxRoomCategory.SuspendLayout();
            this.gbxRoomDetails.SuspendLayout();
            this.gbxDaySettings.SuspendLayout();
            this.gbxSubjectDetails.SuspendLayout();
            this.gbxTeacherDetails.SuspendLayout();
            this.gbxTeacher.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbctrlGeneralSettings
            // 
            this.tbctrlGeneralSettings.Location = new System.Drawing.Point(0, 0);
            this.tbctrlGeneralSettings.Name = "tbctrlGeneralSettings";
            this.tbctrlGeneralSettings.SelectedTabPage = this.tbpgeRoomCategory;
            this.tbctrlGeneralSettings.Size = new System.Drawing.Size(740, 480);
            this.tbctrlGeneralSettings.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tbpgeRoomCategory,
            this.tbpgeRoomDetails,
            this.tbpgeDaySettings,
            this.tbpgeSubjectDetails,
            this.tbpgeTeacherdetails,
            this.tbpgeDivisionOrder,
            this.tbpgeTeachers});
            this.tbctrlGeneralSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbctrlGeneralSettings.Click += new System.EventHandler(this.tbctrlGeneralSettings_Click);
            this.tbctrlGeneralSettings.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tbctrlGeneralSettings_SelectedIndexChanged);
            // 
            // tbpgeRoomCategory
            // 
            this.tbpgeRoomCategory.Controls.Add(this.gbxRoomCategory);
            this.tbpgeRoomCategory.Name = "tbpgeRoomCategory";
            this.tbpgeRoomCategory.Size = new System.Drawing.Size(734, 452);
            this.tbpgeRoomCategory.Text = "Room Category";
            // 
            // tbpgeRoomDetails
            // 
            this.tbpgeRoomDetails.Controls.Add(this.gbxRoomDetails);
            this.tbpgeRoomDetails.Name = "tbpgeRoomDetails";
            this.tbpgeRoomDetails.Size = new System.Drawing.Size(734, 452);
            this.tbpgeRoomDetails.Text = "Class Details";
            // 
            // tbpgeDaySettings
            // 
            this.tbpgeDaySettings.Controls.Add(this.gbxDaySettings);
            this.tbpgeDaySettings.Name = "tbpgeDaySettings";
            this.tbpgeDaySettings.Size = new System.Drawing.Size(734, 452);
            this.tbpgeDaySettings.Text = "Day Settings";
            // 
            // tbpgeSubjectDetails
            // 
            this.tbpgeSubjectDetails.Controls.Add(this.gbxSubjectDetails);
            this.tbpgeSubjectDetails.Name = "tbpgeSubjectDetails";
            this.tbpgeSubjectDetails.Size = new System.Drawing.Size(734, 452);
            this.tbpgeSubjectDetails.Text = "Subject Details";
            // 
            // tbpgeTeacherdetails
            // 
            this.tbpgeTeacherdetails.Controls.Add(this.gbxTeacherDetails);
            this.tbpgeTeacherdetails.Name = "tbpgeTeacherdetails";
            this.tbpgeTeacherdetails.Size = new System.Drawing.Size(734, 452);
            this.tbpgeTeacherdetails.Text = "Teacher Details";
            // 
            // tbpgeDivisionOrder
            // 
            this.tbpgeDivisionOrder.Controls.Add(this.dgvDivisionOrder);
            this.tbpgeDivisionOrder.Controls.Add(this.btnDivisionOrderSave);
            this.tbpgeDivisionOrder.Controls.Add(this.btnDivisionOrderClose);
            this.tbpgeDivisionOrder.Name = "tbpgeDivisionOrder";
            this.tbpgeDivisionOrder.Size = new System.Drawing.Size(734, 452);
            this.tbpgeDivisionOrder.Text = "Division Order";
            // 
            // tbpgeTeachers
            // 
            this.tbpgeTeachers.Controls.Add(this.gbxTeacher);
            this.tbpgeTeachers.Name = "tbpgeTeachers";
            this.tbpgeTeachers.Size = new System.Drawing.Size(734, 452);
            this.tbpgeTeachers.Text = "Teacher Order";
            // 
            // gbxRoomCategory
            // 
            this.gbxRoomCategory.Controls.Add(this.lblSearchRoomCategory);
            this.gbxRoomCategory.Controls.Add(this.cmbSearchRoomCategory);
            this.gbxRoomCategory.Controls.Add(this.lblcategoryName);
            this.gbxRoomCategory.Controls.Add(this.txtcategoryName);
            this.gbxRoomCategory.Controls.Add(this.lblroomCategoryDescription);
            this.gbxRoomCategory.Controls.Add(this.txtroomCategoryDescription);
            this.gbxRoomCategory.Controls.Add(this.btnRoomCategorySave);
            this.gbxRoomCategory.Location = new System.Drawing.Point(10, 10);
            this.gbxRoomCategory.Name = "gbxRoomCategory";
            this.gbxRoomCategory.Size = new System.Drawing.Size(560, 230);
            this.gbxRoomCategory.Text = "Room Category";
            // 
            // lblSearchRoomCategory
            // 
            this.lblSearchRoomCategory.Location = new System.Drawing.Point(20, 40);
            this.lblSearchRoomCategory.Name = "lblSearchRoomCategory";
            this.lblSearchRoomCategory.Size = new System.Drawing.Size(80, 13);
            this.lblSearchRoomCategory.Text = "Search";
            // 
            // cmbSearchRoomCategory
            // 
            this.cmbSearchRoomCategory.Location = new System.Drawing.Point(150, 37);
            this.cmbSearchRoomCategory.Name = "cmbSearchRoomCategory";
            this.cmbSearchRoomCategory.Size = new System.Drawing.Size(250, 21);
            this.cmbSearchRoomCategory.SelectedIndexChanged += new System.EventHandler(this.cmbSearchRoomCategory_SelectedIndexChanged);
            this.cmbSearchRoomCategory.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSearchRoomCategory_KeyDown);
            // 
            // lblcategoryName
            // 
            this.lblcategoryName.Location = new System.Drawing.Point(20, 75);
            this.lblcategoryName.Name = "lblcategoryName";
            this.lblcategoryName.Size = new System.Drawing.Size(80, 13);
            this.lblcategoryName.Text = "Category Name";
            // 
            // txtcategoryName
            // 
            this.txtcategoryName.Location = new System.Drawing.Point(150, 72);
            this.txtcategoryName.Name = "txtcategoryName";
            this.txtcategoryName.Size = new System.Drawing.Size(250, 21);
            this.txtcategoryName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtcategoryName_KeyDown);
            // 
            // lblroomCategoryDescription
            // 
            this.lblroomCategoryDescription.Location = new System.Drawing.Point(20, 110);
            this.lblroomCategoryDescription.Name = "lblroomCategoryDescription";
            this.lblroomCategoryDescription.Size = new System.Drawing.Size(80, 13);
            this.lblroomCategoryDescription.Text = "Description";
            // 
            // txtroomCategoryDescription
            // 
            this.txtroomCategoryDescription.Location = new System.Drawing.Point(150, 107);
            this.txtroomCategoryDescription.Name = "txtroomCategoryDescription";
            this.txtroomCategoryDescription.Size = new System.Drawing.Size(250, 60);
            this.txtroomCategoryDescription.Multiline = true;
            this.txtroomCategoryDescription.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtroomCategoryDescription_KeyPress);
            this.txtroomCategoryDescription.Leave += new System.EventHandler(this.txtroomCategoryDescription_Leave);
            // 
            // btnRoomCategorySave
            // 
            this.btnRoomCategorySave.Location = new System.Drawing.Point(325, 185);
            this.btnRoomCategorySave.Name = "btnRoomCategorySave";
            this.btnRoomCategorySave.Size = new System.Drawing.Size(75, 25);
            this.btnRoomCategorySave.Text = "Save";
            // 
            // gbxRoomDetails
            // 
            this.gbxRoomDetails.Controls.Add(this.lblRoomDetailsSearch);
            this.gbxRoomDetails.Controls.Add(this.cmbRoomDetailsSearch);
            this.gbxRoomDetails.Controls.Add(this.lblroomName);
            this.gbxRoomDetails.Controls.Add(this.txtroomName);
            this.gbxRoomDetails.Controls.Add(this.lblnoDivision);
            this.gbxRoomDetails.Controls.Add(this.txtnoDivision);
            this.gbxRoomDetails.Controls.Add(this.lbldivision);
            this.gbxRoomDetails.Controls.Add(this.cmbdivision);
            this.gbxRoomDetails.Controls.Add(this.lblcategory);
            this.gbxRoomDetails.Controls.Add(this.cmbcategory);
            this.gbxRoomDetails.Controls.Add(this.lbldescription);
            this.gbxRoomDetails.Controls.Add(this.txtdescription);
            this.gbxRoomDetails.Controls.Add(this.btngenerate);
            this.gbxRoomDetails.Controls.Add(this.dgvroom);
            this.gbxRoomDetails.Controls.Add(this.btnRoomsave);
            this.gbxRoomDetails.Location = new System.Drawing.Point(10, 10);
            this.gbxRoomDetails.Name = "gbxRoomDetails";
            this.gbxRoomDetails.Size = new System.Drawing.Size(560, 420);
            this.gbxRoomDetails.Text = "Class Details";
            // 
            // lblRoomDetailsSearch
            // 
            this.lblRoomDetailsSearch.Location = new System.Drawing.Point(20, 40);
            this.lblRoomDetailsSearch.Name = "lblRoomDetailsSearch";
            this.lblRoomDetailsSearch.Size = new System.Drawing.Size(80, 13);
            this.lblRoomDetailsSearch.Text = "Search";
            // 
            // cmbRoomDetailsSearch
            // 
            this.cmbRoomDetailsSearch.Location = new System.Drawing.Point(150, 37);
            this.cmbRoomDetailsSearch.Name = "cmbRoomDetailsSearch";
            this.cmbRoomDetailsSearch.Size = new System.Drawing.Size(250, 21);
            this.cmbRoomDetailsSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbRoomDetailsSearch_KeyDown);
            this.cmbRoomDetailsSearch.SelectedValueChanged += new System.EventHandler(this.cmbRoomDetailsSearch_SelectedValueChanged);
            // 
            // lblroomName
            // 
            this.lblroomName.Location = new System.Drawing.Point(20, 75);
            this.lblroomName.Name = "lblroomName";
            this.lblroomName.Size = new System.Drawing.Size(80, 13);
            this.lblroomName.Text = "Class Name";
            // 
            // txtroomName
            // 
            this.txtroomName.Location = new System.Drawing.Point(150, 72);
            this.txtroomName.Name = "txtroomName";
            this.txtroomName.Size = new System.Drawing.Size(250, 21);
            this.txtroomName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtroomName_KeyDown);
            this.txtroomName.Leave += new System.EventHandler(this.txtroomName_Leave);
            // 
            // lblnoDivision
            // 
            this.lblnoDivision.Location = new System.Drawing.Point(20, 105);
            this.lblnoDivision.Name = "lblnoDivision";
            this.lblnoDivision.Size = new System.Drawing.Size(80, 13);
            this.lblnoDivision.Text = "No. of Divisions";
            // 
            // txtnoDivision
            // 
            this.txtnoDivision.Location = new System.Drawing.Point(150, 102);
            this.txtnoDivision.Name = "txtnoDivision";
            this.txtnoDivision.Size = new System.Drawing.Size(60, 21);
            this.txtnoDivision.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtnoDivision_KeyDown);
            this.txtnoDivision.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtnoDivision_KeyPress);
            // 
            // lbldivision
            // 
            this.lbldivision.Location = new System.Drawing.Point(20, 135);
            this.lbldivision.Name = "lbldivision";
            this.lbldivision.Size = new System.Drawing.Size(80, 13);
            this.lbldivision.Text = "Division Style";
            // 
            // cmbdivision
            // 
            this.cmbdivision.Location = new System.Drawing.Point(150, 132);
            this.cmbdivision.Name = "cmbdivision";
            this.cmbdivision.Size = new System.Drawing.Size(120, 21);
            this.cmbdivision.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbdivision.Items.AddRange(new object[] {
            "Alphabetic",
            "Numeric"});
            this.cmbdivision.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbdivision_KeyDown);
            // 
            // lblcategory
            // 
            this.lblcategory.Location = new System.Drawing.Point(20, 165);
            this.lblcategory.Name = "lblcategory";
            this.lblcategory.Size = new System.Drawing.Size(80, 13);
            this.lblcategory.Text = "Room Category";
            // 
            // cmbcategory
            // 
            this.cmbcategory.Location = new System.Drawing.Point(150, 162);
            this.cmbcategory.Name = "cmbcategory";
            this.cmbcategory.Size = new System.Drawing.Size(250, 21);
            this.cmbcategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbcategory.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbcategory_KeyDown);
            // 
            // lbldescription
            // 
            this.lbldescription.Location = new System.Drawing.Point(20, 195);
            this.lbldescription.Name = "lbldescription";
            this.lbldescription.Size = new System.Drawing.Size(80, 13);
            this.lbldescription.Text = "Description";
            // 
            // txtdescription
            // 
            this.txtdescription.Location = new System.Drawing.Point(150, 192);
            this.txtdescription.Name = "txtdescription";
            this.txtdescription.Size = new System.Drawing.Size(250, 40);
            this.txtdescription.Multiline = true;
            this.txtdescription.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtdescription_KeyDown);
            this.txtdescription.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtdescription_KeyPress);
            this.txtdescription.Leave += new System.EventHandler(this.txtdescription_Leave);
            // 
            // btngenerate
            // 
            this.btngenerate.Location = new System.Drawing.Point(410, 192);
            this.btngenerate.Name = "btngenerate";
            this.btngenerate.Size = new System.Drawing.Size(75, 25);
            this.btngenerate.Text = "Generate";
            // 
            // dgvroom
            // 
            this.dgvroom.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvroom.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDivisionName,
            this.colDivisionId});
            this.dgvroom.Location = new System.Drawing.Point(150, 240);
            this.dgvroom.Name = "dgvroom";
            this.dgvroom.Size = new System.Drawing.Size(250, 140);
            this.dgvroom.AllowUserToAddRows = false;
            this.dgvroom.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgvroom_KeyUp);
            this.dgvroom.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dgdroom_UserDeletingRow);
            // 
            // btnRoomsave
            // 
            this.btnRoomsave.Location = new System.Drawing.Point(410, 355);
            this.btnRoomsave.Name = "btnRoomsave";
            this.btnRoomsave.Size = new System.Drawing.Size(75, 25);
            this.btnRoomsave.Text = "Save";
            this.btnRoomsave.Click += new System.EventHandler(this.btnRoomsave_Click);
            this.btnRoomsave.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnRoomsave_KeyDown);
            // 
            // gbxDaySettings
            // 
            this.gbxDaySettings.Controls.Add(this.lbldayEdit);
            this.gbxDaySettings.Controls.Add(this.cmbdayEdit);
            this.gbxDaySettings.Controls.Add(this.dgvdayEdit);
            this.gbxDaySettings.Controls.Add(this.dgvdayView);
            this.gbxDaySettings.Controls.Add(this.btnDaySave);
            this.gbxDaySettings.Location = new System.Drawing.Point(10, 10);
            this.gbxDaySettings.Name = "gbxDaySettings";
            this.gbxDaySettings.Size = new System.Drawing.Size(560, 420);
            this.gbxDaySettings.Text = "Day Settings";
            // 
            // lbldayEdit
            // 
            this.lbldayEdit.Location = new System.Drawing.Point(20, 40);
            this.lbldayEdit.Name = "lbldayEdit";
            this.lbldayEdit.Size = new System.Drawing.Size(80, 13);
            this.lbldayEdit.Text = "Class";
            // 
            // cmbdayEdit
            // 
            this.cmbdayEdit.Location = new System.Drawing.Point(150, 37);
            this.cmbdayEdit.Name = "cmbdayEdit";
            this.cmbdayEdit.Size = new System.Drawing.Size(250, 21);
            this.cmbdayEdit.SelectedIndexChanged += new System.EventHandler(this.cmbdayEdit_SelectedIndexChanged);
            // 
            // dgvdayEdit
            // 
            this.dgvdayEdit.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvdayEdit.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colRoomId,
            this.colSelect,
            this.colRoomName});
            this.dgvdayEdit.Location = new System.Drawing.Point(20, 70);
            this.dgvdayEdit.Name = "dgvdayEdit";
            this.dgvdayEdit.Size = new System.Drawing.Size(200, 300);
            this.dgvdayEdit.AllowUserToAddRows = false;
            this.dgvdayEdit.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvdayEdit_CellContentClick);
            this.dgvdayEdit.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvdayEdit_CellEnter);
            this.dgvdayEdit.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvdayEdit_RowHeaderMouseClick);
            // 
            // dgvdayView
            // 
            this.dgvdayView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvdayView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDayId,
            this.colDayName,
            this.colDayCode,
            this.colNoOfPeriods,
            this.colRoomDayId});
            this.dgvdayView.Location = new System.Drawing.Point(230, 70);
            this.dgvdayView.Name = "dgvdayView";
            this.dgvdayView.Size = new System.Drawing.Size(310, 300);
            this.dgvdayView.AllowUserToAddRows = false;
            this.dgvdayView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvdayView_CellEnter);
            this.dgvdayView.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvdayView_EditingControlShowing);
            this.dgvdayView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvdayView_KeyDown);
            this.dgvdayView.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dgvdayView_UserDeletingRow);
            // 
            // btnDaySave
            // 
            this.btnDaySave.Location = new System.Drawing.Point(465, 380);
            this.btnDaySave.Name = "btnDaySave";
            this.btnDaySave.Size = new System.Drawing.Size(75, 25);
            this.btnDaySave.Text = "Save";
            // 
            // gbxSubjectDetails
            // 
            this.gbxSubjectDetails.Controls.Add(this.lblsubject);
            this.gbxSubjectDetails.Controls.Add(this.txtsubject);
            this.gbxSubjectDetails.Controls.Add(this.lblsubjectCode);
            this.gbxSubjectDetails.Controls.Add(this.txtsubjectCode);
            this.gbxSubjectDetails.Controls.Add(this.lblsubjectsPriority);
            this.gbxSubjectDetails.Controls.Add(this.cmbsubjectsPriority);
            this.gbxSubjectDetails.Controls.Add(this.lblcolor);
            this.gbxSubjectDetails.Controls.Add(this.lblsubjectColor);
            this.gbxSubjectDetails.Controls.Add(this.lblsubjectsDescription);
            this.gbxSubjectDetails.Controls.Add(this.txtsubjectsDescription);
            this.gbxSubjectDetails.Controls.Add(this.btnSubjectSave);
            this.gbxSubjectDetails.Controls.Add(this.btnSubjectClear);
            this.gbxSubjectDetails.Controls.Add(this.btnSubjectDelete);
            this.gbxSubjectDetails.Controls.Add(this.btnSubjectClose);
            this.gbxSubjectDetails.Controls.Add(this.dgvsubjectView);
            this.gbxSubjectDetails.Location = new System.Drawing.Point(10, 10);
            this.gbxSubjectDetails.Name = "gbxSubjectDetails";
            this.gbxSubjectDetails.Size = new System.Drawing.Size(700, 420);
            this.gbxSubjectDetails.Text = "Subject Details";
            // 
            // lblsubject
            // 
            this.lblsubject.Location = new System.Drawing.Point(20, 40);
            this.lblsubject.Name = "lblsubject";
            this.lblsubject.Size = new System.Drawing.Size(80, 13);
            this.lblsubject.Text = "Subject Name";
            // 
            // txtsubject
            // 
            this.txtsubject.Location = new System.Drawing.Point(130, 37);
            this.txtsubject.Name = "txtsubject";
            this.txtsubject.Size = new System.Drawing.Size(200, 21);
            this.txtsubject.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtsubject_KeyDown);
            this.txtsubject.TextChanged += new System.EventHandler(this.txtsubject_TextChanged);
            // 
            // lblsubjectCode
            // 
            this.lblsubjectCode.Location = new System.Drawing.Point(20, 70);
            this.lblsubjectCode.Name = "lblsubjectCode";
            this.lblsubjectCode.Size = new System.Drawing.Size(80, 13);
            this.lblsubjectCode.Text = "Subject Code";
            // 
            // txtsubjectCode
            // 
            this.txtsubjectCode.Location = new System.Drawing.Point(130, 67);
            this.txtsubjectCode.Name = "txtsubjectCode";
            this.txtsubjectCode.Size = new System.Drawing.Size(200, 21);
            this.txtsubjectCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtsubjectCode_KeyDown);
            // 
            // lblsubjectsPriority
            // 
            this.lblsubjectsPriority.Location = new System.Drawing.Point(20, 100);
            this.lblsubjectsPriority.Name = "lblsubjectsPriority";
            this.lblsubjectsPriority.Size = new System.Drawing.Size(80, 13);
            this.lblsubjectsPriority.Text = "Priority";
            // 
            // cmbsubjectsPriority
            // 
            this.cmbsubjectsPriority.Location = new System.Drawing.Point(130, 97);
            this.cmbsubjectsPriority.Name = "cmbsubjectsPriority";
            this.cmbsubjectsPriority.Size = new System.Drawing.Size(200, 21);
            this.cmbsubjectsPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbsubjectsPriority.Items.AddRange(new object[] {
            "High",
            "Medium",
            "Low"});
            this.cmbsubjectsPriority.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbsubjectsPriority_KeyDown);
            // 
            // lblcolor
            // 
            this.lblcolor.Location = new System.Drawing.Point(20, 130);
            this.lblcolor.Name = "lblcolor";
            this.lblcolor.Size = new System.Drawing.Size(80, 13);
            this.lblcolor.Text = "Colour";
            this.lblcolor.AutoSize = true;
            this.lblcolor.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblcolor_LinkClicked);
            // 
            // lblsubjectColor
            // 
            this.lblsubjectColor.Location = new System.Drawing.Point(130, 127);
            this.lblsubjectColor.Name = "lblsubjectColor";
            this.lblsubjectColor.Size = new System.Drawing.Size(40, 21);
            this.lblsubjectColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblsubjectColor.Click += new System.EventHandler(this.lblsubjectColor_Click);
            // 
            // lblsubjectsDescription
            // 
            this.lblsubjectsDescription.Location = new System.Drawing.Point(20, 160);
            this.lblsubjectsDescription.Name = "lblsubjectsDescription";
            this.lblsubjectsDescription.Size = new System.Drawing.Size(80, 13);
            this.lblsubjectsDescription.Text = "Description";
            // 
            // txtsubjectsDescription
            // 
            this.txtsubjectsDescription.Location = new System.Drawing.Point(130, 157);
            this.txtsubjectsDescription.Name = "txtsubjectsDescription";
            this.txtsubjectsDescription.Size = new System.Drawing.Size(200, 60);
            this.txtsubjectsDescription.Multiline = true;
            this.txtsubjectsDescription.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtsubjectsDescription_KeyPress);
            this.txtsubjectsDescription.Leave += new System.EventHandler(this.txtsubjectsDescription_Leave);
            // 
            // btnSubjectSave
            // 
            this.btnSubjectSave.Location = new System.Drawing.Point(20, 240);
            this.btnSubjectSave.Name = "btnSubjectSave";
            this.btnSubjectSave.Size = new System.Drawing.Size(70, 25);
            this.btnSubjectSave.Text = "Save";
            this.btnSubjectSave.Click += new System.EventHandler(this.btnSubjectSave_Click);
            // 
            // btnSubjectClear
            // 
            this.btnSubjectClear.Location = new System.Drawing.Point(95, 240);
            this.btnSubjectClear.Name = "btnSubjectClear";
            this.btnSubjectClear.Size = new System.Drawing.Size(70, 25);
            this.btnSubjectClear.Text = "Clear";
            this.btnSubjectClear.Click += new System.EventHandler(this.btnSubjectClear_Click);
            // 
            // btnSubjectDelete
            // 
            this.btnSubjectDelete.Location = new System.Drawing.Point(170, 240);
            this.btnSubjectDelete.Name = "btnSubjectDelete";
            this.btnSubjectDelete.Size = new System.Drawing.Size(70, 25);
            this.btnSubjectDelete.Text = "Delete";
            this.btnSubjectDelete.Click += new System.EventHandler(this.btnSubjectDelete_Click);
            // 
            // btnSubjectClose
            // 
            this.btnSubjectClose.Location = new System.Drawing.Point(245, 240);
            this.btnSubjectClose.Name = "btnSubjectClose";
            this.btnSubjectClose.Size = new System.Drawing.Size(70, 25);
            this.btnSubjectClose.Text = "Close";
            this.btnSubjectClose.Click += new System.EventHandler(this.btnSubjectClose_Click);
            // 
            // dgvsubjectView
            // 
            this.dgvsubjectView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvsubjectView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSubjectId,
            this.colSubjectName,
            this.colSubjectCode,
            this.colPriority,
            this.colSubjectColour,
            this.colSubjectDescription});
            this.dgvsubjectView.Location = new System.Drawing.Point(350, 37);
            this.dgvsubjectView.Name = "dgvsubjectView";
            this.dgvsubjectView.Size = new System.Drawing.Size(330, 360);
            this.dgvsubjectView.AllowUserToAddRows = false;
            this.dgvsubjectView.ReadOnly = true;
            this.dgvsubjectView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvsubjectView_CellEnter);
            // 
            // gbxTeacherDetails
            // 
            this.gbxTeacherDetails.Controls.Add(this.lblteacherCode);
            this.gbxTeacherDetails.Controls.Add(this.txtteacherCode);
            this.gbxTeacherDetails.Controls.Add(this.lblteacherName);
            this.gbxTeacherDetails.Controls.Add(this.txtteacherName);
            this.gbxTeacherDetails.Controls.Add(this.lblteacherPeriod);
            this.gbxTeacherDetails.Controls.Add(this.txtteacherPeriod);
            this.gbxTeacherDetails.Controls.Add(this.lblteacherGender);
            this.gbxTeacherDetails.Controls.Add(this.rbtnteacherMale);
            this.gbxTeacherDetails.Controls.Add(this.rbtnteacherFemale);
            this.gbxTeacherDetails.Controls.Add(this.lblteacherAddress);
            this.gbxTeacherDetails.Controls.Add(this.txtteacherAddress);
            this.gbxTeacherDetails.Controls.Add(this.lblteacherPhone);
            this.gbxTeacherDetails.Controls.Add(this.txtteacherPhone);
            this.gbxTeacherDetails.Controls.Add(this.lblteacherEmail);
            this.gbxTeacherDetails.Controls.Add(this.txtteacherEmail);
            this.gbxTeacherDetails.Controls.Add(this.lblcolorteacher);
            this.gbxTeacherDetails.Controls.Add(this.lblteacherColor);
            this.gbxTeacherDetails.Controls.Add(this.lblteacherDescription);
            this.gbxTeacherDetails.Controls.Add(this.txtteacherDescription);
            this.gbxTeacherDetails.Controls.Add(this.btnTeacherDetailsSave);
            this.gbxTeacherDetails.Controls.Add(this.btnTeacherDetailsclear);
            this.gbxTeacherDetails.Controls.Add(this.btnTeacherDetailsDelete);
            this.gbxTeacherDetails.Controls.Add(this.btnTeacherDetailsClose);
            this.gbxTeacherDetails.Controls.Add(this.dgvteacherView);
            this.gbxTeacherDetails.Location = new System.Drawing.Point(10, 10);
            this.gbxTeacherDetails.Name = "gbxTeacherDetails";
            this.gbxTeacherDetails.Size = new System.Drawing.Size(700, 420);
            this.gbxTeacherDetails.Text = "Teacher Details";
            // 
            // lblteacherCode
            // 
            this.lblteacherCode.Location = new System.Drawing.Point(20, 40);
            this.lblteacherCode.Name = "lblteacherCode";
            this.lblteacherCode.Size = new System.Drawing.Size(80, 13);
            this.lblteacherCode.Text = "Teacher Code";
            // 
            // txtteacherCode
            // 
            this.txtteacherCode.Location = new System.Drawing.Point(130, 37);
            this.txtteacherCode.Name = "txtteacherCode";
            this.txtteacherCode.Size = new System.Drawing.Size(200, 21);
            this.txtteacherCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtteacherCode_KeyDown);
            // 
            // lblteacherName
            // 
            this.lblteacherName.Location = new System.Drawing.Point(20, 70);
            this.lblteacherName.Name = "lblteacherName";
            this.lblteacherName.Size = new System.Drawing.Size(80, 13);
            this.lblteacherName.Text = "Teacher Name";
            // 
            // txtteacherName
            // 
            this.txtteacherName.Location = new System.Drawing.Point(130, 67);
            this.txtteacherName.Name = "txtteacherName";
            this.txtteacherName.Size = new System.Drawing.Size(200, 21);
            this.txtteacherName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtteacherName_KeyDown);
            this.txtteacherName.TextChanged += new System.EventHandler(this.txtteacherName_TextChanged);
            // 
            // lblteacherPeriod
            // 
            this.lblteacherPeriod.Location = new System.Drawing.Point(20, 100);
            this.lblteacherPeriod.Name = "lblteacherPeriod";
            this.lblteacherPeriod.Size = new System.Drawing.Size(80, 13);
            this.lblteacherPeriod.Text = "Maximum Periods";
            // 
            // txtteacherPeriod
            // 
            this.txtteacherPeriod.Location = new System.Drawing.Point(130, 97);
            this.txtteacherPeriod.Name = "txtteacherPeriod";
            this.txtteacherPeriod.Size = new System.Drawing.Size(60, 21);
            this.txtteacherPeriod.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtteacherPeriod_KeyDown);
            this.txtteacherPeriod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtteacherPeriod_KeyPress);
            // 
            // lblteacherGender
            // 
            this.lblteacherGender.Location = new System.Drawing.Point(20, 130);
            this.lblteacherGender.Name = "lblteacherGender";
            this.lblteacherGender.Size = new System.Drawing.Size(80, 13);
            this.lblteacherGender.Text = "Gender";
            // 
            // rbtnteacherMale
            // 
            this.rbtnteacherMale.Location = new System.Drawing.Point(130, 127);
            this.rbtnteacherMale.Name = "rbtnteacherMale";
            this.rbtnteacherMale.Size = new System.Drawing.Size(60, 17);
            this.rbtnteacherMale.Text = "Male";
            this.rbtnteacherMale.AutoSize = true;
            this.rbtnteacherMale.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rbtnteacherMale_KeyDown);
            // 
            // rbtnteacherFemale
            // 
            this.rbtnteacherFemale.Location = new System.Drawing.Point(200, 127);
            this.rbtnteacherFemale.Name = "rbtnteacherFemale";
            this.rbtnteacherFemale.Size = new System.Drawing.Size(70, 17);
            this.rbtnteacherFemale.Text = "Female";
            this.rbtnteacherFemale.AutoSize = true;
            this.rbtnteacherFemale.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rbtnteacherFemale_KeyDown);
            // 
            // lblteacherAddress
            // 
            this.lblteacherAddress.Location = new System.Drawing.Point(20, 160);
            this.lblteacherAddress.Name = "lblteacherAddress";
            this.lblteacherAddress.Size = new System.Drawing.Size(80, 13);
            this.lblteacherAddress.Text = "Address";
            // 
            // txtteacherAddress
            // 
            this.txtteacherAddress.Location = new System.Drawing.Point(130, 157);
            this.txtteacherAddress.Name = "txtteacherAddress";
            this.txtteacherAddress.Size = new System.Drawing.Size(200, 40);
            this.txtteacherAddress.Multiline = true;
            this.txtteacherAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtteacherAddress_KeyPress);
            this.txtteacherAddress.Leave += new System.EventHandler(this.txtteacherAddress_Leave);
            // 
            // lblteacherPhone
            // 
            this.lblteacherPhone.Location = new System.Drawing.Point(20, 210);
            this.lblteacherPhone.Name = "lblteacherPhone";
            this.lblteacherPhone.Size = new System.Drawing.Size(80, 13);
            this.lblteacherPhone.Text = "Phone Number";
            // 
            // txtteacherPhone
            // 
            this.txtteacherPhone.Location = new System.Drawing.Point(130, 207);
            this.txtteacherPhone.Name = "txtteacherPhone";
            this.txtteacherPhone.Size = new System.Drawing.Size(200, 21);
            this.txtteacherPhone.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtteacherPhone_KeyDown);
            this.txtteacherPhone.Leave += new System.EventHandler(this.txtteacherPhone_Leave);
            // 
            // lblteacherEmail
            // 
            this.lblteacherEmail.Location = new System.Drawing.Point(20, 240);
            this.lblteacherEmail.Name = "lblteacherEmail";
            this.lblteacherEmail.Size = new System.Drawing.Size(80, 13);
            this.lblteacherEmail.Text = "Email ID";
            // 
            // txtteacherEmail
            // 
            this.txtteacherEmail.Location = new System.Drawing.Point(130, 237);
            this.txtteacherEmail.Name = "txtteacherEmail";
            this.txtteacherEmail.Size = new System.Drawing.Size(200, 21);
            this.txtteacherEmail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtteacherEmail_KeyDown);
            this.txtteacherEmail.Leave += new System.EventHandler(this.txtteacherEmail_Leave);
            // 
            // lblcolorteacher
            // 
            this.lblcolorteacher.Location = new System.Drawing.Point(20, 270);
            this.lblcolorteacher.Name = "lblcolorteacher";
            this.lblcolorteacher.Size = new System.Drawing.Size(80, 13);
            this.lblcolorteacher.Text = "Colour";
            this.lblcolorteacher.AutoSize = true;
            this.lblcolorteacher.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblcolorteacher_LinkClicked);
            // 
            // lblteacherColor
            // 
            this.lblteacherColor.Location = new System.Drawing.Point(130, 267);
            this.lblteacherColor.Name = "lblteacherColor";
            this.lblteacherColor.Size = new System.Drawing.Size(40, 21);
            this.lblteacherColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // lblteacherDescription
            // 
            this.lblteacherDescription.Location = new System.Drawing.Point(20, 300);
            this.lblteacherDescription.Name = "lblteacherDescription";
            this.lblteacherDescription.Size = new System.Drawing.Size(80, 13);
            this.lblteacherDescription.Text = "Description";
            // 
            // txtteacherDescription
            // 
            this.txtteacherDescription.Location = new System.Drawing.Point(130, 297);
            this.txtteacherDescription.Name = "txtteacherDescription";
            this.txtteacherDescription.Size = new System.Drawing.Size(200, 40);
            this.txtteacherDescription.Multiline = true;
            this.txtteacherDescription.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtteacherDescription_KeyPress);
            this.txtteacherDescription.Leave += new System.EventHandler(this.txtteacherDescription_Leave);
            // 
            // btnTeacherDetailsSave
            // 
            this.btnTeacherDetailsSave.Location = new System.Drawing.Point(20, 355);
            this.btnTeacherDetailsSave.Name = "btnTeacherDetailsSave";
            this.btnTeacherDetailsSave.Size = new System.Drawing.Size(70, 25);
            this.btnTeacherDetailsSave.Text = "Save";
            this.btnTeacherDetailsSave.Click += new System.EventHandler(this.btnTeacherDetailsSave_Click);
            // 
            // btnTeacherDetailsclear
            // 
            this.btnTeacherDetailsclear.Location = new System.Drawing.Point(95, 355);
            this.btnTeacherDetailsclear.Name = "btnTeacherDetailsclear";
            this.btnTeacherDetailsclear.Size = new System.Drawing.Size(70, 25);
            this.btnTeacherDetailsclear.Text = "Clear";
            this.btnTeacherDetailsclear.Click += new System.EventHandler(this.btnTeacherDetailsclear_Click);
            // 
            // btnTeacherDetailsDelete
            // 
            this.btnTeacherDetailsDelete.Location = new System.Drawing.Point(170, 355);
            this.btnTeacherDetailsDelete.Name = "btnTeacherDetailsDelete";
            this.btnTeacherDetailsDelete.Size = new System.Drawing.Size(70, 25);
            this.btnTeacherDetailsDelete.Text = "Delete";
            this.btnTeacherDetailsDelete.Click += new System.EventHandler(this.btnTeacherDetailsDelete_Click);
            // 
            // btnTeacherDetailsClose
            // 
            this.btnTeacherDetailsClose.Location = new System.Drawing.Point(245, 355);
            this.btnTeacherDetailsClose.Name = "btnTeacherDetailsClose";
            this.btnTeacherDetailsClose.Size = new System.Drawing.Size(70, 25);
            this.btnTeacherDetailsClose.Text = "Close";
            this.btnTeacherDetailsClose.Click += new System.EventHandler(this.btnTeacherDetailsClose_Click);
            // 
            // dgvteacherView
            // 
            this.dgvteacherView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvteacherView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTeacherId,
            this.colTeacherName,
            this.colTeacherCode,
            this.colTeacherColour,
            this.colMaxPeriods});
            this.dgvteacherView.Location = new System.Drawing.Point(350, 37);
            this.dgvteacherView.Name = "dgvteacherView";
            this.dgvteacherView.Size = new System.Drawing.Size(330, 360);
            this.dgvteacherView.AllowUserToAddRows = false;
            this.dgvteacherView.ReadOnly = true;
            this.dgvteacherView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvteacherView_CellEnter);
            // 
            // dgvDivisionOrder
            // 
            this.dgvDivisionOrder.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDivisionOrder.Location = new System.Drawing.Point(10, 10);
            this.dgvDivisionOrder.Name = "dgvDivisionOrder";
            this.dgvDivisionOrder.Size = new System.Drawing.Size(560, 360);
            this.dgvDivisionOrder.AllowUserToAddRows = false;
            this.dgvDivisionOrder.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDivisionOrder_CellEnter);
            this.dgvDivisionOrder.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvDivisionOrder_EditingControlShowing);
            this.dgvDivisionOrder.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvDivisionOrder_KeyDown);
            // 
            // btnDivisionOrderSave
            // 
            this.btnDivisionOrderSave.Location = new System.Drawing.Point(410, 380);
            this.btnDivisionOrderSave.Name = "btnDivisionOrderSave";
            this.btnDivisionOrderSave.Size = new System.Drawing.Size(75, 25);
            this.btnDivisionOrderSave.Text = "Save";
            // 
            // btnDivisionOrderClose
            // 
            this.btnDivisionOrderClose.Location = new System.Drawing.Point(495, 380);
            this.btnDivisionOrderClose.Name = "btnDivisionOrderClose";
            this.btnDivisionOrderClose.Size = new System.Drawing.Size(75, 25);
            this.btnDivisionOrderClose.Text = "Close";
            // 
            // gbxTeacher
            // 
            this.gbxTeacher.Controls.Add(this.dgvteacher);
            this.gbxTeacher.Controls.Add(this.btnTeacherSave);
            this.gbxTeacher.Controls.Add(this.btnTeacherClose);
            this.gbxTeacher.Location = new System.Drawing.Point(10, 10);
            this.gbxTeacher.Name = "gbxTeacher";
            this.gbxTeacher.Size = new System.Drawing.Size(560, 420);
            this.gbxTeacher.Text = "Teacher Order";
            // 
            // dgvteacher
            // 
            this.dgvteacher.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvteacher.Location = new System.Drawing.Point(10, 30);
            this.dgvteacher.Name = "dgvteacher";
            this.dgvteacher.Size = new System.Drawing.Size(540, 340);
            this.dgvteacher.AllowUserToAddRows = false;
            this.dgvteacher.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvteacher_CellEnter);
            this.dgvteacher.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvteacher_EditingControlShowing);
            this.dgvteacher.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvteacher_KeyDown);
            // 
            // btnTeacherSave
            // 
            this.btnTeacherSave.Location = new System.Drawing.Point(390, 380);
            this.btnTeacherSave.Name = "btnTeacherSave";
            this.btnTeacherSave.Size = new System.Drawing.Size(75, 25);
            this.btnTeacherSave.Text = "Save";
            this.btnTeacherSave.Click += new System.EventHandler(this.btnTeacherSave_Click);
            // 
            // btnTeacherClose
            // 
            this.btnTeacherClose.Location = new System.Drawing.Point(475, 380);
            this.btnTeacherClose.Name = "btnTeacherClose";
            this.btnTeacherClose.Size = new System.Drawing.Size(75, 25);
            this.btnTeacherClose.Text = "Close";
            this.btnTeacherClose.Click += new System.EventHandler(this.btnTeacherClose_Click);
            // 
            // colDivisionName
            // 
            this.colDivisionName.HeaderText = "Division Name";
            this.colDivisionName.Name = "colDivisionName";
            // 
            // colDivisionId
            // 
            this.colDivisionId.HeaderText = "Division Id";
            this.colDivisionId.Name = "colDivisionId";
            // 
            // colRoomId
            // 
            this.colRoomId.HeaderText = "Room Id";
            this.colRoomId.Name = "colRoomId";
            // 
            // colSelect
            // 
            this.colSelect.HeaderText = "";
            this.colSelect.Name = "colSelect";
            // 
            // colRoomName
            // 
            this.colRoomName.HeaderText = "Class";
            this.colRoomName.Name = "colRoomName";
            // 
            // colDayId
            // 
            this.colDayId.HeaderText = "Day Id";
            this.colDayId.Name = "colDayId";
            // 
            // colDayName
            // 
            this.colDayName.HeaderText = "Day";
            this.colDayName.Name = "colDayName";
            // 
            // colDayCode
            // 
            this.colDayCode.HeaderText = "Day Code";
            this.colDayCode.Name = "colDayCode";
            // 
            // colNoOfPeriods
            // 
            this.colNoOfPeriods.HeaderText = "No. of Periods";
            this.colNoOfPeriods.Name = "colNoOfPeriods";
            // 
            // colRoomDayId
            // 
            this.colRoomDayId.HeaderText = "Room Day Id";
            this.colRoomDayId.Name = "colRoomDayId";
            // 
            // colSubjectId
            // 
            this.colSubjectId.HeaderText = "Subject Id";
            this.colSubjectId.Name = "colSubjectId";
            // 
            // colSubjectName
            // 
            this.colSubjectName.HeaderText = "Subject Name";
            this.colSubjectName.Name = "colSubjectName";
            // 
            // colSubjectCode
            // 
            this.colSubjectCode.HeaderText = "Code";
            this.colSubjectCode.Name = "colSubjectCode";
            // 
            // colPriority
            // 
            this.colPriority.HeaderText = "Priority";
            this.colPriority.Name = "colPriority";
            // 
            // colSubjectColour
            // 
            this.colSubjectColour.HeaderText = "Colour";
            this.colSubjectColour.Name = "colSubjectColour";
            // 
            // colSubjectDescription
            // 
            this.colSubjectDescription.HeaderText = "Description";
            this.colSubjectDescription.Name = "colSubjectDescription";
            // 
            // colTeacherId
            // 
            this.colTeacherId.HeaderText = "Teacher Id";
            this.colTeacherId.Name = "colTeacherId";
            // 
            // colTeacherName
            // 
            this.colTeacherName.HeaderText = "Teacher Name";
            this.colTeacherName.Name = "colTeacherName";
            // 
            // colTeacherCode
            // 
            this.colTeacherCode.HeaderText = "Code";
            this.colTeacherCode.Name = "colTeacherCode";
            // 
            // colTeacherColour
            // 
            this.colTeacherColour.HeaderText = "Colour";
            this.colTeacherColour.Name = "colTeacherColour";
            // 
            // colMaxPeriods
            // 
            this.colMaxPeriods.HeaderText = "Max Periods";
            this.colMaxPeriods.Name = "colMaxPeriods";
            // 
            // frmGeneralSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(740, 480);
            this.Controls.Add(this.tbctrlGeneralSettings);
            this.KeyPreview = true;
            this.Name = "frmGeneralSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "General Settings";
            this.Load += new System.EventHandler(this.frmGeneralSettings_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmGeneralSettings_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.tbctrlGeneralSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxRoomCategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxRoomDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxDaySettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxSubjectDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxTeacherDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxTeacher)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvroom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvdayEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvdayView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvsubjectView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvteacherView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDivisionOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvteacher)).EndInit();
            this.tbctrlGeneralSettings.ResumeLayout(false);
            this.tbpgeRoomCategory.ResumeLayout(false);
            this.tbpgeRoomDetails.ResumeLayout(false);
            this.tbpgeDaySettings.ResumeLayout(false);
            this.tbpgeSubjectDetails.ResumeLayout(false);
            this.tbpgeTeacherdetails.ResumeLayout(false);
            this.tbpgeDivisionOrder.ResumeLayout(false);
            this.tbpgeTeachers.ResumeLayout(false);
            this.gbxRoomCategory.ResumeLayout(false);
            this.gbxRoomDetails.ResumeLayout(false);
            this.gbxDaySettings.ResumeLayout(false);
            this.gbxSubjectDetails.ResumeLayout(false);
            this.gbxTeacherDetails.ResumeLayout(false);
            this.gbxTeacher.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevExpress.XtraTab.XtraTabControl tbctrlGeneralSettings;
        private DevExpress.XtraTab.XtraTabPage tbpgeRoomCategory;
        private DevExpress.XtraTab.XtraTabPage tbpgeRoomDetails;
        private DevExpress.XtraTab.XtraTabPage tbpgeDaySettings;
        private DevExpress.XtraTab.XtraTabPage tbpgeSubjectDetails;
        private DevExpress.XtraTab.XtraTabPage tbpgeTeacherdetails;
        private DevExpress.XtraTab.XtraTabPage tbpgeDivisionOrder;
        private DevExpress.XtraTab.XtraTabPage tbpgeTeachers;
        private DevExpress.XtraEditors.GroupControl gbxRoomCategory;
        private DevExpress.XtraEditors.LabelControl lblSearchRoomCategory;
        private System.Windows.Forms.ComboBox cmbSearchRoomCategory;
        private DevExpress.XtraEditors.LabelControl lblcategoryName;
        private System.Windows.Forms.TextBox txtcategoryName;
        private DevExpress.XtraEditors.LabelControl lblroomCategoryDescription;
        private System.Windows.Forms.TextBox txtroomCategoryDescription;
        private DevExpress.XtraEditors.SimpleButton btnRoomCategorySave;
        private DevExpress.XtraEditors.GroupControl gbxRoomDetails;
        private DevExpress.XtraEditors.LabelControl lblRoomDetailsSearch;
        private System.Windows.Forms.ComboBox cmbRoomDetailsSearch;
        private DevExpress.XtraEditors.LabelControl lblroomName;
        private System.Windows.Forms.TextBox txtroomName;
        private DevExpress.XtraEditors.LabelControl lblnoDivision;
        private System.Windows.Forms.TextBox txtnoDivision;
        private DevExpress.XtraEditors.LabelControl lbldivision;
        private System.Windows.Forms.ComboBox cmbdivision;
        private DevExpress.XtraEditors.LabelControl lblcategory;
        private System.Windows.Forms.ComboBox cmbcategory;
        private DevExpress.XtraEditors.LabelControl lbldescription;
        private System.Windows.Forms.TextBox txtdescription;
        private DevExpress.XtraEditors.SimpleButton btngenerate;
        private System.Windows.Forms.DataGridView dgvroom;
        private DevExpress.XtraEditors.SimpleButton btnRoomsave;
        private DevExpress.XtraEditors.GroupControl gbxDaySettings;
        private DevExpress.XtraEditors.LabelControl lbldayEdit;
        private System.Windows.Forms.ComboBox cmbdayEdit;
        private System.Windows.Forms.DataGridView dgvdayEdit;
        private System.Windows.Forms.DataGridView dgvdayView;
        private DevExpress.XtraEditors.SimpleButton btnDaySave;
        private DevExpress.XtraEditors.GroupControl gbxSubjectDetails;
        private DevExpress.XtraEditors.LabelControl lblsubject;
        private System.Windows.Forms.TextBox txtsubject;
        private DevExpress.XtraEditors.LabelControl lblsubjectCode;
        private System.Windows.Forms.TextBox txtsubjectCode;
        private DevExpress.XtraEditors.LabelControl lblsubjectsPriority;
        private System.Windows.Forms.ComboBox cmbsubjectsPriority;
        private System.Windows.Forms.LinkLabel lblcolor;
        private System.Windows.Forms.Label lblsubjectColor;
        private DevExpress.XtraEditors.LabelControl lblsubjectsDescription;
        private System.Windows.Forms.TextBox txtsubjectsDescription;
        private DevExpress.XtraEditors.SimpleButton btnSubjectSave;
        private DevExpress.XtraEditors.SimpleButton btnSubjectClear;
        private DevExpress.XtraEditors.SimpleButton btnSubjectDelete;
        private DevExpress.XtraEditors.SimpleButton btnSubjectClose;
        private System.Windows.Forms.DataGridView dgvsubjectView;
        private DevExpress.XtraEditors.GroupControl gbxTeacherDetails;
        private DevExpress.XtraEditors.LabelControl lblteacherCode;
        private System.Windows.Forms.TextBox txtteacherCode;
        private DevExpress.XtraEditors.LabelControl lblteacherName;
        private System.Windows.Forms.TextBox txtteacherName;
        private DevExpress.XtraEditors.LabelControl lblteacherPeriod;
        private System.Windows.Forms.TextBox txtteacherPeriod;
        private DevExpress.XtraEditors.LabelControl lblteacherGender;
        private System.Windows.Forms.RadioButton rbtnteacherMale;
        private System.Windows.Forms.RadioButton rbtnteacherFemale;
        private DevExpress.XtraEditors.LabelControl lblteacherAddress;
        private System.Windows.Forms.TextBox txtteacherAddress;
        private DevExpress.XtraEditors.LabelControl lblteacherPhone;
        private System.Windows.Forms.TextBox txtteacherPhone;
        private DevExpress.XtraEditors.LabelControl lblteacherEmail;
        private System.Windows.Forms.TextBox txtteacherEmail;
        private System.Windows.Forms.LinkLabel lblcolorteacher;
        private System.Windows.Forms.Label lblteacherColor;
        private DevExpress.XtraEditors.LabelControl lblteacherDescription;
        private System.Windows.Forms.TextBox txtteacherDescription;
        private DevExpress.XtraEditors.SimpleButton btnTeacherDetailsSave;
        private DevExpress.XtraEditors.SimpleButton btnTeacherDetailsclear;
        private DevExpress.XtraEditors.SimpleButton btnTeacherDetailsDelete;
        private DevExpress.XtraEditors.SimpleButton btnTeacherDetailsClose;
        private System.Windows.Forms.DataGridView dgvteacherView;
        private System.Windows.Forms.DataGridView dgvDivisionOrder;
        private DevExpress.XtraEditors.SimpleButton btnDivisionOrderSave;
        private DevExpress.XtraEditors.SimpleButton btnDivisionOrderClose;
        private DevExpress.XtraEditors.GroupControl gbxTeacher;
        private System.Windows.Forms.DataGridView dgvteacher;
        private DevExpress.XtraEditors.SimpleButton btnTeacherSave;
        private DevExpress.XtraEditors.SimpleButton btnTeacherClose;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDivisionName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDivisionId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRoomId;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRoomName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDayId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDayName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDayCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNoOfPeriods;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRoomDayId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSubjectId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSubjectName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSubjectCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPriority;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSubjectColour;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSubjectDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTeacherId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTeacherName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTeacherCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTeacherColour;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMaxPeriods;
    }
}
