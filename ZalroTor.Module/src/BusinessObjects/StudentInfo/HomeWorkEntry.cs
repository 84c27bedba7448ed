/*
 * Persistent homework assignment for a class, section and subject, holding a title, a description
 * and remarks. It implements the academic-year, school and class dependency interfaces, and its
 * AcademicYearId and SchoolId references are hidden from the views. It also records the data
 * location and the user who entered it.
 */
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using System.ComponentModel;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.BaseImpl;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.Utils;

namespace ZalroTor.Module.BusinessObjects.StudentInfo
{
        [DefaultClassOptions]
        [NavigationItem("Student Admission"),System.ComponentModel.DisplayName("Homework")]
        [DefaultProperty("ClassName")]
        public class HomeWorkEntry : BaseObject, IAcademicYearDependent, ISchoolDependent, IClassNameDependent
        {
            public HomeWorkEntry(Session session)
                : base(session)
            {
            }

            public override void AfterConstruction()
            {
                base.AfterConstruction();
            }
            /// <summary>
            /// ClassName, SectionName, SubjectName and the text fields are auto-properties, so
            /// setting them raises no change notification, unlike DataInput and UserInput.
            /// </summary>
            public ZalroTor.Module.BusinessObjects.Master.ClassMaster ClassName { get; set; }

            /// <summary>
            /// The section lookup offers only sections whose ClassID is this entry's current
            /// ClassName.
            /// </summary>
            [DataSourceCriteria("ClassID = '@This.ClassName'")]
            public ZalroTor.Module.BusinessObjects.Master.SectionMaster SectionName { get; set; }
            public ZalroTor.Module.BusinessObjects.Master.SubjectMaster SubjectName { get; set; }
            public string Title { get; set; }
            /// <summary>
            /// Size(1000) limits the stored description length, while Size(-1) on Remarks allows
            /// unlimited text.
            /// </summary>
            [Size(1000)]
            public string Description { get; set; }

            /// <summary>
            /// Hidden from both views, these references can only be set from code.
            /// </summary>
            [VisibleInListView(false), VisibleInDetailView(false)]
            public AcademicYearMaster AcademicYearId { get; set; }

            [VisibleInListView(false), VisibleInDetailView(false)]
            public School SchoolId { get; set; }
            
            /// <summary>
            /// DataInput is required on save but hidden in the detail view, so it must be set from
            /// code before a user saves from the form.
            /// </summary>
            [RuleRequiredField("RuleRequiredField for HomeWorkEntry.DataInput", DefaultContexts.Save),
                         VisibleInDetailView(false), VisibleInListView(true)]
            public DataLocation DataInput
            {
                // Without a backing field, GetPropertyValue and SetPropertyValue keep the value in
                // XPO's own property storage and still raise change notifications.
                get { return GetPropertyValue<DataLocation>("DataInput"); }
                set { SetPropertyValue<DataLocation>("DataInput", value); }
            }

            [VisibleInDetailView(false), VisibleInListView(true)]
            public UserAccess UserInput
            {
                get { return GetPropertyValue<UserAccess>("UserInput"); }
                set { SetPropertyValue<UserAccess>("UserInput", value); }
            }
            [Size(-1)]
            public string Remarks { get; set; }

        }


}
