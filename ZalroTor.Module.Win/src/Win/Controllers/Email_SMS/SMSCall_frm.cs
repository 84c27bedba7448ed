using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects.StudentInfo;

namespace ZalroTor.Module.Win.Controllers.Email_SMS
{
    public partial class SMSCall_frm : DevExpress.XtraEditors.XtraForm
    {
        public SMSCall_frm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// OK sends the message to the father's mobile number of every current student of the class
        /// and section through the school's gateway, as SMS Attendance does, and marks the unsent
        /// StudentSMS of that class, section, date and message sent.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            IObjectSpace os = Captions.myObjectSpace;
            Settings settings = os.FindObject<Settings>(CriteriaOperator.Parse("SchoolId = CurrentUserSchoolId()"));
            StudentSMS objSMS = os.FindObject<StudentSMS>(CriteriaOperator.Parse("ClassName.ClassName = ? and SectionName.SectionName = ? and SMSDate = ? and Message = ? and Send = 'False'", cboClass.Text, cboSection.Text, dtDate.Value, txtMsg.Text));
            // As in SMS Attendance, only the CommGateway provider sends.
            if (settings == null || objSMS == null || settings.Provider != eSMSProvider.CommGateway) return;
            // Placeholders: 0 url, 1 user, 2 password, 3 sender, 4 channel, 5 flash, 6 number, 7 text, 8 route.
            string objSMSSendFormat = "{0}/SendSMS?user={1}&password={2}&senderid={3}&channel={4}&DCS=0&flashsms={5}&number={6}&text={7}&route={8}";
            foreach (StudentSection objStud in os.GetObjects<StudentSection>(CriteriaOperator.Parse("AcademicYearId=CurrentAcademicYearId() And SchoolId=CurrentUserSchoolId() and ClassName = ? and SectionName = ? and Status.ShortDesc In ('N','A','T')", objSMS.ClassName, objSMS.SectionName)))
            {
                string MobileNo = objStud.StudentName.ApplicationNo.FatherMobileNo;
                if (string.IsNullOrEmpty(MobileNo)) continue;
                Func.fnApiCall(string.Format(objSMSSendFormat, settings.SMSUrl, settings.SMSUserName, settings.SMSPassword, settings.SMSSenderName, settings.SMSChennel, settings.SMSFlash, MobileNo, txtMsg.Text, settings.SMSRoute));
            }
            objSMS.Send = true;
            os.CommitChanges();
        }
    }
}
