/*
 * Stores events, each with a name chosen from ERPMaster, a date and remarks, plus the students
 * attached to the event. GeneralEvents owns its EventStudentList rows through one shared
 * association. Each row also points to a StudentSection and records whether something was issued
 * to that student, and when.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using System.ComponentModel;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Fees;


namespace ZalroTor.Module.BusinessObjects.StudentInfo
{
    [DefaultClassOptions, NavigationItem("Student Admission")]
    [System.ComponentModel.DisplayName("Events")]

    public class GeneralEvents : BaseObject
    {
        public GeneralEvents(Session session) : base(session) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
    
        
       [DataSourceCriteria("MasterName=82")]
        public ERPMaster EventName { get; set; }    
        public DateTime EventDate { get; set; }
        public string Remarks { get; set; }

        /// <summary>
        /// This collection is paired with EventStudentList.EventName by the association name, so
        /// both ends must keep the same string for XPO to link them.
        /// </summary>
        [Association("EventStudentListReferenceEvents", typeof(EventStudentList))]
        public XPCollection<EventStudentList> EventStudentLists
        {
            get { return GetCollection<EventStudentList>("EventStudentLists"); }
        }

       

    }


    public class EventStudentList : BaseObject
    {
        public EventStudentList(Session session) : base(session) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        GeneralEvents eventName;
        /// <summary>
        /// Setting this through SetPropertyValue lets XPO add the row to, or remove it from, the
        /// owning event's EventStudentLists collection.
        /// </summary>
        [Association("EventStudentListReferenceEvents")]
        public GeneralEvents EventName
        {
            get { return eventName; }
            set { SetPropertyValue("EventName", ref eventName, value); }
        }


        [Association("EventStudentListReferenceStudentSection")]
        public StudentSection StudentName  { get; set; }

   
        public string Remarks { get; set; }
        public Boolean Issued { get; set; }
        public DateTime IssueDate { get; set; }
        
       



    }

   
   
}
