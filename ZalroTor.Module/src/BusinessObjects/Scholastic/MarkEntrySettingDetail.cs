/*
 * Defines one detail row of a mark entry setting: a scholastic area with its exam marks, document,
 * note and status. The area picker is narrowed to areas named in the CCE rubrics for the master's
 * class and subject, and ScaleType reads the point scale from the same rubric lookup. Both lookups
 * read ClassName and SubjectName from the MasterId parent, so they return early while those are
 * unset. EntryStatus turns completed MarksEntry records for this row into a numeric progress code.
 */
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Xpo;
using System;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base.General;

namespace ZalroTor.Module.BusinessObjects.Scholastic {
    [DefaultProperty("ScholasticArea")]
    [RuleCombinationOfPropertiesIsUnique(null, DefaultContexts.Save, "MasterId,  ScholasticArea", SkipNullOrEmptyValues = false)]
    public class MarkEntrySettingDetail : BaseObject {
        protected IObjectSpace ObjectSpace { get; set; }
        /// <summary>
        /// Holds the last scale found, so ScaleType returns the earlier value when a later lookup
        /// cannot run or finds nothing.
        /// </summary>
        protected PointScale objPointScale;
            
        public MarkEntrySettingDetail(Session session)
            : base(session) {
        }

        [Association("MarkEntrySettingDetail")]
        [ImmediatePostData]
        public MarkEntrySetting MasterId { get; set; }

        private ERPMaster objScholasticArea;
        [DataSourceCriteria("MasterName=68")]
        [DataSourceProperty("AvailableArea")]
        public ERPMaster ScholasticArea {
            get {
                return objScholasticArea;
            }
            set {
                objScholasticArea = value;
                // The filter is not rebuilt while XPO loads the object from the database, or when
                // the area is cleared.
                if (!IsLoading) {
                    if (objScholasticArea != null)
                        RefreshAvailableArea();
                }
            }
        }

        public PointScale ScaleType {
            get {
                // The object space is found again on each read, because a new object may not be
                // attached to one yet.
                ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
                if (ObjectSpace == null)
                    return objPointScale;
                else if (MasterId.ClassName == null || MasterId.SubjectName == null)
                    return objPointScale;
                else {
                    RubricsClassDetails objRubrSubject = ObjectSpace.FindObject<RubricsClassDetails>(CriteriaOperator.Parse("ClassName =? and RubricSubject.SubjectName=? and RubricSubject.Rubrics.Pattern =?", MasterId.ClassName, MasterId.SubjectName.SubjectName, Captions.CCEPattern));
                    if (objRubrSubject != null)
                        objPointScale = objRubrSubject.RubricSubject.Scale;
                    return objPointScale;
                }
            }
        }

        [PersistentAlias("ScholasticArea.WrittenExam")]
        public bool WrittenExam {
            get {
                object tempWrittenExam = EvaluateAlias("WrittenExam");
                // The alias yields null when no area is set, so that case reads as false.
                if (tempWrittenExam != null) {
                    return (bool)tempWrittenExam;
                }
                return false;
            }
        }

        public double ExamMarks { get; set; }

        public FileData Document { get; set; }

        public string Note { get; set; }
        
        [Appearance("MarkEntrySettingDetail.Status", Enabled = false)]
        public TaskStatus Status { get; set; }

        private XPCollection<ERPMaster> availableArea;
        [Browsable(false)]
        public XPCollection<ERPMaster> AvailableArea {
            get {
                if (availableArea == null) {
                    ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
                    availableArea = ObjectSpace.GetObjects<ERPMaster>() as XPCollection<ERPMaster>;
                    // With AllowNone, the collection only feeds the lookup list, and rows cannot
                    // be added to it or removed from it.
                    availableArea.BindingBehavior = CollectionBindingBehavior.AllowNone;
                    RefreshAvailableArea();
                }
                return availableArea;
            }
        }

        /// <summary>
        /// Builds a list of the ToString text of each matching rubric's ScholasticArea and keeps
        /// only the ERPMaster records whose Description is in that list. For example, two rubric
        /// rows give two strings, and the lookup shows at most those two areas.
        /// </summary>
        private void RefreshAvailableArea() {
            if (availableArea == null)
                return;
            if (MasterId.SectionName == null)
                return;
            if (MasterId.ClassName == null)
                return;
            if (MasterId.SubjectName == null)
                return;
            var collection = ObjectSpace.GetObjects<RubricsClassDetails>(CriteriaOperator.Parse("ClassName=? and RubricSubject.SubjectName=?  and RubricSubject.Rubrics.Pattern =?", 
                MasterId.ClassName,
                MasterId.SubjectName.SubjectName,
                Captions.CCEPattern));
            if (collection == null)
                return;
            int rowCount = collection.Count;
            var arrstring = new string[rowCount];
            // With no matching rubrics, the criteria already set is left as it is.
            if (collection.Count > 0) {
                for (int i = 0; i < collection.Count; i++) {
                    arrstring[i] = collection[i].RubricSubject.ScholasticArea.ToString();
                }
                availableArea.Criteria = new InOperator("Description", arrstring);
            }
        }

        /// <summary>
        /// Returns 0, 2 or 4 when the subject has optional groups, otherwise the Status of a
        /// completed MarksEntry for this row, or 0 when there is none.
        /// </summary>
        public int EntryStatus() {
            int value = 0;

            object singleOptional = Session.Evaluate<SectionSubjectOptionalFor>(CriteriaOperator.Parse("Count()"), CriteriaOperator.Parse("OptionalGroup=? and MasterId.SectionName =?", MasterId.SubjectName.SubjectName, MasterId.SubjectName.SectionName));
            int totalNoOfoptionals = System.Convert.ToInt32(singleOptional);
            // For example, with 3 optional entries and 2 completed marks entries, the result is 2.
            // It is 4 only when the two counts are equal.
            if (totalNoOfoptionals > 0) {
                var singleEntryCount = Session.Evaluate<MarksEntry>(CriteriaOperator.Parse("Count()"), CriteriaOperator.Parse("ScholasticArea=? and OptionalSubject is not null and SubjectMarkName.SubjectName=? and Status=?",this, MasterId.SubjectName, TaskStatus.Completed));
                int entryCount = System.Convert.ToInt32(singleEntryCount);
                if (entryCount == 0)
                    value = 0;
                else if ((totalNoOfoptionals) == entryCount)
                    value = 4;
                else
                    value = 2;
            }
            else {
                var marksEntry = Session.FindObject<MarksEntry>(CriteriaOperator.Parse(
                "ScholasticArea=? and Status=?"
                , this, TaskStatus.Completed));
                if (marksEntry != null)
                    value = (int)marksEntry.Status;
            }

            return value;
        }
    }
}
