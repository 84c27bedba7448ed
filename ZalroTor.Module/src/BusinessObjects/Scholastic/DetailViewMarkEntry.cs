/*
 * After a MarksEntry detail view saves, this controller pushes the entry's progress up four levels
 * of status records: the mark-entry setting detail, its setting master, the section exam planning
 * and its exam planning master. The Committed handler is attached only while the detail view is
 * active. It writes through its own UnitOfWork on the same data layer, saving and committing each
 * level before looking up the next.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.Xpo.DB.Helpers;
using ZalroTor.Module.BusinessObjects.StudentInfo;
namespace ZalroTor.Module.BusinessObjects.Scholastic
{
    public class DetailViewMarkEntry : ObjectViewController
    {
        protected override void OnActivated()
        {
            base.OnActivated();
            // The controller narrows itself to MarksEntry views here, during activation, after the
            // base activation has run.
            base.TargetObjectType = typeof(MarksEntry);
            // The handler is attached only for this view id, so other views of MarksEntry, such as
            // list views, never trigger the status cascade.
            if (View.Id == "MarksEntry_DetailView")
                View.ObjectSpace.Committed += new EventHandler(ObjectSpace_Committed);
        }
        protected override void OnDeactivated()
        {
            base.OnDeactivated();
            if (View != null)
                View.ObjectSpace.Committed -= new EventHandler(ObjectSpace_Committed);
        }
        private void ObjectSpace_Committed(object sender, EventArgs e)
        {
            IObjectSpace objectspace = (IObjectSpace)sender;
            if (objectspace == null)
                return;
            // The current object belongs to the view's object space, not to the unit of work
            // below; only the Oids of its references are used as lookup keys.
            MarksEntry MarkEntryObject = (MarksEntry)View.CurrentObject;

            try
            {
                Session ses = ((XPObjectSpace)objectspace).Session;
                // A UnitOfWork on the view's data layer keeps the status writes out of the view's
                // object space. Disposing it ends the session once all four levels are handled.
                using (UnitOfWork uow = new UnitOfWork(ses.DataLayer))
                {

                    // The setting detail is found by the Oid of the entry's ScholasticArea, so
                    // both keys must match for an update to happen.
                    MarkEntrySettingDetail SubjectMarkDetail = uow.FindObject<MarkEntrySettingDetail>(CriteriaOperator.Parse("Oid =?", MarkEntryObject.ScholasticArea.Oid));

                    if (SubjectMarkDetail != null)
                    {
                        // A not-started entry that already has grade rows is promoted. For
                        // example, 3 rows with NotStarted gives InProgress, while 0 rows with
                        // NotStarted stays NotStarted. Any other status, such as Completed, is
                        // copied unchanged.
                        if (MarkEntryObject.MarksEntryAreaGrade.Count > 0 && MarkEntryObject.Status == TaskStatus.NotStarted)
                            SubjectMarkDetail.Status = TaskStatus.InProgress;
                        else
                            SubjectMarkDetail.Status = MarkEntryObject.Status;

                        SubjectMarkDetail.Save();
                        uow.CommitChanges();
                    }

                    MarkEntrySetting SubjectMarkMaster = uow.FindObject<MarkEntrySetting>(CriteriaOperator.Parse("Oid =?", MarkEntryObject.ScholasticArea.MasterId.Oid));
                    if (SubjectMarkMaster != null)
                    {
                        // The master's status is recomputed by its own EntryStatus() after the
                        // detail change was committed in this same unit of work.
                        SubjectMarkMaster.Status = SubjectMarkMaster.EntryStatus();
                        SubjectMarkMaster.Save();
                        uow.CommitChanges();
                    }

                    SectionExamPlanning PlanningDetail = uow.FindObject<SectionExamPlanning>(CriteriaOperator.Parse("Oid =?", MarkEntryObject.PlanningName.Oid));
                    if (PlanningDetail != null)
                    {
                        // The section planning is keyed by the entry's PlanningName and gets its
                        // mark-entry status from its own EntryStatus().
                        PlanningDetail.MarkEntryStatus = PlanningDetail.EntryStatus();
                        PlanningDetail.Save();
                        uow.CommitChanges();
                    }

                    // The exam planning master is reached through PlanningName.MasterId and is
                    // updated last, after the section level is committed.
                    ExamPlanning PlanningMaster = uow.FindObject<ExamPlanning>(CriteriaOperator.Parse("Oid =?", MarkEntryObject.PlanningName.MasterId.Oid));
                    if (PlanningMaster != null)
                    {
                        PlanningMaster.MarkEntryStatus = PlanningMaster.EntryStatus();
                        PlanningMaster.Save();
                        uow.CommitChanges();
                    }

                }
            }
            catch
            {
            }
            finally
            {

            }
        }

    }
}
