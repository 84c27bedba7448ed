using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Data;
using DevExpress.XtraTab;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace ZalroTor.Module.TT
{
    public partial class frmUserPermission : DevExpress.XtraEditors.XtraForm
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUserPermission));
            this.button1 = new DevExpress.XtraEditors.SimpleButton();
            this.button2 = new DevExpress.XtraEditors.SimpleButton();
            this.button3 = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox2 = new DevExpress.XtraEditors.GroupControl();
            this.checkBox5 = new DevExpress.XtraEditors.CheckEdit();
            this.checkBox6 = new DevExpress.XtraEditors.CheckEdit();
            this.checkBox7 = new DevExpress.XtraEditors.CheckEdit();
            this.checkBox8 = new DevExpress.XtraEditors.CheckEdit();
            this.pictureBox2 = new DevExpress.XtraEditors.PictureEdit();
            this.button7 = new DevExpress.XtraEditors.SimpleButton();
            this.button8 = new DevExpress.XtraEditors.SimpleButton();
            this.button9 = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox4 = new DevExpress.XtraEditors.GroupControl();
            this.panel4 = new DevExpress.XtraEditors.PanelControl();
            this.checkBox18 = new DevExpress.XtraEditors.CheckEdit();
            this.checkBox19 = new DevExpress.XtraEditors.CheckEdit();
            this.checkBox20 = new DevExpress.XtraEditors.CheckEdit();
            this.checkBox21 = new DevExpress.XtraEditors.CheckEdit();
            this.checkBox22 = new DevExpress.XtraEditors.CheckEdit();
            this.checkBox23 = new DevExpress.XtraEditors.CheckEdit();
            this.panel5 = new DevExpress.XtraEditors.PanelControl();
            this.checkBox24 = new DevExpress.XtraEditors.CheckEdit();
            this.panel6 = new DevExpress.XtraEditors.PanelControl();
            this.checkBox25 = new DevExpress.XtraEditors.CheckEdit();
            this.checkBox26 = new DevExpress.XtraEditors.CheckEdit();
            this.pictureBox5 = new DevExpress.XtraEditors.PictureEdit();
            this.button19 = new DevExpress.XtraEditors.SimpleButton();
            this.button20 = new DevExpress.XtraEditors.SimpleButton();
            this.button21 = new DevExpress.XtraEditors.SimpleButton();
            this.pictureBox8 = new DevExpress.XtraEditors.PictureEdit();
            this.groupBox8 = new DevExpress.XtraEditors.GroupControl();
            this.checkBox32 = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox11 = new DevExpress.XtraEditors.GroupControl();
            this.cmbUser = new System.Windows.Forms.ComboBox();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.tbpgeReport = new DevExpress.XtraTab.XtraTabPage();
            this.btnReportsClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnReportsReset = new DevExpress.XtraEditors.SimpleButton();
            this.btnReportsSave = new DevExpress.XtraEditors.SimpleButton();
            this.gbxReport = new DevExpress.XtraEditors.GroupControl();
            this.btnDefaultReports = new DevExpress.XtraEditors.SimpleButton();
            this.cbxSglClassTtbl = new DevExpress.XtraEditors.CheckEdit();
            this.cbxTeacherAddressDetails = new DevExpress.XtraEditors.CheckEdit();
            this.cbxExtraWorkTr = new DevExpress.XtraEditors.CheckEdit();
            this.cbxLeaveTeacher = new DevExpress.XtraEditors.CheckEdit();
            this.cbxSubstitutionList = new DevExpress.XtraEditors.CheckEdit();
            this.cbxFreeTeacher = new DevExpress.XtraEditors.CheckEdit();
            this.cbxWholeClsttblwTeacher = new DevExpress.XtraEditors.CheckEdit();
            this.cbxWholeClsttblwoTeacher = new DevExpress.XtraEditors.CheckEdit();
            this.cbxwholeTrttblwSub = new DevExpress.XtraEditors.CheckEdit();
            this.cbxWholeTrttblwoSub = new DevExpress.XtraEditors.CheckEdit();
            this.cbxLabTimetable = new DevExpress.XtraEditors.CheckEdit();
            this.cbxSglTrTimeTbl = new DevExpress.XtraEditors.CheckEdit();
            this.cbxClassTeacherList = new DevExpress.XtraEditors.CheckEdit();
            this.cbxSubWiseTrRpt = new DevExpress.XtraEditors.CheckEdit();
            this.cbxWAltmtDtlsTeacher = new DevExpress.XtraEditors.CheckEdit();
            this.panel14 = new DevExpress.XtraEditors.PanelControl();
            this.cbxWAltmtDtlsClass = new DevExpress.XtraEditors.CheckEdit();
            this.panel15 = new DevExpress.XtraEditors.PanelControl();
            this.cbxReport = new DevExpress.XtraEditors.CheckEdit();
            this.tbpgeSubstitution = new DevExpress.XtraTab.XtraTabPage();
            this.btnSubstitutionClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnSubstitutionReset = new DevExpress.XtraEditors.SimpleButton();
            this.btnSubstitutionSave = new DevExpress.XtraEditors.SimpleButton();
            this.gbxSubstitution = new DevExpress.XtraEditors.GroupControl();
            this.btnDefaultSubstitution = new DevExpress.XtraEditors.SimpleButton();
            this.cbxGeneration = new DevExpress.XtraEditors.CheckEdit();
            this.tbpgetimetable = new DevExpress.XtraTab.XtraTabPage();
            this.btnTimetableClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnTimetableReset = new DevExpress.XtraEditors.SimpleButton();
            this.btnTimetableSave = new DevExpress.XtraEditors.SimpleButton();
            this.gbxTimetable = new DevExpress.XtraEditors.GroupControl();
            this.btnDefaultTimetable = new DevExpress.XtraEditors.SimpleButton();
            this.cbxManualGen = new DevExpress.XtraEditors.CheckEdit();
            this.cbxDeleteAll = new DevExpress.XtraEditors.CheckEdit();
            this.panel8 = new DevExpress.XtraEditors.PanelControl();
            this.cbxtimetblOnly = new DevExpress.XtraEditors.CheckEdit();
            this.panel9 = new DevExpress.XtraEditors.PanelControl();
            this.panel10 = new DevExpress.XtraEditors.PanelControl();
            this.cbxManualTeacher = new DevExpress.XtraEditors.CheckEdit();
            this.panel11 = new DevExpress.XtraEditors.PanelControl();
            this.cbxManualClass = new DevExpress.XtraEditors.CheckEdit();
            this.panel12 = new DevExpress.XtraEditors.PanelControl();
            this.cbxDelete = new DevExpress.XtraEditors.CheckEdit();
            this.cbxAutogen = new DevExpress.XtraEditors.CheckEdit();
            this.panel7 = new DevExpress.XtraEditors.PanelControl();
            this.tbpgeAllotment = new DevExpress.XtraTab.XtraTabPage();
            this.btnAllotmentClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnAllotmentReset = new DevExpress.XtraEditors.SimpleButton();
            this.btnAllotmentSave = new DevExpress.XtraEditors.SimpleButton();
            this.gbxAllotment = new DevExpress.XtraEditors.GroupControl();
            this.btnDefaultAllotment = new DevExpress.XtraEditors.SimpleButton();
            this.cbxTeacherWise = new DevExpress.XtraEditors.CheckEdit();
            this.cbxClassWise = new DevExpress.XtraEditors.CheckEdit();
            this.cbxBifurcation = new DevExpress.XtraEditors.CheckEdit();
            this.cbxCombined = new DevExpress.XtraEditors.CheckEdit();
            this.tbpgeSettings = new DevExpress.XtraTab.XtraTabPage();
            this.btnSettingsClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnSettingsReset = new DevExpress.XtraEditors.SimpleButton();
            this.btnSettingsSave = new DevExpress.XtraEditors.SimpleButton();
            this.gbxSettings = new DevExpress.XtraEditors.GroupControl();
            this.btnDefaultSettings = new DevExpress.XtraEditors.SimpleButton();
            this.panel3 = new DevExpress.XtraEditors.PanelControl();
            this.cbxTeacherOrder = new DevExpress.XtraEditors.CheckEdit();
            this.cbxTeacherDetails = new DevExpress.XtraEditors.CheckEdit();
            this.cbxSubjectDetails = new DevExpress.XtraEditors.CheckEdit();
            this.cbxDaySettings = new DevExpress.XtraEditors.CheckEdit();
            this.cbxDivisionOrder = new DevExpress.XtraEditors.CheckEdit();
            this.cbxRoomCategory = new DevExpress.XtraEditors.CheckEdit();
            this.panel2 = new DevExpress.XtraEditors.PanelControl();
            this.cbxRoomDetails = new DevExpress.XtraEditors.CheckEdit();
            this.panel1 = new DevExpress.XtraEditors.PanelControl();
            this.cbxSubjectPeriodSettings = new DevExpress.XtraEditors.CheckEdit();
            this.cbxGeneralSettings = new DevExpress.XtraEditors.CheckEdit();
            this.tbpgeSchool = new DevExpress.XtraTab.XtraTabPage();
            this.btnSchoolClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnSchoolReset = new DevExpress.XtraEditors.SimpleButton();
            this.btnSchoolSave = new DevExpress.XtraEditors.SimpleButton();
            this.gbxSchool = new DevExpress.XtraEditors.GroupControl();
            this.cbxBackUp = new DevExpress.XtraEditors.CheckEdit();
            this.cbxDeleteSchool = new DevExpress.XtraEditors.CheckEdit();
            this.btnDefaultSchool = new DevExpress.XtraEditors.SimpleButton();
            this.cbxEditSchool = new DevExpress.XtraEditors.CheckEdit();
            this.tbctrlPrivilege = new DevExpress.XtraTab.XtraTabControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox7.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox8.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox4)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox18.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox19.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox20.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox21.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox22.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox23.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox24.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox25.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox26.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox8)).BeginInit();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox32.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox11)).BeginInit();
            this.groupBox11.SuspendLayout();
            this.tbpgeReport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbxReport)).BeginInit();
            this.gbxReport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSglClassTtbl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxTeacherAddressDetails.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxExtraWorkTr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxLeaveTeacher.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSubstitutionList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxFreeTeacher.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxWholeClsttblwTeacher.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxWholeClsttblwoTeacher.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxwholeTrttblwSub.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxWholeTrttblwoSub.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxLabTimetable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSglTrTimeTbl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxClassTeacherList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSubWiseTrRpt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxWAltmtDtlsTeacher.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxWAltmtDtlsClass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxReport.Properties)).BeginInit();
            this.tbpgeSubstitution.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbxSubstitution)).BeginInit();
            this.gbxSubstitution.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxGeneration.Properties)).BeginInit();
            this.tbpgetimetable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbxTimetable)).BeginInit();
            this.gbxTimetable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxManualGen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxDeleteAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxtimetblOnly.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxManualTeacher.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxManualClass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxDelete.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxAutogen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel7)).BeginInit();
            this.tbpgeAllotment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbxAllotment)).BeginInit();
            this.gbxAllotment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxTeacherWise.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxClassWise.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxBifurcation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxCombined.Properties)).BeginInit();
            this.tbpgeSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbxSettings)).BeginInit();
            this.gbxSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxTeacherOrder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxTeacherDetails.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSubjectDetails.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxDaySettings.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxDivisionOrder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxRoomCategory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxRoomDetails.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSubjectPeriodSettings.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxGeneralSettings.Properties)).BeginInit();
            this.tbpgeSchool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbxSchool)).BeginInit();
            this.gbxSchool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxBackUp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxDeleteSchool.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxEditSchool.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbctrlPrivilege)).BeginInit();
            this.tbctrlPrivilege.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Appearance.Options.UseFont = true;
            this.button1.Location = new System.Drawing.Point(476, 377);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 7;
            this.button1.Text = "Close";
            // 
            // button2
            // 
            this.button2.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.Appearance.Options.UseFont = true;
            this.button2.Location = new System.Drawing.Point(381, 377);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 6;
            this.button2.Text = "Reset";
            // 
            // button3
            // 
            this.button3.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button3.Appearance.Options.UseFont = true;
            this.button3.Location = new System.Drawing.Point(286, 377);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 5;
            this.button3.Text = "Save";
            // 
            // groupBox2
            // 
            this.groupBox2.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.groupBox2.Appearance.Options.UseBackColor = true;
            this.groupBox2.Controls.Add(this.checkBox5);
            this.groupBox2.Controls.Add(this.checkBox6);
            this.groupBox2.Controls.Add(this.checkBox7);
            this.groupBox2.Controls.Add(this.checkBox8);
            this.groupBox2.Location = new System.Drawing.Point(99, 13);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(452, 155);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.Text = "School";
            // 
            // checkBox5
            // 
            this.checkBox5.Location = new System.Drawing.Point(12, 95);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Properties.Caption = "Back Up";
            this.checkBox5.Size = new System.Drawing.Size(68, 19);
            this.checkBox5.TabIndex = 8;
            // 
            // checkBox6
            // 
            this.checkBox6.Location = new System.Drawing.Point(13, 72);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Properties.Caption = "Delete School";
            this.checkBox6.Size = new System.Drawing.Size(93, 19);
            this.checkBox6.TabIndex = 7;
            // 
            // checkBox7
            // 
            this.checkBox7.Location = new System.Drawing.Point(13, 49);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Properties.Caption = "Select School";
            this.checkBox7.Size = new System.Drawing.Size(92, 19);
            this.checkBox7.TabIndex = 6;
            // 
            // checkBox8
            // 
            this.checkBox8.Location = new System.Drawing.Point(13, 26);
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.Properties.Caption = "Creat School";
            this.checkBox8.Size = new System.Drawing.Size(87, 19);
            this.checkBox8.TabIndex = 5;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(13, 13);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(80, 80);
            this.pictureBox2.TabIndex = 3;
            // 
            // button7
            // 
            this.button7.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button7.Appearance.Options.UseFont = true;
            this.button7.Location = new System.Drawing.Point(476, 377);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(75, 23);
            this.button7.TabIndex = 10;
            this.button7.Text = "Close";
            // 
            // button8
            // 
            this.button8.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button8.Appearance.Options.UseFont = true;
            this.button8.Location = new System.Drawing.Point(381, 377);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(75, 23);
            this.button8.TabIndex = 9;
            this.button8.Text = "Reset";
            // 
            // button9
            // 
            this.button9.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button9.Appearance.Options.UseFont = true;
            this.button9.Location = new System.Drawing.Point(286, 377);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(75, 23);
            this.button9.TabIndex = 8;
            this.button9.Text = "Save";
            // 
            // groupBox4
            // 
            this.groupBox4.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.groupBox4.Appearance.Options.UseBackColor = true;
            this.groupBox4.Controls.Add(this.panel4);
            this.groupBox4.Controls.Add(this.checkBox18);
            this.groupBox4.Controls.Add(this.checkBox19);
            this.groupBox4.Controls.Add(this.checkBox20);
            this.groupBox4.Controls.Add(this.checkBox21);
            this.groupBox4.Controls.Add(this.checkBox22);
            this.groupBox4.Controls.Add(this.checkBox23);
            this.groupBox4.Controls.Add(this.panel5);
            this.groupBox4.Controls.Add(this.checkBox24);
            this.groupBox4.Controls.Add(this.panel6);
            this.groupBox4.Controls.Add(this.checkBox25);
            this.groupBox4.Controls.Add(this.checkBox26);
            this.groupBox4.Location = new System.Drawing.Point(99, 13);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(452, 275);
            this.groupBox4.TabIndex = 5;
            this.groupBox4.Text = "School";
            // 
            // panel4
            // 
            this.panel4.Appearance.BackColor = System.Drawing.Color.Gainsboro;
            this.panel4.Appearance.Options.UseBackColor = true;
            this.panel4.Location = new System.Drawing.Point(20, 42);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1, 168);
            this.panel4.TabIndex = 18;
            // 
            // checkBox18
            // 
            this.checkBox18.Location = new System.Drawing.Point(60, 189);
            this.checkBox18.Name = "checkBox18";
            this.checkBox18.Properties.Caption = "Teachers";
            this.checkBox18.Size = new System.Drawing.Size(71, 19);
            this.checkBox18.TabIndex = 17;
            // 
            // checkBox19
            // 
            this.checkBox19.Location = new System.Drawing.Point(60, 166);
            this.checkBox19.Name = "checkBox19";
            this.checkBox19.Properties.Caption = "Teacher Details";
            this.checkBox19.Size = new System.Drawing.Size(101, 19);
            this.checkBox19.TabIndex = 16;
            // 
            // checkBox20
            // 
            this.checkBox20.Location = new System.Drawing.Point(60, 143);
            this.checkBox20.Name = "checkBox20";
            this.checkBox20.Properties.Caption = "Subject Details";
            this.checkBox20.Size = new System.Drawing.Size(97, 19);
            this.checkBox20.TabIndex = 15;
            // 
            // checkBox21
            // 
            this.checkBox21.Location = new System.Drawing.Point(60, 120);
            this.checkBox21.Name = "checkBox21";
            this.checkBox21.Properties.Caption = "Day Settings";
            this.checkBox21.Size = new System.Drawing.Size(86, 19);
            this.checkBox21.TabIndex = 14;
            // 
            // checkBox22
            // 
            this.checkBox22.Location = new System.Drawing.Point(60, 97);
            this.checkBox22.Name = "checkBox22";
            this.checkBox22.Properties.Caption = "Division Order";
            this.checkBox22.Size = new System.Drawing.Size(92, 19);
            this.checkBox22.TabIndex = 13;
            // 
            // checkBox23
            // 
            this.checkBox23.Location = new System.Drawing.Point(60, 74);
            this.checkBox23.Name = "checkBox23";
            this.checkBox23.Properties.Caption = "Room Category";
            this.checkBox23.Size = new System.Drawing.Size(99, 19);
            this.checkBox23.TabIndex = 12;
            // 
            // panel5
            // 
            this.panel5.Appearance.BackColor = System.Drawing.Color.Silver;
            this.panel5.Appearance.Options.UseBackColor = true;
            this.panel5.Location = new System.Drawing.Point(35, 58);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(21, 1);
            this.panel5.TabIndex = 11;
            // 
            // checkBox24
            // 
            this.checkBox24.Location = new System.Drawing.Point(60, 51);
            this.checkBox24.Name = "checkBox24";
            this.checkBox24.Properties.Caption = "Room Details";
            this.checkBox24.Size = new System.Drawing.Size(89, 19);
            this.checkBox24.TabIndex = 10;
            // 
            // panel6
            // 
            this.panel6.Appearance.BackColor = System.Drawing.Color.Silver;
            this.panel6.Appearance.Options.UseBackColor = true;
            this.panel6.Location = new System.Drawing.Point(35, 41);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1, 18);
            this.panel6.TabIndex = 9;
            // 
            // checkBox25
            // 
            this.checkBox25.Location = new System.Drawing.Point(13, 211);
            this.checkBox25.Name = "checkBox25";
            this.checkBox25.Properties.Caption = "Subject Period Setting";
            this.checkBox25.Size = new System.Drawing.Size(131, 19);
            this.checkBox25.TabIndex = 8;
            // 
            // checkBox26
            // 
            this.checkBox26.Location = new System.Drawing.Point(13, 26);
            this.checkBox26.Name = "checkBox26";
            this.checkBox26.Properties.Caption = "General Settings";
            this.checkBox26.Size = new System.Drawing.Size(104, 19);
            this.checkBox26.TabIndex = 5;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Location = new System.Drawing.Point(13, 13);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(80, 80);
            this.pictureBox5.TabIndex = 4;
            // 
            // button19
            // 
            this.button19.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button19.Appearance.Options.UseFont = true;
            this.button19.Location = new System.Drawing.Point(476, 377);
            this.button19.Name = "button19";
            this.button19.Size = new System.Drawing.Size(75, 23);
            this.button19.TabIndex = 37;
            this.button19.Text = "Close";
            // 
            // button20
            // 
            this.button20.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button20.Appearance.Options.UseFont = true;
            this.button20.Location = new System.Drawing.Point(381, 377);
            this.button20.Name = "button20";
            this.button20.Size = new System.Drawing.Size(75, 23);
            this.button20.TabIndex = 36;
            this.button20.Text = "Reset";
            // 
            // button21
            // 
            this.button21.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button21.Appearance.Options.UseFont = true;
            this.button21.Location = new System.Drawing.Point(286, 377);
            this.button21.Name = "button21";
            this.button21.Size = new System.Drawing.Size(75, 23);
            this.button21.TabIndex = 35;
            this.button21.Text = "Save";
            // 
            // pictureBox8
            // 
            this.pictureBox8.Location = new System.Drawing.Point(13, 13);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(80, 80);
            this.pictureBox8.TabIndex = 3;
            // 
            // groupBox8
            // 
            this.groupBox8.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.groupBox8.Appearance.Options.UseBackColor = true;
            this.groupBox8.Controls.Add(this.checkBox32);
            this.groupBox8.Location = new System.Drawing.Point(99, 13);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(452, 158);
            this.groupBox8.TabIndex = 7;
            this.groupBox8.Text = "Substitution";
            // 
            // checkBox32
            // 
            this.checkBox32.Location = new System.Drawing.Point(13, 26);
            this.checkBox32.Name = "checkBox32";
            this.checkBox32.Properties.Caption = "Generation";
            this.checkBox32.Size = new System.Drawing.Size(78, 19);
            this.checkBox32.TabIndex = 5;
            // 
            // groupBox11
            // 
            this.groupBox11.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.groupBox11.Appearance.Options.UseFont = true;
            this.groupBox11.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.groupBox11.AppearanceCaption.Options.UseFont = true;
            this.groupBox11.Controls.Add(this.cmbUser);
            this.groupBox11.Controls.Add(this.tbctrlPrivilege);
            this.groupBox11.Controls.Add(this.label2);
            this.groupBox11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox11.Location = new System.Drawing.Point(0, 0);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(692, 672);
            this.groupBox11.TabIndex = 1;
            this.groupBox11.Text = "User Permission";
            // 
            // cmbUser
            // 
            this.cmbUser.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cmbUser.Location = new System.Drawing.Point(75, 28);
            this.cmbUser.Name = "cmbUser";
            this.cmbUser.Size = new System.Drawing.Size(213, 23);
            this.cmbUser.TabIndex = 126;
            this.cmbUser.SelectedIndexChanged += new System.EventHandler(this.cmbUser_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.label2.Location = new System.Drawing.Point(8, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 15);
            this.label2.TabIndex = 127;
            this.label2.Text = "User Name :";
            // 
            // tbpgeReport
            // 
            this.tbpgeReport.Controls.Add(this.btnReportsClose);
            this.tbpgeReport.Controls.Add(this.btnReportsReset);
            this.tbpgeReport.Controls.Add(this.btnReportsSave);
            this.tbpgeReport.Controls.Add(this.gbxReport);
            this.tbpgeReport.Image = ((System.Drawing.Image)(resources.GetObject("tbpgeReport.Image")));
            this.tbpgeReport.Name = "tbpgeReport";
            this.tbpgeReport.Size = new System.Drawing.Size(683, 589);
            this.tbpgeReport.Text = "Reports";
            // 
            // btnReportsClose
            // 
            this.btnReportsClose.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnReportsClose.Appearance.Options.UseFont = true;
            this.btnReportsClose.Image = ((System.Drawing.Image)(resources.GetObject("btnReportsClose.Image")));
            this.btnReportsClose.Location = new System.Drawing.Point(575, 516);
            this.btnReportsClose.Name = "btnReportsClose";
            this.btnReportsClose.Size = new System.Drawing.Size(87, 37);
            this.btnReportsClose.TabIndex = 40;
            this.btnReportsClose.Text = "Close";
            this.btnReportsClose.Click += new System.EventHandler(this.btnReportsClose_Click);
            // 
            // btnReportsReset
            // 
            this.btnReportsReset.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnReportsReset.Appearance.Options.UseFont = true;
            this.btnReportsReset.Image = ((System.Drawing.Image)(resources.GetObject("btnReportsReset.Image")));
            this.btnReportsReset.Location = new System.Drawing.Point(484, 516);
            this.btnReportsReset.Name = "btnReportsReset";
            this.btnReportsReset.Size = new System.Drawing.Size(87, 37);
            this.btnReportsReset.TabIndex = 39;
            this.btnReportsReset.Text = "Reset";
            this.btnReportsReset.Click += new System.EventHandler(this.btnReportsReset_Click);
            // 
            // btnReportsSave
            // 
            this.btnReportsSave.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnReportsSave.Appearance.Options.UseFont = true;
            this.btnReportsSave.Image = ((System.Drawing.Image)(resources.GetObject("btnReportsSave.Image")));
            this.btnReportsSave.Location = new System.Drawing.Point(393, 516);
            this.btnReportsSave.Name = "btnReportsSave";
            this.btnReportsSave.Size = new System.Drawing.Size(87, 37);
            this.btnReportsSave.TabIndex = 38;
            this.btnReportsSave.Text = "Save";
            this.btnReportsSave.Click += new System.EventHandler(this.btnReportsSave_Click);
            // 
            // gbxReport
            // 
            this.gbxReport.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.gbxReport.Appearance.Options.UseFont = true;
            this.gbxReport.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.gbxReport.AppearanceCaption.Options.UseFont = true;
            this.gbxReport.Controls.Add(this.btnDefaultReports);
            this.gbxReport.Controls.Add(this.cbxSglClassTtbl);
            this.gbxReport.Controls.Add(this.cbxTeacherAddressDetails);
            this.gbxReport.Controls.Add(this.cbxExtraWorkTr);
            this.gbxReport.Controls.Add(this.cbxLeaveTeacher);
            this.gbxReport.Controls.Add(this.cbxSubstitutionList);
            this.gbxReport.Controls.Add(this.cbxFreeTeacher);
            this.gbxReport.Controls.Add(this.cbxWholeClsttblwTeacher);
            this.gbxReport.Controls.Add(this.cbxWholeClsttblwoTeacher);
            this.gbxReport.Controls.Add(this.cbxwholeTrttblwSub);
            this.gbxReport.Controls.Add(this.cbxWholeTrttblwoSub);
            this.gbxReport.Controls.Add(this.cbxLabTimetable);
            this.gbxReport.Controls.Add(this.cbxSglTrTimeTbl);
            this.gbxReport.Controls.Add(this.cbxClassTeacherList);
            this.gbxReport.Controls.Add(this.cbxSubWiseTrRpt);
            this.gbxReport.Controls.Add(this.cbxWAltmtDtlsTeacher);
            this.gbxReport.Controls.Add(this.cbxWAltmtDtlsClass);
            this.gbxReport.Controls.Add(this.cbxReport);
            this.gbxReport.Controls.Add(this.panel14);
            this.gbxReport.Controls.Add(this.panel15);
            this.gbxReport.Location = new System.Drawing.Point(15, 15);
            this.gbxReport.Name = "gbxReport";
            this.gbxReport.Size = new System.Drawing.Size(647, 495);
            this.gbxReport.TabIndex = 6;
            this.gbxReport.Text = "Settings";
            // 
            // btnDefaultReports
            // 
            this.btnDefaultReports.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnDefaultReports.Appearance.Options.UseFont = true;
            this.btnDefaultReports.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnDefaultReports.Location = new System.Drawing.Point(535, 26);
            this.btnDefaultReports.Name = "btnDefaultReports";
            this.btnDefaultReports.Size = new System.Drawing.Size(107, 27);
            this.btnDefaultReports.TabIndex = 27;
            this.btnDefaultReports.Text = "&Use Default";
            this.btnDefaultReports.Click += new System.EventHandler(this.btnDefaultReports_Click);
            // 
            // cbxSglClassTtbl
            // 
            this.cbxSglClassTtbl.Location = new System.Drawing.Point(70, 204);
            this.cbxSglClassTtbl.Name = "cbxSglClassTtbl";
            this.cbxSglClassTtbl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cbxSglClassTtbl.Properties.Appearance.Options.UseFont = true;
            this.cbxSglClassTtbl.Properties.Caption = "Single Class Timetable";
            this.cbxSglClassTtbl.Size = new System.Drawing.Size(154, 19);
            this.cbxSglClassTtbl.TabIndex = 26;
            this.cbxSglClassTtbl.CheckedChanged += new System.EventHandler(this.cbxSglClassTtbl_CheckedChanged);
            // 
            // cbxTeacherAddressDetails
            // 
            this.cbxTeacherAddressDetails.Location = new System.Drawing.Point(70, 135);
            this.cbxTeacherAddressDetails.Name = "cbxTeacherAddressDetails";
            this.cbxTeacherAddressDetails.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cbxTeacherAddressDetails.Properties.Appearance.Options.UseFont = true;
            this.cbxTeacherAddressDetails.Properties.Caption = "Teacher Address Details";
            this.cbxTeacherAddressDetails.Size = new System.Drawing.Size(166, 19);
            this.cbxTeacherAddressDetails.TabIndex = 25;
            this.cbxTeacherAddressDetails.CheckedChanged += new System.EventHandler(this.cbxTeacherAddressDetails_CheckedChanged);
            // 
            // cbxExtraWorkTr
            // 
            this.cbxExtraWorkTr.Location = new System.Drawing.Point(70, 436);
            this.cbxExtraWorkTr.Name = "cbxExtraWorkTr";
            this.cbxExtraWorkTr.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cbxExtraWorkTr.Properties.Appearance.Options.UseFont = true;
            this.cbxExtraWorkTr.Properties.Caption = "Extra Work Teacher Report ";
            this.cbxExtraWorkTr.Size = new System.Drawing.Size(187, 19);
            this.cbxExtraWorkTr.TabIndex = 24;
            this.cbxExtraWorkTr.CheckedChanged += new System.EventHandler(this.cbxExtraWorkTr_CheckedChanged);
            // 
            // cbxLeaveTeacher
            // 
            this.cbxLeaveTeacher.Location = new System.Drawing.Point(70, 410);
            this.cbxLeaveTeacher.Name = "cbxLeaveTeacher";
            this.cbxLeaveTeacher.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cbxLeaveTeacher.Properties.Appearance.Options.UseFont = true;
            this.cbxLeaveTeacher.Properties.Caption = "Leave Teacher Report";
            this.cbxLeaveTeacher.Size = new System.Drawing.Size(156, 19);
            this.cbxLeaveTeacher.TabIndex = 23;
            this.cbxLeaveTeacher.CheckedChanged += new System.EventHandler(this.cbxLeaveTeacher_CheckedChanged);
            // 
            // cbxSubstitutionList
            // 
            this.cbxSubstitutionList.Location = new System.Drawing.Point(70, 383);
            this.cbxSubstitutionList.Name = "cbxSubstitutionList";
            this.cbxSubstitutionList.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cbxSubstitutionList.Properties.Appearance.Options.UseFont = true;
            this.cbxSubstitutionList.Properties.Caption = "Substitution List";
            this.cbxSubstitutionList.Size = new System.Drawing.Size(117, 19);
            this.cbxSubstitutionList.TabIndex = 22;
            this.cbxSubstitutionList.CheckedChanged += new System.EventHandler(this.cbxSubstitutionList_CheckedChanged);
            // 
            // cbxFreeTeacher
            // 
            this.cbxFreeTeacher.Location = new System.Drawing.Point(70, 357);
            this.cbxFreeTeacher.Name = "cbxFreeTeacher";
            this.cbxFreeTeacher.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cbxFreeTeacher.Properties.Appearance.Options.UseFont = true;
            this.cbxFreeTeacher.Properties.Caption = "Free Teacher List";
            this.cbxFreeTeacher.Size = new System.Drawing.Size(127, 19);
            this.cbxFreeTeacher.TabIndex = 21;
            this.cbxFreeTeacher.CheckedChanged += new System.EventHandler(this.cbxFreeTeacher_CheckedChanged);
            // 
            // cbxWholeClsttblwTeacher
            // 
            this.cbxWholeClsttblwTeacher.Location = new System.Drawing.Point(70, 330);
            this.cbxWholeClsttblwTeacher.Name = "cbxWholeClsttblwTeacher";
            this.cbxWholeClsttblwTeacher.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cbxWholeClsttblwTeacher.Properties.Appearance.Options.UseFont = true;
            this.cbxWholeClsttblwTeacher.Properties.Caption = "Whole Class Timetable—With Teacher";
            this.cbxWholeClsttblwTeacher.Size = new System.Drawing.Size(239, 19);
            this.cbxWholeClsttblwTeacher.TabIndex = 20;
            this.cbxWholeClsttblwTeacher.CheckedChanged += new System.EventHandler(this.cbxWholeClsttblwTeacher_CheckedChanged);
            // 
            // cbxWholeClsttblwoTeacher
            // 
            this.cbxWholeClsttblwoTeacher.Location = new System.Drawing.Point(70, 303);
            this.cbxWholeClsttblwoTeacher.Name = "cbxWholeClsttblwoTeacher";
            this.cbxWholeClsttblwoTeacher.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cbxWholeClsttblwoTeacher.Properties.Appearance.Options.UseFont = true;
            this.cbxWholeClsttblwoTeacher.Properties.Caption = "Whole Class Timetable—Without Teacher";
            this.cbxWholeClsttblwoTeacher.Size = new System.Drawing.Size(257, 19);
            this.cbxWholeClsttblwoTeacher.TabIndex = 19;
            this.cbxWholeClsttblwoTeacher.CheckedChanged += new System.EventHandler(this.cbxWholeClsttblwoTeacher_CheckedChanged);
            // 
            // cbxwholeTrttblwSub
            // 
            this.cbxwholeTrttblwSub.Location = new System.Drawing.Point(70, 277);
            this.cbxwholeTrttblwSub.Name = "cbxwholeTrttblwSub";
            this.cbxwholeTrttblwSub.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cbxwholeTrttblwSub.Properties.Appearance.Options.UseFont = true;
            this.cbxwholeTrttblwSub.Properties.Caption = "Whole Teacher Timetable—With Subject";
            this.cbxwholeTrttblwSub.Size = new System.Drawing.Size(252, 19);
            this.cbxwholeTrttblwSub.TabIndex = 18;
            this.cbxwholeTrttblwSub.CheckedChanged += new System.EventHandler(this.cbxwholeTrttblwSub_CheckedChanged);
            // 
            // cbxWholeTrttblwoSub
            // 
            this.cbxWholeTrttblwoSub.Location = new System.Drawing.Point(70, 250);
            this.cbxWholeTrttblwoSub.Name = "cbxWholeTrttblwoSub";
            this.cbxWholeTrttblwoSub.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cbxWholeTrttblwoSub.Properties.Appearance.Options.UseFont = true;
            this.cbxWholeTrttblwoSub.Properties.Caption = "Whole Teacher Timetable—Without Subject";
            this.cbxWholeTrttblwoSub.Size = new System.Drawing.Size(269, 19);
            this.cbxWholeTrttblwoSub.TabIndex = 17;
            this.cbxWholeTrttblwoSub.CheckedChanged += new System.EventHandler(this.cbxWholeTrttblwoSub_CheckedChanged);
            // 
            // cbxLabTimetable
            // 
            this.cbxLabTimetable.Location = new System.Drawing.Point(70, 226);
            this.cbxLabTimetable.Name = "cbxLabTimetable";
            this.cbxLabTimetable.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cbxLabTimetable.Properties.Appearance.Options.UseFont = true;
            this.cbxLabTimetable.Properties.Caption = "Lab Timetable";
            this.cbxLabTimetable.Size = new System.Drawing.Size(108, 19);
            this.cbxLabTimetable.TabIndex = 16;
            this.cbxLabTimetable.CheckedChanged += new System.EventHandler(this.cbxLabTimetable_CheckedChanged);
            // 
            // cbxSglTrTimeTbl
            // 
            this.cbxSglTrTimeTbl.Location = new System.Drawing.Point(70, 183);
            this.cbxSglTrTimeTbl.Name = "cbxSglTrTimeTbl";
            this.cbxSglTrTimeTbl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cbxSglTrTimeTbl.Properties.Appearance.Options.UseFont = true;
            this.cbxSglTrTimeTbl.Properties.Caption = "Single Teacher Timetable";
            this.cbxSglTrTimeTbl.Size = new System.Drawing.Size(171, 19);
            this.cbxSglTrTimeTbl.TabIndex = 15;
            this.cbxSglTrTimeTbl.CheckedChanged += new System.EventHandler(this.cbxSglTrTimeTbl_CheckedChanged);
            // 
            // cbxClassTeacherList
            // 
            this.cbxClassTeacherList.Location = new System.Drawing.Point(70, 159);
            this.cbxClassTeacherList.Name = "cbxClassTeacherList";
            this.cbxClassTeacherList.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cbxClassTeacherList.Properties.Appearance.Options.UseFont = true;
            this.cbxClassTeacherList.Properties.Caption = "Class Teachers List";
            this.cbxClassTeacherList.Size = new System.Drawing.Size(138, 19);
            this.cbxClassTeacherList.TabIndex = 14;
            this.cbxClassTeacherList.CheckedChanged += new System.EventHandler(this.cbxClassTeacherList_CheckedChanged);
            // 
            // cbxSubWiseTrRpt
            // 
            this.cbxSubWiseTrRpt.Location = new System.Drawing.Point(70, 112);
            this.cbxSubWiseTrRpt.Name = "cbxSubWiseTrRpt";
            this.cbxSubWiseTrRpt.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cbxSubWiseTrRpt.Properties.Appearance.Options.UseFont = true;
            this.cbxSubWiseTrRpt.Properties.Caption = "Subject Wise Teacher Report";
            this.cbxSubWiseTrRpt.Size = new System.Drawing.Size(195, 19);
            this.cbxSubWiseTrRpt.TabIndex = 13;
            this.cbxSubWiseTrRpt.CheckedChanged += new System.EventHandler(this.cbxSubWiseTrRpt_CheckedChanged);
            // 
            // cbxWAltmtDtlsTeacher
            // 
            this.cbxWAltmtDtlsTeacher.Location = new System.Drawing.Point(70, 85);
            this.cbxWAltmtDtlsTeacher.Name = "cbxWAltmtDtlsTeacher";
            this.cbxWAltmtDtlsTeacher.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cbxWAltmtDtlsTeacher.Properties.Appearance.Options.UseFont = true;
            this.cbxWAltmtDtlsTeacher.Properties.Caption = "Work Allotment Details—For Teacher";
            this.cbxWAltmtDtlsTeacher.Size = new System.Drawing.Size(230, 19);
            this.cbxWAltmtDtlsTeacher.TabIndex = 12;
            this.cbxWAltmtDtlsTeacher.CheckedChanged += new System.EventHandler(this.cbxWAltmtDtlsTeacher_CheckedChanged);
            // 
            // panel14
            // 
            this.panel14.Appearance.BackColor = System.Drawing.Color.Silver;
            this.panel14.Appearance.Options.UseBackColor = true;
            this.panel14.Location = new System.Drawing.Point(41, 67);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(24, 1);
            this.panel14.TabIndex = 11;
            // 
            // cbxWAltmtDtlsClass
            // 
            this.cbxWAltmtDtlsClass.Location = new System.Drawing.Point(70, 59);
            this.cbxWAltmtDtlsClass.Name = "cbxWAltmtDtlsClass";
            this.cbxWAltmtDtlsClass.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cbxWAltmtDtlsClass.Properties.Appearance.Options.UseFont = true;
            this.cbxWAltmtDtlsClass.Properties.Caption = "Work Allotment Details—For Class";
            this.cbxWAltmtDtlsClass.Size = new System.Drawing.Size(212, 19);
            this.cbxWAltmtDtlsClass.TabIndex = 10;
            this.cbxWAltmtDtlsClass.CheckedChanged += new System.EventHandler(this.cbxWAltmtDtlsClass_CheckedChanged);
            // 
            // panel15
            // 
            this.panel15.Appearance.BackColor = System.Drawing.Color.Silver;
            this.panel15.Appearance.Options.UseBackColor = true;
            this.panel15.Location = new System.Drawing.Point(41, 47);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(1, 21);
            this.panel15.TabIndex = 9;
            // 
            // cbxReport
            // 
            this.cbxReport.Location = new System.Drawing.Point(15, 30);
            this.cbxReport.Name = "cbxReport";
            this.cbxReport.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cbxReport.Properties.Appearance.Options.UseFont = true;
            this.cbxReport.Properties.Caption = "Reports";
            this.cbxReport.Size = new System.Drawing.Size(73, 19);
            this.cbxReport.TabIndex = 5;
            this.cbxReport.CheckedChanged += new System.EventHandler(this.cbxReport_CheckedChanged);
            // 
            // tbpgeSubstitution
            // 
            this.tbpgeSubstitution.Controls.Add(this.btnSubstitutionClose);
            this.tbpgeSubstitution.Controls.Add(this.btnSubstitutionReset);
            this.tbpgeSubstitution.Controls.Add(this.btnSubstitutionSave);
            this.tbpgeSubstitution.Controls.Add(this.gbxSubstitution);
            this.tbpgeSubstitution.Image = ((System.Drawing.Image)(resources.GetObject("tbpgeSubstitution.Image")));
            this.tbpgeSubstitution.Name = "tbpgeSubstitution";
            this.tbpgeSubstitution.Size = new System.Drawing.Size(683, 589);
            this.tbpgeSubstitution.Text = "Substitution";
            // 
            // btnSubstitutionClose
            // 
            this.btnSubstitutionClose.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnSubstitutionClose.Appearance.Options.UseFont = true;
            this.btnSubstitutionClose.Image = ((System.Drawing.Image)(resources.GetObject("btnSubstitutionClose.Image")));
            this.btnSubstitutionClose.Location = new System.Drawing.Point(575, 516);
            this.btnSubstitutionClose.Name = "btnSubstitutionClose";
            this.btnSubstitutionClose.Size = new System.Drawing.Size(87, 37);
            this.btnSubstitutionClose.TabIndex = 37;
            this.btnSubstitutionClose.Text = "Close";
            this.btnSubstitutionClose.Click += new System.EventHandler(this.btnSubstitutionClose_Click);
            // 
            // btnSubstitutionReset
            // 
            this.btnSubstitutionReset.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnSubstitutionReset.Appearance.Options.UseFont = true;
            this.btnSubstitutionReset.Image = ((System.Drawing.Image)(resources.GetObject("btnSubstitutionReset.Image")));
            this.btnSubstitutionReset.Location = new System.Drawing.Point(484, 516);
            this.btnSubstitutionReset.Name = "btnSubstitutionReset";
            this.btnSubstitutionReset.Size = new System.Drawing.Size(87, 37);
            this.btnSubstitutionReset.TabIndex = 36;
            this.btnSubstitutionReset.Text = "Reset";
            this.btnSubstitutionReset.Click += new System.EventHandler(this.btnSubstitutionReset_Click);
            // 
            // btnSubstitutionSave
            // 
            this.btnSubstitutionSave.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnSubstitutionSave.Appearance.Options.UseFont = true;
            this.btnSubstitutionSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSubstitutionSave.Image")));
            this.btnSubstitutionSave.Location = new System.Drawing.Point(393, 516);
            this.btnSubstitutionSave.Name = "btnSubstitutionSave";
            this.btnSubstitutionSave.Size = new System.Drawing.Size(87, 37);
            this.btnSubstitutionSave.TabIndex = 35;
            this.btnSubstitutionSave.Text = "Save";
            this.btnSubstitutionSave.Click += new System.EventHandler(this.btnSubstitutionSave_Click);
            // 
            // gbxSubstitution
            // 
            this.gbxSubstitution.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.gbxSubstitution.Appearance.Options.UseFont = true;
            this.gbxSubstitution.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.gbxSubstitution.AppearanceCaption.Options.UseFont = true;
            this.gbxSubstitution.Controls.Add(this.btnDefaultSubstitution);
            this.gbxSubstitution.Controls.Add(this.cbxGeneration);
            this.gbxSubstitution.Location = new System.Drawing.Point(15, 15);
            this.gbxSubstitution.Name = "gbxSubstitution";
            this.gbxSubstitution.Size = new System.Drawing.Size(647, 495);
            this.gbxSubstitution.TabIndex = 7;
            this.gbxSubstitution.Text = "Substitution";
            // 
            // btnDefaultSubstitution
            // 
            this.btnDefaultSubstitution.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnDefaultSubstitution.Appearance.Options.UseFont = true;
            this.btnDefaultSubstitution.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnDefaultSubstitution.Location = new System.Drawing.Point(535, 26);
            this.btnDefaultSubstitution.Name = "btnDefaultSubstitution";
            this.btnDefaultSubstitution.Size = new System.Drawing.Size(107, 27);
            this.btnDefaultSubstitution.TabIndex = 6;
            this.btnDefaultSubstitution.Text = "&Use Default";
            this.btnDefaultSubstitution.Click += new System.EventHandler(this.btnDefaultSubstitution_Click);
            // 
            // cbxGeneration
            // 
            this.cbxGeneration.Location = new System.Drawing.Point(15, 30);
            this.cbxGeneration.Name = "cbxGeneration";
            this.cbxGeneration.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cbxGeneration.Properties.Appearance.Options.UseFont = true;
            this.cbxGeneration.Properties.Caption = "Generation";
            this.cbxGeneration.Size = new System.Drawing.Size(91, 19);
            this.cbxGeneration.TabIndex = 5;
            // 
            // tbpgetimetable
            // 
            this.tbpgetimetable.Controls.Add(this.btnTimetableClose);
            this.tbpgetimetable.Controls.Add(this.btnTimetableReset);
            this.tbpgetimetable.Controls.Add(this.btnTimetableSave);
            this.tbpgetimetable.Controls.Add(this.gbxTimetable);
            this.tbpgetimetable.Image = ((System.Drawing.Image)(resources.GetObject("tbpgetimetable.Image")));
            this.tbpgetimetable.Name = "tbpgetimetable";
            this.tbpgetimetable.Size = new System.Drawing.Size(683, 589);
            this.tbpgetimetable.Text = "Time Table";
            // 
            // btnTimetableClose
            // 
            this.btnTimetableClose.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnTimetableClose.Appearance.Options.UseFont = true;
            this.btnTimetableClose.Image = ((System.Drawing.Image)(resources.GetObject("btnTimetableClose.Image")));
            this.btnTimetableClose.Location = new System.Drawing.Point(575, 516);
            this.btnTimetableClose.Name = "btnTimetableClose";
            this.btnTimetableClose.Size = new System.Drawing.Size(87, 37);
            this.btnTimetableClose.TabIndex = 34;
            this.btnTimetableClose.Text = "Close";
            this.btnTimetableClose.Click += new System.EventHandler(this.btnTimetableClose_Click);
            // 
            // btnTimetableReset
            // 
            this.btnTimetableReset.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnTimetableReset.Appearance.Options.UseFont = true;
            this.btnTimetableReset.Image = ((System.Drawing.Image)(resources.GetObject("btnTimetableReset.Image")));
            this.btnTimetableReset.Location = new System.Drawing.Point(484, 516);
            this.btnTimetableReset.Name = "btnTimetableReset";
            this.btnTimetableReset.Size = new System.Drawing.Size(87, 37);
            this.btnTimetableReset.TabIndex = 33;
            this.btnTimetableReset.Text = "Reset";
            this.btnTimetableReset.Click += new System.EventHandler(this.btnTimetableReset_Click);
            // 
            // btnTimetableSave
            // 
            this.btnTimetableSave.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnTimetableSave.Appearance.Options.UseFont = true;
            this.btnTimetableSave.Image = ((System.Drawing.Image)(resources.GetObject("btnTimetableSave.Image")));
            this.btnTimetableSave.Location = new System.Drawing.Point(393, 516);
            this.btnTimetableSave.Name = "btnTimetableSave";
            this.btnTimetableSave.Size = new System.Drawing.Size(87, 37);
            this.btnTimetableSave.TabIndex = 32;
            this.btnTimetableSave.Text = "Save";
            this.btnTimetableSave.Click += new System.EventHandler(this.btnTimetableSave_Click);
            // 
            // gbxTimetable
            // 
            this.gbxTimetable.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.gbxTimetable.Appearance.Options.UseFont = true;
            this.gbxTimetable.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.gbxTimetable.AppearanceCaption.Options.UseFont = true;
            this.gbxTimetable.Controls.Add(this.btnDefaultTimetable);
            this.gbxTimetable.Controls.Add(this.cbxManualGen);
            this.gbxTimetable.Controls.Add(this.cbxDeleteAll);
            this.gbxTimetable.Controls.Add(this.cbxtimetblOnly);
            this.gbxTimetable.Controls.Add(this.panel7);
            this.gbxTimetable.Controls.Add(this.cbxManualTeacher);
            this.gbxTimetable.Controls.Add(this.cbxManualClass);
            this.gbxTimetable.Controls.Add(this.cbxDelete);
            this.gbxTimetable.Controls.Add(this.cbxAutogen);
            this.gbxTimetable.Controls.Add(this.panel8);
            this.gbxTimetable.Controls.Add(this.panel9);
            this.gbxTimetable.Controls.Add(this.panel10);
            this.gbxTimetable.Controls.Add(this.panel11);
            this.gbxTimetable.Controls.Add(this.panel12);
            this.gbxTimetable.Location = new System.Drawing.Point(15, 15);
            this.gbxTimetable.Name = "gbxTimetable";
            this.gbxTimetable.Size = new System.Drawing.Size(647, 495);
            this.gbxTimetable.TabIndex = 31;
            this.gbxTimetable.Text = "Time Table";
            // 
            // btnDefaultTimetable
            // 
            this.btnDefaultTimetable.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnDefaultTimetable.Appearance.Options.UseFont = true;
            this.btnDefaultTimetable.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnDefaultTimetable.Location = new System.Drawing.Point(535, 26);
            this.btnDefaultTimetable.Name = "btnDefaultTimetable";
            this.btnDefaultTimetable.Size = new System.Drawing.Size(107, 27);
            this.btnDefaultTimetable.TabIndex = 24;
            this.btnDefaultTimetable.Text = "&Use Default";
            this.btnDefaultTimetable.Click += new System.EventHandler(this.btnDefaultTimetable_Click);
            // 
            // cbxManualGen
            // 
            this.cbxManualGen.Location = new System.Drawing.Point(15, 57);
            this.cbxManualGen.Name = "cbxManualGen";
            this.cbxManualGen.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cbxManualGen.Properties.Appearance.Options.UseFont = true;
            this.cbxManualGen.Properties.Caption = "Manual Generation";
            this.cbxManualGen.Size = new System.Drawing.Size(135, 19);
            this.cbxManualGen.TabIndex = 23;
            this.cbxManualGen.CheckedChanged += new System.EventHandler(this.cbxManualGen_CheckedChanged);
            // 
            // cbxDeleteAll
            // 
            this.cbxDeleteAll.Location = new System.Drawing.Point(68, 197);
            this.cbxDeleteAll.Name = "cbxDeleteAll";
            this.cbxDeleteAll.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cbxDeleteAll.Properties.Appearance.Options.UseFont = true;
            this.cbxDeleteAll.Properties.Caption = "Delete All";
            this.cbxDeleteAll.Size = new System.Drawing.Size(83, 19);
            this.cbxDeleteAll.TabIndex = 22;
            this.cbxDeleteAll.CheckedChanged += new System.EventHandler(this.cbxDeleteAll_CheckedChanged);
            // 
            // panel8
            // 
            this.panel8.Appearance.BackColor = System.Drawing.Color.Silver;
            this.panel8.Appearance.Options.UseBackColor = true;
            this.panel8.Location = new System.Drawing.Point(38, 179);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(24, 1);
            this.panel8.TabIndex = 21;
            // 
            // cbxtimetblOnly
            // 
            this.cbxtimetblOnly.Location = new System.Drawing.Point(68, 171);
            this.cbxtimetblOnly.Name = "cbxtimetblOnly";
            this.cbxtimetblOnly.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cbxtimetblOnly.Properties.Appearance.Options.UseFont = true;
            this.cbxtimetblOnly.Properties.Caption = "Timetable Only";
            this.cbxtimetblOnly.Size = new System.Drawing.Size(112, 19);
            this.cbxtimetblOnly.TabIndex = 20;
            this.cbxtimetblOnly.CheckedChanged += new System.EventHandler(this.cbxtimetblOnly_CheckedChanged);
            // 
            // panel9
            // 
            this.panel9.Appearance.BackColor = System.Drawing.Color.Silver;
            this.panel9.Appearance.Options.UseBackColor = true;
            this.panel9.Location = new System.Drawing.Point(38, 159);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(1, 21);
            this.panel9.TabIndex = 19;
            // 
            // panel10
            // 
            this.panel10.Appearance.BackColor = System.Drawing.Color.Gainsboro;
            this.panel10.Appearance.Options.UseBackColor = true;
            this.panel10.Location = new System.Drawing.Point(23, 72);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(1, 66);
            this.panel10.TabIndex = 18;
            // 
            // cbxManualTeacher
            // 
            this.cbxManualTeacher.Location = new System.Drawing.Point(68, 113);
            this.cbxManualTeacher.Name = "cbxManualTeacher";
            this.cbxManualTeacher.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cbxManualTeacher.Properties.Appearance.Options.UseFont = true;
            this.cbxManualTeacher.Properties.Caption = "Teacher Wise";
            this.cbxManualTeacher.Size = new System.Drawing.Size(108, 19);
            this.cbxManualTeacher.TabIndex = 12;
            this.cbxManualTeacher.CheckedChanged += new System.EventHandler(this.cbxManualTeacher_CheckedChanged);
            // 
            // panel11
            // 
            this.panel11.Appearance.BackColor = System.Drawing.Color.Silver;
            this.panel11.Appearance.Options.UseBackColor = true;
            this.panel11.Location = new System.Drawing.Point(38, 95);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(24, 1);
            this.panel11.TabIndex = 11;
            // 
            // cbxManualClass
            // 
            this.cbxManualClass.Location = new System.Drawing.Point(68, 87);
            this.cbxManualClass.Name = "cbxManualClass";
            this.cbxManualClass.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cbxManualClass.Properties.Appearance.Options.UseFont = true;
            this.cbxManualClass.Properties.Caption = "Class Wise";
            this.cbxManualClass.Size = new System.Drawing.Size(91, 19);
            this.cbxManualClass.TabIndex = 10;
            this.cbxManualClass.CheckedChanged += new System.EventHandler(this.cbxManualClass_CheckedChanged);
            // 
            // panel12
            // 
            this.panel12.Appearance.BackColor = System.Drawing.Color.Silver;
            this.panel12.Appearance.Options.UseBackColor = true;
            this.panel12.Location = new System.Drawing.Point(38, 75);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(1, 21);
            this.panel12.TabIndex = 9;
            // 
            // cbxDelete
            // 
            this.cbxDelete.Location = new System.Drawing.Point(15, 140);
            this.cbxDelete.Name = "cbxDelete";
            this.cbxDelete.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cbxDelete.Properties.Appearance.Options.UseFont = true;
            this.cbxDelete.Properties.Caption = "Delete";
            this.cbxDelete.Size = new System.Drawing.Size(66, 19);
            this.cbxDelete.TabIndex = 8;
            this.cbxDelete.CheckedChanged += new System.EventHandler(this.cbxDelete_CheckedChanged);
            // 
            // cbxAutogen
            // 
            this.cbxAutogen.Location = new System.Drawing.Point(15, 30);
            this.cbxAutogen.Name = "cbxAutogen";
            this.cbxAutogen.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cbxAutogen.Properties.Appearance.Options.UseFont = true;
            this.cbxAutogen.Properties.Caption = "Auto Generation";
            this.cbxAutogen.Size = new System.Drawing.Size(120, 19);
            this.cbxAutogen.TabIndex = 5;
            // 
            // panel7
            // 
            this.panel7.Appearance.BackColor = System.Drawing.Color.Gainsboro;
            this.panel7.Appearance.Options.UseBackColor = true;
            this.panel7.Location = new System.Drawing.Point(23, 155);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(1, 66);
            this.panel7.TabIndex = 30;
            // 
            // tbpgeAllotment
            // 
            this.tbpgeAllotment.Controls.Add(this.btnAllotmentClose);
            this.tbpgeAllotment.Controls.Add(this.btnAllotmentReset);
            this.tbpgeAllotment.Controls.Add(this.btnAllotmentSave);
            this.tbpgeAllotment.Controls.Add(this.gbxAllotment);
            this.tbpgeAllotment.Image = ((System.Drawing.Image)(resources.GetObject("tbpgeAllotment.Image")));
            this.tbpgeAllotment.Name = "tbpgeAllotment";
            this.tbpgeAllotment.Size = new System.Drawing.Size(683, 589);
            this.tbpgeAllotment.Text = "Allotment";
            // 
            // btnAllotmentClose
            // 
            this.btnAllotmentClose.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnAllotmentClose.Appearance.Options.UseFont = true;
            this.btnAllotmentClose.Image = ((System.Drawing.Image)(resources.GetObject("btnAllotmentClose.Image")));
            this.btnAllotmentClose.Location = new System.Drawing.Point(575, 516);
            this.btnAllotmentClose.Name = "btnAllotmentClose";
            this.btnAllotmentClose.Size = new System.Drawing.Size(87, 37);
            this.btnAllotmentClose.TabIndex = 13;
            this.btnAllotmentClose.Text = "Close";
            this.btnAllotmentClose.Click += new System.EventHandler(this.btnAllotmentClose_Click);
            // 
            // btnAllotmentReset
            // 
            this.btnAllotmentReset.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnAllotmentReset.Appearance.Options.UseFont = true;
            this.btnAllotmentReset.Image = ((System.Drawing.Image)(resources.GetObject("btnAllotmentReset.Image")));
            this.btnAllotmentReset.Location = new System.Drawing.Point(484, 516);
            this.btnAllotmentReset.Name = "btnAllotmentReset";
            this.btnAllotmentReset.Size = new System.Drawing.Size(87, 37);
            this.btnAllotmentReset.TabIndex = 12;
            this.btnAllotmentReset.Text = "Reset";
            this.btnAllotmentReset.Click += new System.EventHandler(this.btnAllotmentReset_Click);
            // 
            // btnAllotmentSave
            // 
            this.btnAllotmentSave.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnAllotmentSave.Appearance.Options.UseFont = true;
            this.btnAllotmentSave.Image = ((System.Drawing.Image)(resources.GetObject("btnAllotmentSave.Image")));
            this.btnAllotmentSave.Location = new System.Drawing.Point(393, 516);
            this.btnAllotmentSave.Name = "btnAllotmentSave";
            this.btnAllotmentSave.Size = new System.Drawing.Size(87, 37);
            this.btnAllotmentSave.TabIndex = 11;
            this.btnAllotmentSave.Text = "Save";
            this.btnAllotmentSave.Click += new System.EventHandler(this.btnAllotmentSave_Click);
            // 
            // gbxAllotment
            // 
            this.gbxAllotment.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.gbxAllotment.Appearance.Options.UseFont = true;
            this.gbxAllotment.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.gbxAllotment.AppearanceCaption.Options.UseFont = true;
            this.gbxAllotment.Controls.Add(this.btnDefaultAllotment);
            this.gbxAllotment.Controls.Add(this.cbxTeacherWise);
            this.gbxAllotment.Controls.Add(this.cbxClassWise);
            this.gbxAllotment.Controls.Add(this.cbxBifurcation);
            this.gbxAllotment.Controls.Add(this.cbxCombined);
            this.gbxAllotment.Location = new System.Drawing.Point(15, 15);
            this.gbxAllotment.Name = "gbxAllotment";
            this.gbxAllotment.Size = new System.Drawing.Size(647, 495);
            this.gbxAllotment.TabIndex = 6;
            this.gbxAllotment.Text = "Allotment";
            // 
            // btnDefaultAllotment
            // 
            this.btnDefaultAllotment.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnDefaultAllotment.Appearance.Options.UseFont = true;
            this.btnDefaultAllotment.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnDefaultAllotment.Location = new System.Drawing.Point(535, 26);
            this.btnDefaultAllotment.Name = "btnDefaultAllotment";
            this.btnDefaultAllotment.Size = new System.Drawing.Size(107, 27);
            this.btnDefaultAllotment.TabIndex = 11;
            this.btnDefaultAllotment.Text = "&Use Default";
            this.btnDefaultAllotment.Click += new System.EventHandler(this.btnDefaultAllotment_Click);
            // 
            // cbxTeacherWise
            // 
            this.cbxTeacherWise.Location = new System.Drawing.Point(15, 110);
            this.cbxTeacherWise.Name = "cbxTeacherWise";
            this.cbxTeacherWise.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cbxTeacherWise.Properties.Appearance.Options.UseFont = true;
            this.cbxTeacherWise.Properties.Caption = "Teacher Wise Entry";
            this.cbxTeacherWise.Size = new System.Drawing.Size(140, 19);
            this.cbxTeacherWise.TabIndex = 10;
            // 
            // cbxClassWise
            // 
            this.cbxClassWise.Location = new System.Drawing.Point(15, 83);
            this.cbxClassWise.Name = "cbxClassWise";
            this.cbxClassWise.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cbxClassWise.Properties.Appearance.Options.UseFont = true;
            this.cbxClassWise.Properties.Caption = "Class Wise Entry";
            this.cbxClassWise.Size = new System.Drawing.Size(122, 19);
            this.cbxClassWise.TabIndex = 9;
            // 
            // cbxBifurcation
            // 
            this.cbxBifurcation.Location = new System.Drawing.Point(15, 57);
            this.cbxBifurcation.Name = "cbxBifurcation";
            this.cbxBifurcation.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cbxBifurcation.Properties.Appearance.Options.UseFont = true;
            this.cbxBifurcation.Properties.Caption = "Lab Bifurcation";
            this.cbxBifurcation.Size = new System.Drawing.Size(113, 19);
            this.cbxBifurcation.TabIndex = 8;
            // 
            // cbxCombined
            // 
            this.cbxCombined.Location = new System.Drawing.Point(15, 30);
            this.cbxCombined.Name = "cbxCombined";
            this.cbxCombined.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cbxCombined.Properties.Appearance.Options.UseFont = true;
            this.cbxCombined.Properties.Caption = "Combined Teacher/Subject";
            this.cbxCombined.Size = new System.Drawing.Size(183, 19);
            this.cbxCombined.TabIndex = 5;
            // 
            // tbpgeSettings
            // 
            this.tbpgeSettings.Controls.Add(this.btnSettingsClose);
            this.tbpgeSettings.Controls.Add(this.btnSettingsReset);
            this.tbpgeSettings.Controls.Add(this.btnSettingsSave);
            this.tbpgeSettings.Controls.Add(this.gbxSettings);
            this.tbpgeSettings.Image = ((System.Drawing.Image)(resources.GetObject("tbpgeSettings.Image")));
            this.tbpgeSettings.Name = "tbpgeSettings";
            this.tbpgeSettings.Size = new System.Drawing.Size(683, 589);
            this.tbpgeSettings.Text = "Settings";
            // 
            // btnSettingsClose
            // 
            this.btnSettingsClose.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnSettingsClose.Appearance.Options.UseFont = true;
            this.btnSettingsClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSettingsClose.Image = ((System.Drawing.Image)(resources.GetObject("btnSettingsClose.Image")));
            this.btnSettingsClose.Location = new System.Drawing.Point(575, 516);
            this.btnSettingsClose.Name = "btnSettingsClose";
            this.btnSettingsClose.Size = new System.Drawing.Size(87, 37);
            this.btnSettingsClose.TabIndex = 10;
            this.btnSettingsClose.Text = "Close";
            this.btnSettingsClose.Click += new System.EventHandler(this.btnSettingsClose_Click);
            // 
            // btnSettingsReset
            // 
            this.btnSettingsReset.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnSettingsReset.Appearance.Options.UseFont = true;
            this.btnSettingsReset.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSettingsReset.Image = ((System.Drawing.Image)(resources.GetObject("btnSettingsReset.Image")));
            this.btnSettingsReset.Location = new System.Drawing.Point(484, 516);
            this.btnSettingsReset.Name = "btnSettingsReset";
            this.btnSettingsReset.Size = new System.Drawing.Size(87, 37);
            this.btnSettingsReset.TabIndex = 9;
            this.btnSettingsReset.Text = "Reset";
            this.btnSettingsReset.Click += new System.EventHandler(this.btnSettingsReset_Click);
            // 
            // btnSettingsSave
            // 
            this.btnSettingsSave.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnSettingsSave.Appearance.Options.UseFont = true;
            this.btnSettingsSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSettingsSave.Image")));
            this.btnSettingsSave.Location = new System.Drawing.Point(393, 516);
            this.btnSettingsSave.Name = "btnSettingsSave";
            this.btnSettingsSave.Size = new System.Drawing.Size(87, 37);
            this.btnSettingsSave.TabIndex = 8;
            this.btnSettingsSave.Text = "Save";
            this.btnSettingsSave.Click += new System.EventHandler(this.btnSettingsSave_Click);
            // 
            // gbxSettings
            // 
            this.gbxSettings.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.gbxSettings.Appearance.Options.UseFont = true;
            this.gbxSettings.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.gbxSettings.AppearanceCaption.Options.UseFont = true;
            this.gbxSettings.Controls.Add(this.btnDefaultSettings);
            this.gbxSettings.Controls.Add(this.cbxTeacherOrder);
            this.gbxSettings.Controls.Add(this.cbxTeacherDetails);
            this.gbxSettings.Controls.Add(this.cbxSubjectDetails);
            this.gbxSettings.Controls.Add(this.cbxDaySettings);
            this.gbxSettings.Controls.Add(this.cbxDivisionOrder);
            this.gbxSettings.Controls.Add(this.cbxRoomCategory);
            this.gbxSettings.Controls.Add(this.cbxRoomDetails);
            this.gbxSettings.Controls.Add(this.cbxSubjectPeriodSettings);
            this.gbxSettings.Controls.Add(this.cbxGeneralSettings);
            this.gbxSettings.Controls.Add(this.panel3);
            this.gbxSettings.Controls.Add(this.panel2);
            this.gbxSettings.Controls.Add(this.panel1);
            this.gbxSettings.Location = new System.Drawing.Point(15, 15);
            this.gbxSettings.Name = "gbxSettings";
            this.gbxSettings.Size = new System.Drawing.Size(647, 495);
            this.gbxSettings.TabIndex = 5;
            this.gbxSettings.Text = "Settings";
            // 
            // btnDefaultSettings
            // 
            this.btnDefaultSettings.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnDefaultSettings.Appearance.Options.UseFont = true;
            this.btnDefaultSettings.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnDefaultSettings.Location = new System.Drawing.Point(535, 26);
            this.btnDefaultSettings.Name = "btnDefaultSettings";
            this.btnDefaultSettings.Size = new System.Drawing.Size(107, 27);
            this.btnDefaultSettings.TabIndex = 19;
            this.btnDefaultSettings.Text = "&Use Default";
            this.btnDefaultSettings.Click += new System.EventHandler(this.btnDefaultSettings_Click);
            // 
            // panel3
            // 
            this.panel3.Appearance.BackColor = System.Drawing.Color.Gainsboro;
            this.panel3.Appearance.Options.UseBackColor = true;
            this.panel3.Location = new System.Drawing.Point(23, 48);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1, 194);
            this.panel3.TabIndex = 18;
            // 
            // cbxTeacherOrder
            // 
            this.cbxTeacherOrder.Location = new System.Drawing.Point(70, 218);
            this.cbxTeacherOrder.Name = "cbxTeacherOrder";
            this.cbxTeacherOrder.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cbxTeacherOrder.Properties.Appearance.Options.UseFont = true;
            this.cbxTeacherOrder.Properties.Caption = "Teacher Order";
            this.cbxTeacherOrder.Size = new System.Drawing.Size(111, 19);
            this.cbxTeacherOrder.TabIndex = 17;
            this.cbxTeacherOrder.CheckedChanged += new System.EventHandler(this.cbxTeacherOrder_CheckedChanged);
            // 
            // cbxTeacherDetails
            // 
            this.cbxTeacherDetails.Location = new System.Drawing.Point(70, 192);
            this.cbxTeacherDetails.Name = "cbxTeacherDetails";
            this.cbxTeacherDetails.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cbxTeacherDetails.Properties.Appearance.Options.UseFont = true;
            this.cbxTeacherDetails.Properties.Caption = "Teacher Details";
            this.cbxTeacherDetails.Size = new System.Drawing.Size(118, 19);
            this.cbxTeacherDetails.TabIndex = 16;
            this.cbxTeacherDetails.CheckedChanged += new System.EventHandler(this.cbxTeacherDetails_CheckedChanged);
            // 
            // cbxSubjectDetails
            // 
            this.cbxSubjectDetails.Location = new System.Drawing.Point(70, 165);
            this.cbxSubjectDetails.Name = "cbxSubjectDetails";
            this.cbxSubjectDetails.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cbxSubjectDetails.Properties.Appearance.Options.UseFont = true;
            this.cbxSubjectDetails.Properties.Caption = "Subject Details";
            this.cbxSubjectDetails.Size = new System.Drawing.Size(113, 19);
            this.cbxSubjectDetails.TabIndex = 15;
            this.cbxSubjectDetails.CheckedChanged += new System.EventHandler(this.cbxSubjectDetails_CheckedChanged);
            // 
            // cbxDaySettings
            // 
            this.cbxDaySettings.Location = new System.Drawing.Point(70, 138);
            this.cbxDaySettings.Name = "cbxDaySettings";
            this.cbxDaySettings.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cbxDaySettings.Properties.Appearance.Options.UseFont = true;
            this.cbxDaySettings.Properties.Caption = "Day Settings";
            this.cbxDaySettings.Size = new System.Drawing.Size(100, 19);
            this.cbxDaySettings.TabIndex = 14;
            this.cbxDaySettings.CheckedChanged += new System.EventHandler(this.cbxDaySettings_CheckedChanged);
            // 
            // cbxDivisionOrder
            // 
            this.cbxDivisionOrder.Location = new System.Drawing.Point(70, 112);
            this.cbxDivisionOrder.Name = "cbxDivisionOrder";
            this.cbxDivisionOrder.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cbxDivisionOrder.Properties.Appearance.Options.UseFont = true;
            this.cbxDivisionOrder.Properties.Caption = "Division Order";
            this.cbxDivisionOrder.Size = new System.Drawing.Size(107, 19);
            this.cbxDivisionOrder.TabIndex = 13;
            this.cbxDivisionOrder.CheckedChanged += new System.EventHandler(this.cbxDivisionOrder_CheckedChanged);
            // 
            // cbxRoomCategory
            // 
            this.cbxRoomCategory.Location = new System.Drawing.Point(70, 85);
            this.cbxRoomCategory.Name = "cbxRoomCategory";
            this.cbxRoomCategory.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cbxRoomCategory.Properties.Appearance.Options.UseFont = true;
            this.cbxRoomCategory.Properties.Caption = "Room Category";
            this.cbxRoomCategory.Size = new System.Drawing.Size(115, 19);
            this.cbxRoomCategory.TabIndex = 12;
            this.cbxRoomCategory.CheckedChanged += new System.EventHandler(this.cbxRoomCategory_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Appearance.BackColor = System.Drawing.Color.Silver;
            this.panel2.Appearance.Options.UseBackColor = true;
            this.panel2.Location = new System.Drawing.Point(41, 67);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(24, 1);
            this.panel2.TabIndex = 11;
            // 
            // cbxRoomDetails
            // 
            this.cbxRoomDetails.Location = new System.Drawing.Point(70, 59);
            this.cbxRoomDetails.Name = "cbxRoomDetails";
            this.cbxRoomDetails.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cbxRoomDetails.Properties.Appearance.Options.UseFont = true;
            this.cbxRoomDetails.Properties.Caption = "Room Details";
            this.cbxRoomDetails.Size = new System.Drawing.Size(104, 19);
            this.cbxRoomDetails.TabIndex = 10;
            this.cbxRoomDetails.CheckedChanged += new System.EventHandler(this.cbxRoomDetails_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Appearance.BackColor = System.Drawing.Color.Silver;
            this.panel1.Appearance.Options.UseBackColor = true;
            this.panel1.Location = new System.Drawing.Point(41, 47);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1, 21);
            this.panel1.TabIndex = 9;
            // 
            // cbxSubjectPeriodSettings
            // 
            this.cbxSubjectPeriodSettings.Location = new System.Drawing.Point(15, 243);
            this.cbxSubjectPeriodSettings.Name = "cbxSubjectPeriodSettings";
            this.cbxSubjectPeriodSettings.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cbxSubjectPeriodSettings.Properties.Appearance.Options.UseFont = true;
            this.cbxSubjectPeriodSettings.Properties.Caption = "Subject Period Setting";
            this.cbxSubjectPeriodSettings.Size = new System.Drawing.Size(153, 19);
            this.cbxSubjectPeriodSettings.TabIndex = 8;
            // 
            // cbxGeneralSettings
            // 
            this.cbxGeneralSettings.Location = new System.Drawing.Point(15, 30);
            this.cbxGeneralSettings.Name = "cbxGeneralSettings";
            this.cbxGeneralSettings.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cbxGeneralSettings.Properties.Appearance.Options.UseFont = true;
            this.cbxGeneralSettings.Properties.Caption = "General Settings";
            this.cbxGeneralSettings.Size = new System.Drawing.Size(121, 19);
            this.cbxGeneralSettings.TabIndex = 5;
            this.cbxGeneralSettings.CheckedChanged += new System.EventHandler(this.cbxGeneralSettings_CheckedChanged);
            // 
            // tbpgeSchool
            // 
            this.tbpgeSchool.Controls.Add(this.btnSchoolClose);
            this.tbpgeSchool.Controls.Add(this.btnSchoolReset);
            this.tbpgeSchool.Controls.Add(this.btnSchoolSave);
            this.tbpgeSchool.Controls.Add(this.gbxSchool);
            this.tbpgeSchool.Image = ((System.Drawing.Image)(resources.GetObject("tbpgeSchool.Image")));
            this.tbpgeSchool.Name = "tbpgeSchool";
            this.tbpgeSchool.Size = new System.Drawing.Size(683, 589);
            this.tbpgeSchool.Text = "School";
            // 
            // btnSchoolClose
            // 
            this.btnSchoolClose.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnSchoolClose.Appearance.Options.UseFont = true;
            this.btnSchoolClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSchoolClose.Image = ((System.Drawing.Image)(resources.GetObject("btnSchoolClose.Image")));
            this.btnSchoolClose.Location = new System.Drawing.Point(575, 516);
            this.btnSchoolClose.Name = "btnSchoolClose";
            this.btnSchoolClose.Size = new System.Drawing.Size(87, 37);
            this.btnSchoolClose.TabIndex = 7;
            this.btnSchoolClose.Text = "&Close";
            this.btnSchoolClose.Click += new System.EventHandler(this.btnSchoolClose_Click);
            // 
            // btnSchoolReset
            // 
            this.btnSchoolReset.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnSchoolReset.Appearance.Options.UseFont = true;
            this.btnSchoolReset.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSchoolReset.Image = ((System.Drawing.Image)(resources.GetObject("btnSchoolReset.Image")));
            this.btnSchoolReset.Location = new System.Drawing.Point(484, 516);
            this.btnSchoolReset.Name = "btnSchoolReset";
            this.btnSchoolReset.Size = new System.Drawing.Size(87, 37);
            this.btnSchoolReset.TabIndex = 6;
            this.btnSchoolReset.Text = "&Reset";
            this.btnSchoolReset.Click += new System.EventHandler(this.btnSchoolReset_Click);
            // 
            // btnSchoolSave
            // 
            this.btnSchoolSave.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnSchoolSave.Appearance.Options.UseFont = true;
            this.btnSchoolSave.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSchoolSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSchoolSave.Image")));
            this.btnSchoolSave.Location = new System.Drawing.Point(393, 516);
            this.btnSchoolSave.Name = "btnSchoolSave";
            this.btnSchoolSave.Size = new System.Drawing.Size(87, 37);
            this.btnSchoolSave.TabIndex = 5;
            this.btnSchoolSave.Text = "&Save";
            this.btnSchoolSave.Click += new System.EventHandler(this.btnSchoolSave_Click);
            // 
            // gbxSchool
            // 
            this.gbxSchool.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.gbxSchool.Appearance.Options.UseFont = true;
            this.gbxSchool.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.gbxSchool.AppearanceCaption.Options.UseFont = true;
            this.gbxSchool.Controls.Add(this.cbxBackUp);
            this.gbxSchool.Controls.Add(this.cbxDeleteSchool);
            this.gbxSchool.Controls.Add(this.btnDefaultSchool);
            this.gbxSchool.Controls.Add(this.cbxEditSchool);
            this.gbxSchool.Location = new System.Drawing.Point(15, 15);
            this.gbxSchool.Name = "gbxSchool";
            this.gbxSchool.Size = new System.Drawing.Size(647, 495);
            this.gbxSchool.TabIndex = 4;
            this.gbxSchool.Text = "School";
            // 
            // cbxBackUp
            // 
            this.cbxBackUp.Location = new System.Drawing.Point(14, 95);
            this.cbxBackUp.Name = "cbxBackUp";
            this.cbxBackUp.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cbxBackUp.Properties.Appearance.Options.UseFont = true;
            this.cbxBackUp.Properties.Caption = "Back Up";
            this.cbxBackUp.Size = new System.Drawing.Size(79, 19);
            this.cbxBackUp.TabIndex = 8;
            // 
            // cbxDeleteSchool
            // 
            this.cbxDeleteSchool.Location = new System.Drawing.Point(15, 68);
            this.cbxDeleteSchool.Name = "cbxDeleteSchool";
            this.cbxDeleteSchool.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cbxDeleteSchool.Properties.Appearance.Options.UseFont = true;
            this.cbxDeleteSchool.Properties.Caption = "Delete School";
            this.cbxDeleteSchool.Size = new System.Drawing.Size(108, 19);
            this.cbxDeleteSchool.TabIndex = 7;
            // 
            // btnDefaultSchool
            // 
            this.btnDefaultSchool.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnDefaultSchool.Appearance.Options.UseFont = true;
            this.btnDefaultSchool.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnDefaultSchool.Location = new System.Drawing.Point(535, 26);
            this.btnDefaultSchool.Name = "btnDefaultSchool";
            this.btnDefaultSchool.Size = new System.Drawing.Size(107, 27);
            this.btnDefaultSchool.TabIndex = 5;
            this.btnDefaultSchool.Text = "&Use Default";
            this.btnDefaultSchool.Click += new System.EventHandler(this.btnDefaultSchool_Click);
            // 
            // cbxEditSchool
            // 
            this.cbxEditSchool.Location = new System.Drawing.Point(15, 42);
            this.cbxEditSchool.Name = "cbxEditSchool";
            this.cbxEditSchool.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cbxEditSchool.Properties.Appearance.Options.UseFont = true;
            this.cbxEditSchool.Properties.Caption = "Edit School";
            this.cbxEditSchool.Size = new System.Drawing.Size(93, 19);
            this.cbxEditSchool.TabIndex = 6;
            // 
            // tbctrlPrivilege
            // 
            this.tbctrlPrivilege.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tbctrlPrivilege.Appearance.Options.UseFont = true;
            this.tbctrlPrivilege.AppearancePage.Header.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.tbctrlPrivilege.AppearancePage.Header.Options.UseFont = true;
            this.tbctrlPrivilege.AppearancePage.HeaderActive.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.tbctrlPrivilege.AppearancePage.HeaderActive.Options.UseFont = true;
            this.tbctrlPrivilege.AppearancePage.HeaderDisabled.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.tbctrlPrivilege.AppearancePage.HeaderDisabled.Options.UseFont = true;
            this.tbctrlPrivilege.AppearancePage.HeaderHotTracked.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.tbctrlPrivilege.AppearancePage.HeaderHotTracked.Options.UseFont = true;
            this.tbctrlPrivilege.AppearancePage.PageClient.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.tbctrlPrivilege.AppearancePage.PageClient.Options.UseFont = true;
            this.tbctrlPrivilege.Location = new System.Drawing.Point(5, 57);
            this.tbctrlPrivilege.Name = "tbctrlPrivilege";
            this.tbctrlPrivilege.PaintStyleName = "PropertyView";
            this.tbctrlPrivilege.SelectedTabPage = this.tbpgeSchool;
            this.tbctrlPrivilege.Size = new System.Drawing.Size(685, 613);
            this.tbctrlPrivilege.TabIndex = 0;
            this.tbctrlPrivilege.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tbpgeSchool,
            this.tbpgeSettings,
            this.tbpgeAllotment,
            this.tbpgetimetable,
            this.tbpgeSubstitution,
            this.tbpgeReport});
            this.tbctrlPrivilege.TabPageWidth = 95;
            this.tbctrlPrivilege.Click += new System.EventHandler(this.tbctrlPrivilege_Click);
            // 
            // frmUserPermission
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(692, 672);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox11);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "frmUserPermission";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmUserPrivilege_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmUserPrivilege_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkBox5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox7.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox8.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox4)).EndInit();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox18.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox19.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox20.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox21.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox22.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox23.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox24.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox25.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox26.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox8)).EndInit();
            this.groupBox8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkBox32.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox11)).EndInit();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.tbpgeReport.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbxReport)).EndInit();
            this.gbxReport.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbxSglClassTtbl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxTeacherAddressDetails.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxExtraWorkTr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxLeaveTeacher.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSubstitutionList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxFreeTeacher.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxWholeClsttblwTeacher.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxWholeClsttblwoTeacher.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxwholeTrttblwSub.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxWholeTrttblwoSub.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxLabTimetable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSglTrTimeTbl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxClassTeacherList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSubWiseTrRpt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxWAltmtDtlsTeacher.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxWAltmtDtlsClass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxReport.Properties)).EndInit();
            this.tbpgeSubstitution.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbxSubstitution)).EndInit();
            this.gbxSubstitution.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbxGeneration.Properties)).EndInit();
            this.tbpgetimetable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbxTimetable)).EndInit();
            this.gbxTimetable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbxManualGen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxDeleteAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxtimetblOnly.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxManualTeacher.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxManualClass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxDelete.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxAutogen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel7)).EndInit();
            this.tbpgeAllotment.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbxAllotment)).EndInit();
            this.gbxAllotment.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbxTeacherWise.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxClassWise.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxBifurcation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxCombined.Properties)).EndInit();
            this.tbpgeSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbxSettings)).EndInit();
            this.gbxSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxTeacherOrder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxTeacherDetails.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSubjectDetails.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxDaySettings.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxDivisionOrder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxRoomCategory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxRoomDetails.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSubjectPeriodSettings.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxGeneralSettings.Properties)).EndInit();
            this.tbpgeSchool.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbxSchool)).EndInit();
            this.gbxSchool.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbxBackUp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxDeleteSchool.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxEditSchool.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbctrlPrivilege)).EndInit();
            this.tbctrlPrivilege.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
