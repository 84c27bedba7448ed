/*
 * Holds Tamil-language text for a StudentMaster record's name, address, city, father's name,
 * community, religion and caste. It also has a read-only link shown through a hyperlink editor.
 */
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.Xpo;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.Base;

namespace ZalroTor.Module.BusinessObjects.StudentInfo
{
    public class StudentTamil : BaseObject
    {
        private StudentMaster objStudentid;

        public StudentTamil(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Save fails without a StudentMaster, and the association name ties this record into that
        /// student's collection on the other side.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StudentTamil.StudentName", DefaultContexts.Save)]
        [Association("StudentTamilReferenceStudentMaster")]
        public StudentMaster StudentName
        {
            get { return objStudentid; }
            set { SetPropertyValue<StudentMaster>("StudentName", ref objStudentid, value); }
        }

        public string TamilStudentName { get; set; }
        public string TamilAddress { get; set; }
        public string TamilCity { get; set; }
        public string TamilFatherName { get; set; }
        public string TamilCommunity { get; set; }
        public string TamilReligion { get; set; }
        public string TamilCaste { get; set; }


        [EditorAlias("HyperLinkStringPropertyEditor")]
        public string ReadOnlyUrl
        {
            // The property has no setter and returns a constant, so every record shows the same
            // link and the editor cannot change it.
            get { return "https://vengayam.net/translate/tamil.html"; }
        }


    }
}
