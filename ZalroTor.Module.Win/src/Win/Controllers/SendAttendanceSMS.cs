/*
 * Adds an SMS Attendance action to list views of IStudentAttendanceDetail that texts the father's
 * mobile number of each student marked absent on the current record's date. The execute handler
 * reads gateway settings from a Settings object with StudentLeaveSMS enabled, then finds the
 * monthly AttendanceRegisterMast for the record's class, section, month and year. It walks that
 * master's AttendanceRegisterDet rows. An AttendanceSMS record per detail row keeps a per-day flag
 * that is set after a confirmed send, so a rerun on the same date skips students already reached.
 * Sending happens only for the CommGateway provider, through Func.fnApiCall, with SMS.xml from the
 * startup folder passed to Func.GetResult to decide success.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using ZalroTor.Module.BusinessObjects;
using DevExpress.Data.Filtering;
using DevExpress.XtraGrid;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.ExpressApp.Xpo;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.XtraEditors.Controls;
using ZalroTor.Module.BusinessObjects.StudentAttendance;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using System.Data.SqlClient;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.ExpressApp.Win.Layout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid.Columns;
using DevExpress.ExpressApp.Win.Core;
using DevExpress.XtraTreeList.Columns;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using DevExpress.XtraPrinting;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Native;
using System.Windows;
using DevExpress.XtraSplashScreen;
using ZalroTor.Module.Win.Design_Report.Controller;
using System.IO;
using MySql.Data.MySqlClient;
using System.Net.Mail;
using ZalroTor.Module.BusinessObjects.Transport;
using ZalroTor.Module.BusinessObjects.Settings;

namespace ZalroTor.Module.Win.Controllers
{
    public class SendAttendanceSMS : ViewController
    {
        public SendAttendanceSMS()
        {
            InitializeComponent();
            // Target required Views (via the TargetXXX properties) and create their Actions.
            RegisterActions(components);

            TargetViewType = ViewType.ListView;
            // Targets list views of IStudentAttendanceDetail; the Activated handler sets the
            // action's ObjectType item for them.
            TargetObjectType = typeof(IStudentAttendanceDetail);

        }

        /// <summary>
        /// The URL, user, password and sender fields, like the channel, flash, route and provider
        /// fields below, are overwritten from Settings at the start of each execute and only read
        /// within that call.
        /// </summary>
        private string objSMSUrl;
        private string objSMSUName;
        private string objSMSPass;
        private string objSMSSender;
        private string objSMSSendFormat = string.Empty;
        private string smserrormsg;
        private string Sch_Phno;
        private string Jobid;

        private string objChennel;
        private string objFlash;
        private string objRoute;

        private eSMSProvider objProvider;
        /// <summary>
        /// Holds the number for the student currently being processed in the loop.
        /// </summary>
        private string MobileNo;
        private SimpleAction SMS_Attendance;
        private System.ComponentModel.IContainer components = null;
        private void SendAttendanceSMS_Activated(object sender, EventArgs e)
        {
            // The lookup list view returns early, so no ObjectType item is written for it.
            if (View.Id == "IStudentAttendanceDetail_LookupListView")
                return;
            if (View.ObjectTypeInfo.Type == typeof(IStudentAttendanceDetail))
            {
                SMS_Attendance.Active.SetItemValue("ObjectType", View.ObjectTypeInfo.Type == typeof(IStudentAttendanceDetail));
            }
            else
                SMS_Attendance.Active.SetItemValue("ObjectType", false);
        }
        private void UpdateView()
        {
            if (View.ObjectTypeInfo.Type == typeof(AttendanceRegisterMast))
            {
                SMS_Attendance.Active.SetItemValue("ObjectType", View.ObjectTypeInfo.Type == typeof(StudentSection));
            }
            else
                SMS_Attendance.Active.SetItemValue("ObjectType", false);
        }

        private void SendAttendanceSMS_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            // Unsaved records are refused before any lookup; the cast requires the view's object
            // space to be an XPObjectSpace.
            if (((XPObjectSpace)View.ObjectSpace).Session.IsNewObject(e.CurrentObject as IStudentAttendanceDetail))
            {
                Messaging.DefaultMessaging.Show("Information", "Please save data and continue !!!");
                return;
            }
            DevExpress.Xpo.Session objSessinLocal = ((XPObjectSpace)View.ObjectSpace).Session;
            // Any Settings object with StudentLeaveSMS true supplies the credentials and the
            // message template; if none exists, the feature counts as switched off and nothing is
            // sent.
            Settings settings = objSessinLocal.FindObject<Settings>(CriteriaOperator.Parse("StudentLeaveSMS = 'True'"));
            if (settings == null)
            {
                Messaging.DefaultMessaging.Show("Information", "Application not set to send SMS for attendance !!!");
                return;
            }
            objProvider = settings.Provider;
            objSMSUrl = settings.SMSUrl;
            objSMSSendFormat = settings.SMSSendForamt;
            objSMSUName = settings.SMSUserName;
            objSMSPass = settings.SMSPassword;
            objSMSSender = settings.SMSSenderName;
            objChennel = settings.SMSChennel;
            objFlash = settings.SMSFlash;
            objRoute = settings.SMSRoute;
            // This fixed template replaces the format just read from Settings; its slots take, in
            // order, URL, user name, password, sender, channel, flash flag, mobile number, message
            // text and route.
            objSMSSendFormat = "{0}/SendSMS?user={1}&password={2}&senderid={3}&channel={4}&DCS=0&flashsms={5}&number={6}&text={7}&route={8}";
            
            string msg = "";

            // The wait form opened here is closed at each early return below and in the finally
            // block at the end.
            SplashScreenManager.ShowDefaultWaitForm("Send SMS", "Preparing Data");

            IStudentAttendanceDetail objAttendance = e.CurrentObject as IStudentAttendanceDetail;
            // The register master is keyed by the current record's class and section and by the
            // month and year of its master's date.
            AttendanceRegisterMast objMas = objSessinLocal.FindObject<AttendanceRegisterMast>(CriteriaOperator.Parse("ClassName=? and SectionName=? and Month=? and Year=?", objAttendance.ClassName, objAttendance.SectionName, objAttendance.Master.Date.Month, objAttendance.Master.Date.Year));
            if (objMas == null)
            {
                SplashScreenManager.CloseForm();
                Messaging.DefaultMessaging.Show("Information", "Error fetching attendance master!!!");
                return;
            }
            // Loads every detail row whose MasterID is that register master.
            XPCollection<AttendanceRegisterDet> objDetails = new XPCollection<AttendanceRegisterDet>(objSessinLocal, CriteriaOperator.Parse("MasterID=?", objMas));
            if (objDetails == null)
            {
                SplashScreenManager.CloseForm();
                Messaging.DefaultMessaging.Show("Information", "Error fetching attendance details!!!");
                return;
            }
            int cnt = 0;
            foreach (AttendanceRegisterDet det in objDetails)
            {
                // Only rows whose day column holds A go on: for a date on the 7th, member D7 is
                // read and its string form compared with "A", so P, PA and AP rows are all
                // skipped.
                if (det.GetMemberValue("D" + objAttendance.Master.Date.Day.ToString()).ToString() != eAttend.A.ToString()) //Absent
                    continue;
                // The number comes from the father's mobile on the student's application record; a
                // student without one gets no SMS and no AttendanceSMS record.
                MobileNo = det.StudentName.StudentName.ApplicationNo.FatherMobileNo;

                if (string.IsNullOrEmpty(MobileNo))
                {
                    continue;
                }
                // A new AttendanceSMS is created for this detail row when none exists; an existing
                // one whose flag for this day is already true means the message went out before,
                // so the student is skipped.
                AttendanceSMS objSMS = ObjectSpace.FindObject<AttendanceSMS>(CriteriaOperator.Parse("AttDetID=?", det));
                if (objSMS == null)
                {
                    #region Create a new one, since not found
                    objSMS = ObjectSpace.CreateObject<AttendanceSMS>();
                    objSMS.AttDetID = det;
                    objSMS.StudentName = det.StudentName;
                    #endregion
                }
                else
                {
                    if (bool.Parse(objSMS.GetMemberValue("D" + objAttendance.Master.Date.Day.ToString()).ToString()))
                    {
                        continue;
                    }
                }

                msg = settings.StudentLeaveSMSMsg;
                // The settings template receives the student's first name as {0} and the record
                // date in short date form as {1}.
                msg = string.Format(msg, det.StudentName.StudentName.ApplicationNo.FirstName, objAttendance.Master.Date.ToShortDateString());

                // Only the CommGateway provider sends anything; for other providers a newly
                // created AttendanceSMS is still committed with no day flag set.
                if (objProvider == eSMSProvider.CommGateway)
                {
                    //Push it
                    Func.fnApiCall(string.Format(objSMSSendFormat, objSMSUrl, objSMSUName, objSMSPass, objSMSSender, objChennel, objFlash, MobileNo, msg, objRoute));
                    
                    StreamReader reader = new StreamReader(System.Windows.Forms.Application.StartupPath + "\\SMS.xml");
                    string content = reader.ReadToEnd();
                    // Closed, so the next student's reply can be written over it.
                    reader.Close();
                    //Push status
                    if (Func.GetResult(content))
                    {
                        // The day flag and the count change only when GetResult accepts the
                        // content, so an unconfirmed send leaves the flag unset and the next run
                        // tries that student again.
                        objSMS.SetMemberValue(string.Format("D{0}", objAttendance.Master.Date.Day.ToString()), true);
                        cnt = cnt + 1;
                    }
                    objSMS.Save();
                }
                // Committing inside the loop stores each student's SMS record as it is processed,
                // so flags for sends already made are kept even if a later student's step throws.
                ObjectSpace.CommitChanges();
            }
            try
            {
                // cnt counts only sends that GetResult confirmed, not attempts.
                if(cnt>0) Messaging.DefaultMessaging.Show("Success", string.Format("{0} SMS sent successfully",cnt.ToString()));
                else Messaging.DefaultMessaging.Show("Success", "No SMS sent");

            }
            catch (Exception ex)
            {
                Messaging.DefaultMessaging.Show("Information", ex.Message);
            }
            finally
            {
                SplashScreenManager.CloseForm();
            }
        }

        /// <summary>
        /// Disposes the container that owns the action created in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the single action, adds it to Actions and hooks the Activated handler; it runs
        /// from the constructor before RegisterActions and the target settings.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            SMS_Attendance = new SimpleAction(components);
            SMS_Attendance.Caption = "SMS Attendance";
            SMS_Attendance.Category = "RecordEdit";
            SMS_Attendance.ConfirmationMessage = null;
            SMS_Attendance.Id = "SMSAttendance";
            SMS_Attendance.ImageName = "Action_Paste";
            SMS_Attendance.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.Image;
            SMS_Attendance.ToolTip = null;
            SMS_Attendance.Execute += new SimpleActionExecuteEventHandler(SendAttendanceSMS_Execute);
            Actions.Add(SMS_Attendance);
            Activated += new System.EventHandler(SendAttendanceSMS_Activated);
        }
    }
}
