/*
 * Stores an SMS message composed for one class and section, with a date, a type, free-length text
 * and live character and word counts. SMSNo is read from SequentialNumber through a persistent
 * alias. Setting Send records SendTime, and once Send is true an appearance rule disables the
 * flag. Every save requires the academic year, school and data input location along with the
 * visible fields, although those three are hidden from the detail view and are not entered there.
 */
using System;
using System.ComponentModel;

using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Base;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.ExpressApp.Model;
using ZalroTor.Module.Utils;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Data.Filtering;
namespace ZalroTor.Module.BusinessObjects.Settings
{
    [DefaultClassOptions]
    [NavigationItem("SMSEMail")]
    [System.ComponentModel.DisplayName("SMSMessage")]
    public class StudentSMS : BasePersistentObject, ISchoolDependent, IAcademicYearDependent, IDataInputDependent
    {
        public StudentSMS(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        protected override void OnSaving()
        {
            base.OnSaving();
        }
        [RuleRequiredField("RuleRequiredField for StudentSMS.SMSNo", DefaultContexts.Save)]
        [PersistentAlias("SequentialNumber")]
        public int SMSNo
        {
            get
            {
                // Evaluates the alias and converts its value to an int by way of its string form.
                string SMSNo = Convert.ToString(EvaluateAlias("SMSNo"));
                return SMSNo != null ? Convert.ToInt32(SMSNo) : 0;
            }
        }
        [RuleRequiredField("RuleRequiredField for StudentSMS.SMSDate", DefaultContexts.Save)]
        public DateTime SMSDate { get; set; }
        [RuleRequiredField("RuleRequiredField for StudentSMS.SMSType", DefaultContexts.Save)]
        public eSMSType SMSType { get; set; }

        [RuleRequiredField("RuleRequiredField for StudentSMS.ClassName", DefaultContexts.Save)]
        [DataSourceCriteria("SchoolId = CurrentUserSchoolId()  and RoomCategory.ShortName = 'CR'")]
        public ClassMaster ClassName { get; set; }

        [RuleRequiredField("RuleRequiredField for StudentSMS.SectionName", DefaultContexts.Save)]
        [DataSourceProperty("ClassName.Sections")]
        public SectionMaster SectionName { get; set; }

        [RuleRequiredField("RuleRequiredField for StudentSMS.Message", DefaultContexts.Save)]
        [ImmediatePostData(true)]
        [Size(-1)]
        public string Message { get; set; }

        private char[] delimiters = new char[] { ' ', '\r', '\n' };
        public int CharacterCount
        {
            // Counts every character, line breaks included: "Hi\r\n" gives 4.
            get { return Message == null ? 0 : Message.Length; }
        }
        public int WordCount
        {
            // Splits on spaces, carriage returns and line feeds and drops empty pieces, so "Exam
            // on\r\n  Monday" gives 3. Tabs are not separators, so "a\tb" counts as 1.
            get { return Message == null ? 0 : Message.Split(delimiters, StringSplitOptions.RemoveEmptyEntries).Length; }
        }

        private bool objSend;
        /// <summary>
        /// Disables the Send editor once it is True, so a sent message cannot be unmarked in the
        /// UI.
        /// </summary>
        [Appearance("Disable StudentSMS.Send", Enabled = false, Criteria = "Send = 'True'")]
        public bool Send
        {
            get { return objSend; }
            set
            {
                SetPropertyValue("Send", ref objSend, value);
                // Every assignment, true or false, overwrites SendTime with the current local
                // time.
                SendTime = DateTime.Now;
            }
        }

        [ModelDefault("AllowEdit", "false")]
        public DateTime SendTime { get; set; }

        [RuleRequiredField("RuleRequiredField for StudentSMS.AcademicYearId", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public AcademicYearMaster AcademicYearId
        {
            get { return GetPropertyValue<AcademicYearMaster>("AcademicYearId"); }
            set { SetPropertyValue<AcademicYearMaster>("AcademicYearId", value); }
        }

        [RuleRequiredField("RuleRequiredField for StudentSMS.SchoolId", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        }

        [RuleRequiredField("RuleRequiredField for StudentSMS.DataInput", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(true)]
        public DataLocation DataInput
        {
            get { return GetPropertyValue<DataLocation>("DataInput"); }
            set { SetPropertyValue<DataLocation>("DataInput", value); }
        }

        [VisibleInDetailView(false)]
        [VisibleInListView(true)]
        public UserAccess UserInput
        {
            get { return GetPropertyValue<UserAccess>("UserInput"); }
            set { SetPropertyValue<UserAccess>("UserInput", value); }
        }

        public enum eSMSType
        {
            General,
            Acadmic,
            SchoolProgram
        };
    }
}
