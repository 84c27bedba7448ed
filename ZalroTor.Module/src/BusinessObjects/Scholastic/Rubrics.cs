/*
 * Defines rubrics for continuous evaluation as three levels held by aggregated associations: a
 * Rubrics header owns RubricsSubject lines, and each line owns grade rows and class rows. A new
 * Rubrics records the current user's account and that account's staff member. Picking a Scale on a
 * subject line rebuilds its grade rows from the GradeSetting records that match the scale and the
 * parent's Pattern. Saving a subject line rebuilds its Description from its classes, subject and
 * area. Uniqueness rules stop duplicate subject, grade and class rows under one parent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.BusinessObjects.Master;
using System.ComponentModel;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Xpo;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.Utils;

namespace ZalroTor.Module.BusinessObjects.Scholastic
{
    [DefaultClassOptions]
    [NavigationItem("Continuous and Comprehensive Evaluation")]
    [System.ComponentModel.DisplayName("Rubrics")]
    [DefaultProperty("SkillName")]
    public class Rubrics : BaseObject, IDataInputDependent
    {
        public Rubrics(Session session)
            : base(session)
        {
        }
        /// <summary>
        /// AfterConstruction runs only for newly created objects, so loaded rubrics keep their
        /// stored owner.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            // An object created outside any object space gets neither UserInput nor EntryPerson.
            if (ObjectSpace == null) return;
            // CurrentUserId() resolves to the logged-in user's key, so this finds that user's own
            // account.
            UserInput = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"));
            // Copied once here. EntryPerson cannot be edited in the UI, so it keeps the creator's
            // staff member.
            EntryPerson = UserInput.StaffName;
        }
        protected IObjectSpace ObjectSpace { get; set; }

        [ImmediatePostData()]
        public eParticipation Participation { get; set; }

        ERPMaster objAreas;
        [ImmediatePostData()]
        [DataSourceCriteria("MasterName = 68")]
        public ERPMaster ScholasticArea
        {
            get { return objAreas; }
            // The setter is a plain field assignment, unlike DataInput and UserInput, which go
            // through SetPropertyValue.
            set { objAreas = value; }
        }

        public string RubricName { get; set; }
        public string Description { get; set; }
        [ModelDefault("AllowEdit", "false")]
        public StaffMaster EntryPerson { get; set; }
        [RuleRequiredField("RuleRequiredField for Rubrics.Pattern", DefaultContexts.Save)]
        public CCEPattern Pattern { get; set; }
        public bool Closing { get; set; }
        [RuleRequiredField("RuleRequiredField for Rubrics.DataInput", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(true)]
        public DataLocation DataInput
        {
            get { return GetPropertyValue<DataLocation>("DataInput"); }
            set { SetPropertyValue<DataLocation>("DataInput", value); }
        }

        /// <summary>
        /// Set at construction and hidden in the detail view. ListViewRubrics filters the list on
        /// this reference for users who are not administrators.
        /// </summary>
        [VisibleInDetailView(false)]
        [VisibleInListView(true)]
        public UserAccess UserInput
        {
            get { return GetPropertyValue<UserAccess>("UserInput"); }
            set { SetPropertyValue<UserAccess>("UserInput", value); }
        }

        /// <summary>
        /// Aggregated means subject lines are saved and deleted together with their Rubrics.
        /// </summary>
        [Association("RubricsSubjects"), Aggregated()]
        public XPCollection<RubricsSubject> RubricsSubject
        {
            get { return GetCollection<RubricsSubject>("RubricsSubject"); }
        }
    }


    /// <summary>
    /// SkipNullOrEmptyValues is false, so empty subjects and descriptions also count. Two lines
    /// under one Rubrics may share a subject only when their Descriptions differ.
    /// </summary>
    [DefaultProperty("Description")]
    [RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique For RubricsSubject.Rubrics+SubjectName", DefaultContexts.Save, @"Rubrics,  SubjectName,Description", SkipNullOrEmptyValues = false)]
    public class RubricsSubject : BaseObject
    {
        public RubricsSubject(Session session)
            : base(session)
        {
        }
        protected IObjectSpace ObjectSpace { get; set; }
        CCEPattern Pattern = Captions.CCEPattern;

        protected override void OnSaving()
        {
            base.OnSaving();
            int MaxValue = 0;
            // Skipped while loading, so reading stored lines does not rewrite Description.
            if (!IsLoading)
            {
                Description = "( ";
                // Sorting ascending by ClassName.Hierarchy puts the lowest class at index 0 and
                // the highest class at Count - 1.
                this.RubricsClassDetails.Sorting.Add(new SortProperty("ClassName.Hierarchy", DevExpress.Xpo.DB.SortingDirection.Ascending));
                MaxValue = this.RubricsClassDetails.Count;
                if (MaxValue > 0)
                {
                    Description = Description + this.RubricsClassDetails[0].ClassName.ClassName + " - " + this.RubricsClassDetails[MaxValue - 1].ClassName.ClassName;
                }
                // Example: class rows I, III and II with hierarchies 1, 3 and 2 give "( I - III )"
                // followed by the subject, " / " and the area. The subject follows ")" with no
                // space. With no class rows the text is "(  )" followed by the subject, " / " and
                // the area. SubjectName and ScholasticArea are joined through their ToString.
                Description = Description + " )" + SubjectName + " / " + ScholasticArea;
            }
        }

        [Association("RubricsSubjects")]
        public Rubrics Rubrics { get; set; }
        /// <summary>
        /// Mirrors the parent's ScholasticArea and gives null when the parent or its area is null.
        /// </summary>
        [PersistentAlias("Rubrics.ScholasticArea")]
        [DataSourceCriteria("MasterName=68")]
        public ERPMaster ScholasticArea
        {
            get { var tempValue = EvaluateAlias("ScholasticArea"); if (tempValue != null) return (ERPMaster)tempValue; else return null; }
        }

        [Appearance("Appearance Rubrics Description", Enabled = false)]
        public string Description { get; set; }

        SubjectMaster objSubjectName;
        public SubjectMaster SubjectName
        {
            get { return objSubjectName; }
            set { objSubjectName = value; }
        }

        PointScale objPointScale;
        /// <summary>
        /// ImmediatePostData posts the choice at once, so the grade rows are rebuilt while the user
        /// is still editing.
        /// </summary>
        [ImmediatePostData()]
        public PointScale Scale
        {
            get { return objPointScale; }
            set
            {
                objPointScale = value;
                // The guard stops loading or saving from triggering a rebuild; only a real change
                // by the user or by code does.
                if (!IsLoading && !IsSaving)
                {
                    fnLoadGradeScaleSetting();
                }
            }
        }
        public bool Closing { get; set; }

        [Association("RubricsGradeDetails"), Aggregated()]
        public XPCollection<RubricsGradeDetails> RubricsGradeDetails
        {
            get { return GetCollection<RubricsGradeDetails>("RubricsGradeDetails"); }
        }

        [Association("RubricsClassDetails"), Aggregated()]
        public XPCollection<RubricsClassDetails> RubricsClassDetails
        {
            get { return GetCollection<RubricsClassDetails>("RubricsClassDetails"); }
        }
        /// <summary>
        /// Replaces this line's grade rows with one row for each matching GradeSetting.
        /// </summary>
        public void fnLoadGradeScaleSetting()
        {
            IList<GradeSetting> ObjList;
            // The existing rows are deleted first, so only the new scale's settings remain.
            if (this.RubricsGradeDetails.Count > 0)
            {
                for (int i = 0; i <= this.RubricsGradeDetails.Count; i++)
                {
                    this.RubricsGradeDetails[0].Delete();
                    if (this.RubricsGradeDetails.Count == 1 || i >= this.RubricsGradeDetails.Count) i = 0;
                }
            }
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null) return;
            // Reads the parent's Pattern, so the line must belong to a Rubrics before a Scale is
            // chosen.
            ObjList = ObjectSpace.GetObjects<GradeSetting>(CriteriaOperator.Parse("Scale=? and Pattern=?", Scale, this.Rubrics.Pattern));
            if (ObjList == null) return;

            foreach (GradeSetting item in ObjList)
            {
                RubricsGradeDetails obj = new RubricsGradeDetails(base.Session);
                obj.RubricSubject = this;
                obj.Scale = item;
                // The placeholder "-" satisfies the required Description rule on each generated
                // row.
                obj.Description = "-";
                this.RubricsGradeDetails.Add(obj);
                base.Session.Save(obj);
            }
        }

    }

    /// <summary>
    /// Holds one grade band of a subject line's scale. Rows are made by fnLoadGradeScaleSetting,
    /// and Scale cannot be edited in the UI. The uniqueness rule allows each GradeSetting only once
    /// for each subject line.
    /// </summary>
    [DefaultProperty("Scale")]
    [RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique For RubricsGradeDetails.Rubric+Scale", DefaultContexts.Save, @"RubricSubject, Scale", SkipNullOrEmptyValues = false)]
    public class RubricsGradeDetails : BaseObject
    {
        public RubricsGradeDetails(Session session)
            : base(session)
        {
        }
        GradeSetting objScale;
        [Association("RubricsGradeDetails")]
        public RubricsSubject RubricSubject { get; set; }

        [RuleRequiredField("RuleRequiredField for Scholastic_GradeScaleDetails.Scale", DefaultContexts.Save)]
        [ModelDefault("AllowEdit", "false")]
        public GradeSetting Scale
        {
            get { return objScale; }
            set { objScale = value; }
        }

        [PersistentAlias("Scale.FromRange")]
        public double FromRange
        {
            // FromRange, ToRange and GradePoint read through Scale and fall back to 0.0 when Scale
            // is null.
            get { var tempValue = EvaluateAlias("FromRange"); if (tempValue != null) return (double)tempValue; else return 0.0; }
        }

        [PersistentAlias("Scale.ToRange")]
        public double ToRange
        {
            get { var tempValue = EvaluateAlias("ToRange"); if (tempValue != null) return (double)tempValue; else return 0.0; }
        }

        [PersistentAlias("Scale.GradePoint")]
        public double GradePoint
        {
            get { var tempValue = EvaluateAlias("GradePoint"); if (tempValue != null) return (double)tempValue; else return 0.0; }
        }

        [RuleRequiredField("RuleRequiredField for Scholastic_GradeScaleDetails.Description", DefaultContexts.Save)]
        public string Description { get; set; }

    }

    /// <summary>
    /// Lists a class that a subject line covers. The uniqueness rule allows each class once for
    /// each line, and the order of ClassName.Hierarchy across these rows sets the range shown in
    /// the line's Description.
    /// </summary>
    [DefaultProperty("Scale")]
    [RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique For RubricsClassDetails.Rubric+ClassName", DefaultContexts.Save, "RubricSubject, ClassName", SkipNullOrEmptyValues = false)]
    public class RubricsClassDetails : BaseObject
    {
        public RubricsClassDetails(Session session)
            : base(session)
        {
        }
        ClassMaster objClassName;
        [Association("RubricsClassDetails")]
        public RubricsSubject RubricSubject { get; set; }
        public ClassMaster ClassName
        {
            get { return objClassName; }
            set { objClassName = value; }
        }


    }
}
