/*
 * Holds one student's mark for an exam marks entry and derives a pass/fail result and a grade from
 * it. When Marks is set outside loading and saving, fnGetResult first picks a pass or fail
 * constant by comparing against the entry's PassMarks and ExamMarks. Then fnGetGrade finds a
 * GradeMaster whose percentage band contains the score for the student's class category. ExamMarks
 * and ActualMarks are read-only aliases computed through the ExamMarkEntry reference. A save-time
 * rule keeps Marks at or below ExamMarks.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Model;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Xpo;

namespace ZalroTor.Module.BusinessObjects.StudentExam
{
    [DefaultClassOptions]
    [NavigationItem(false)]
    [RuleCriteria("RuleCriteria for ExamMarks", DefaultContexts.Save, "Marks <= '@This.ExamMarks'", CustomMessageTemplate = "{TargetObject} test marks should lies between 0 and {ExamMarks}")]
    public class ExamMarksEntryDetail : BaseObject
    {
        private ExamMarksEntry objMarksEntryNo;
        private StudentSection objStudentName;
        private double dblMarks;
        private ConstantInfo constResult;
        private GradeMaster objGrade;
        private string strComments;

        /// <summary>
        /// Assigned by fnGetGrade from the object space that holds this object, and null when the
        /// object belongs to none.
        /// </summary>
        protected IObjectSpace ObjectSpace { get; set; }

        public ExamMarksEntryDetail(Session session)
            : base(session)
        {
            // This constructor is used when an object is loaded from a persistent storage.
            // Do not place any code here.
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // Place here your initialization code.
        }
        [RuleRequiredField("RulerequiredField for ExamMarksEntryDetail:ExamMarkEntry", DefaultContexts.Save)]
        [Association("ExamMarksReferencesDetail")]
        public ExamMarksEntry ExamMarkEntry
        {
            get { return objMarksEntryNo; }
            set { SetPropertyValue("ExamMarkEntry", ref objMarksEntryNo, value); }
        }
        [RuleRequiredField("RulerequiredField for ExamMarksEntryDetail:StudentName", DefaultContexts.Save)]
        [ModelDefault("AllowEdit", "false")]
        public StudentSection StudentName
        {
            get { return objStudentName; }
            set { SetPropertyValue("StudentName", ref objStudentName, value); }

        }

        /// <summary>
        /// Reads the parent entry's ExamMarks through the alias and converts it to int with
        /// Convert.ToInt32. A null result, such as when no ExamMarkEntry is assigned, yields 0.
        /// </summary>
        [PersistentAlias("ExamMarkEntry.ExamMarks")]
        [Browsable(false)]
        public int ExamMarks
        {
            get
            {
                object tempObject = EvaluateAlias("ExamMarks");
                if (tempObject != null)
                {
                    return Convert.ToInt32(tempObject);
                }
                else
                {
                    return 0;
                }
            }
        }

        [RuleRequiredField("RulerequiredField for ExamMarksEntryDetail:Marks", DefaultContexts.Save)]
        [ImmediatePostData(true)]
        public double Marks
        {
            get { return dblMarks; }
            set
            {
                SetPropertyValue("Marks", ref dblMarks, value);
                // This guard stops loading from storage and saving from recomputing Result and
                // Grade, so stored values survive a reload. Only assignments made at other times
                // trigger a recalculation.
                if (!IsLoading && !IsSaving)
                {
                    fnGetResult();
                    fnGetGrade();
                }
            }
        }

        /// <summary>
        /// Scales the raw mark to the ConvertTo scale. For example, Marks 40 with ExamMarks 80 and
        /// ConvertTo 50 gives 40 * 50 / 80 = 25.
        /// </summary>
        [PersistentAlias("Marks * ExamMarkEntry.ConvertTo / ExamMarkEntry.ExamMarks")]
        public double ActualMarks
        {
            get
            {
                object tempObject = EvaluateAlias("ActualMarks");
                if (tempObject != null)
                {
                    return (double)tempObject;
                }
                else
                {
                    return 0;
                }
            }
        }

        [RuleRequiredField("RulerequiredField for ExamMarksEntryDetail:Result", DefaultContexts.Save)]
        [DataSourceCriteria("constantName = 97")]
        [ModelDefault("AllowEdit", "False")]
        public ConstantInfo Result
        {
            get { return constResult; }
            set { SetPropertyValue("Result", ref constResult, value); }
        }

        public GradeMaster Grade
        {
            get { return objGrade; }
            set { SetPropertyValue("Grade", ref objGrade, value); }
        }

        [Size(-1)]
        public string Comments
        {
            get { return strComments; }
            set { SetPropertyValue("Comments", ref strComments, value); }
        }

        void fnGetResult()
        {
            // A pass needs PassMarks <= Marks <= ExamMarks, and a mark below PassMarks is a fail.
            // A mark above ExamMarks matches neither branch and leaves Result unchanged; the
            // class-level rule on ExamMarks then stops the save.
            if (Marks >= ExamMarkEntry.PassMarks && Marks <= ExamMarks)
            {
                // Looks up the result constant by its short code within constantName 97, the same
                // group that Result's lookup is filtered to.
                Result = Session.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 97 And ShortDesc = 'P'"));
            }
            else if (Marks < ExamMarkEntry.PassMarks)
            {
                Result = Session.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 97 And ShortDesc = 'F'"));
            }
        }

        void fnGetGrade()
        {
            // The object space is looked up again on every call. Without one, no grade search runs
            // and Grade keeps whatever it held.
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);

            if (ObjectSpace == null)
            {
                return;
            }

            // Grades are searched among those for the student's class category or with no
            // category. FromPercentage and ToPercentage are inclusive bounds on ActualMarks * 100
            // / ExamMarks.
            if (StudentName.ClassName != null)
            {
                GradeMaster objGradeMaster = ObjectSpace.FindObject<GradeMaster>
                (CriteriaOperator.Parse("(Category=? or Category is null ) and FromPercentage <= ? And ToPercentage >= ?",
                StudentName.ClassName.Category, ActualMarks * 100 / ExamMarks, ActualMarks * 100 / ExamMarks));

                // When no band matches, Grade keeps its previous value rather than being cleared.
                if (objGradeMaster != null)
                {
                    Grade = objGradeMaster;
                }
            }
        }
    }
}
