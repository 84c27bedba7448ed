/*
 * Adds two list-view actions that flip a completion status: one toggles mark-entry records between
 * Completed and InProgress, and the other toggles a section plan's incharge status. On activation
 * the controller turns on only the action that matches the view's object type. It then subscribes
 * to object, current-object and editor-creation events, each of which recomputes that action's
 * enabled state and caption through UpdateView or UpdateViewPlan. Running an action flips each
 * selected record in the view's object space. For mark entries, it also recomputes the statuses of
 * the setting detail, the setting, the section plan and the exam plan in a unit of work. The
 * view's object space is committed at the end and the list refreshed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.XtraSplashScreen;
using System.Collections;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Data.Filtering;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.Scholastic;
using DevExpress.ExpressApp.Scheduler;
using DevExpress.Persistent.BaseImpl;



namespace ZalroTor.Module.Win.Controllers.CBSE
{
    public class MarkEntryStatus : ViewController
    {
        protected int intGridTrueValueCount = 0;
        /// <summary>
        /// Session of the view's XPObjectSpace, taken again on each run; its data layer backs the
        /// unit of work opened there.
        /// </summary>
        Session mySession = null;
        /// <summary>
        /// Toggle for MarksEntry list views; UpdateView resets its caption to name the status the
        /// record will move to.
        /// </summary>
        private SimpleAction GenStatus;
        /// <summary>
        /// Toggle for SectionExamPlanning list views; its caption is reset by UpdateViewPlan.
        /// </summary>
        private SimpleAction PlanStatus;
        /// <summary>
        /// Focused MarksEntry, reassigned on every UpdateView call.
        /// </summary>
        MarksEntry Currentobj;
        /// <summary>
        /// Focused plan, reassigned on every UpdateViewPlan call.
        /// </summary>
        SectionExamPlanning CurrentobjPlan;
        private IContainer components = null;

        /// <summary>
        /// Both actions get the same caption, image, F12 shortcut and image-only style and differ
        /// only by id. Activation turns on at most one of them for a view, so the shortcut is never
        /// shared by two active actions.
        /// </summary>
        public MarkEntryStatus()
        {
            InitializeComponent();
            RegisterActions(components);
            GenStatus = new SimpleAction(this, "MarkEntryStatus", PredefinedCategory.View);
            GenStatus.Caption = "Completed";
            GenStatus.ImageName = "Action_Grant";
            GenStatus.Shortcut = "F12";
            GenStatus.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.Image;
            GenStatus.Execute += new SimpleActionExecuteEventHandler(GenStatus_Execute);
            PlanStatus = new SimpleAction(this, "PlanStatus", PredefinedCategory.View);
            PlanStatus.Caption = "Completed";
            PlanStatus.Shortcut = "F12";
            PlanStatus.ImageName = "Action_Grant";
            PlanStatus.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.Image;
            PlanStatus.Execute += new SimpleActionExecuteEventHandler(PlanStatus_Execute);

        }
        /// <summary>
        /// Runs on every activation, wired in InitializeComponent. Both actions are first
        /// deactivated under the "ObjectType" key, so any view other than a MarksEntry or
        /// SectionExamPlanning list view shows neither.
        /// </summary>
        private void GenStatus_Activated(object sender, EventArgs e)
        {
            PlanStatus.Active.SetItemValue("ObjectType", false);
            GenStatus.Active.SetItemValue("ObjectType", false);
            // A view without type info keeps both actions hidden and gets no handlers.
            if (View.ObjectTypeInfo == null) return;
            if (View.ObjectTypeInfo.Type == typeof(MarksEntry) && View is ListView)
            {
                GenStatus.Active.SetItemValue("ObjectType", true);
                ObjectSpace.ObjectChanged += new EventHandler<ObjectChangedEventArgs>(ObjectSpace_ObjectChanged);
                ListView lv = (ListView)View;
                // If the Status column's control is not built yet, the refresh is repeated once
                // the control is created.
                PropertyEditor listPropertyEditor = ((ListView)View).FindItem("Status") as PropertyEditor;
                if (listPropertyEditor != null)
                {
                    if (listPropertyEditor.Control != null) UpdateView();
                    else listPropertyEditor.ControlCreated += new EventHandler<EventArgs>(listPropertyEditor_ControlCreated);
                }
                lv.CurrentObjectChanged += new EventHandler(listView_CurrentObjectChanged);
                // Also refreshes at once, so the action gets a state even when the Status column
                // is absent from the view.
                UpdateView();
            }
            else
                if (View.ObjectTypeInfo.Type == typeof(SectionExamPlanning) && View is ListView)
                {
                    PlanStatus.Active.SetItemValue("ObjectType", true);
                    ObjectSpace.ObjectChanged += new EventHandler<ObjectChangedEventArgs>(ObjectSpace_ObjectChanged);
                    ListView lv = (ListView)View;
                    // Same pattern as above, keyed on the InchargeStatus column.
                    PropertyEditor listPropertyEditor = ((ListView)View).FindItem("InchargeStatus") as PropertyEditor; ;
                    if (listPropertyEditor != null)
                    {
                        if (listPropertyEditor.Control != null) UpdateViewPlan();
                        else listPropertyEditor.ControlCreated += new EventHandler<EventArgs>(listPropertyEditor_ControlCreated);
                    }
                    // Each change of the focused plan re-evaluates the plan action.
                    lv.CurrentObjectChanged += new EventHandler(detailView_CurrentObjectChanged);
                    UpdateViewPlan();
                }
        }
        /// <summary>
        /// Fires for edits to any object in the space; the type tests pick which action to refresh,
        /// and edits of other types change nothing.
        /// </summary>
        private void ObjectSpace_ObjectChanged(object sender, ObjectChangedEventArgs e)
        {
            if (e.Object is MarksEntry)
            {
                UpdateView();
            }
            if (e.Object is SectionExamPlanning)
            {
                UpdateViewPlan();
            }

        }
        private void detailView_CurrentObjectChanged(object sender, EventArgs e)
        {
            UpdateViewPlan();
        }
        private void listView_CurrentObjectChanged(object sender, EventArgs e)
        {
            UpdateView();
        }
        /// <summary>
        /// Shared by both column editors; the view's type decides which refresh runs.
        /// </summary>
        private void listPropertyEditor_ControlCreated(object sender, EventArgs e)
        {
            if (View.ObjectTypeInfo.Type == typeof(MarksEntry)) UpdateView();
            if (View.ObjectTypeInfo.Type == typeof(SectionExamPlanning)) UpdateViewPlan();
        }
        /// <summary>
        /// Disables the action first and re-enables it only for a focused record that passes the
        /// plan check. With no current object it stays disabled and keeps its last caption.
        /// </summary>
        private void UpdateView()
        {
            GenStatus.Enabled.SetItemValue("ObjectType", false);
            if (View.ObjectTypeInfo.Type == typeof(MarksEntry))
            {

                Currentobj = (MarksEntry)View.CurrentObject;
                if (Currentobj != null)

                {
                    // The action is enabled only while the parent section plan has no completion
                    // record and its incharge status is not Completed. In other words, a locked plan
                    // blocks toggling its mark entries.
                    if (Currentobj.PlanningName.ProcessCompleted == null && Currentobj.PlanningName.InchargeStatus != TaskStatus.Completed)
                        GenStatus.Enabled.SetItemValue("ObjectType", View.ObjectTypeInfo.Type == typeof(MarksEntry));
                    // The caption names the state the record will move to: a Completed record goes to
                    // InProgress (InProcess), and anything else goes back to Completed.
                    if (((MarksEntry)View.CurrentObject).Status == TaskStatus.Completed)
                        GenStatus.Caption = "InProcess";

                    else
                        GenStatus.Caption = "Completed";

                }
            }
        }
        /// <summary>
        /// Flips the status of every selected mark entry and recomputes the statuses above it. An
        /// exception inside the loop is stored in error, so the wait form closes before anything is
        /// reported.
        /// </summary>
        private void GenStatus_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            Exception error = null;
            try
            {
                // Taken here so the unit of work below uses the object space's data layer.
                mySession = ((XPObjectSpace)ObjectSpace).Session;
                SplashScreenManager.ShowForm(typeof(WaitForm1));
                ArrayList myList = new ArrayList();
                // Selected rows are fetched again through the view's object space, so the status
                // flips are held there until the final commit.
                if (e.SelectedObjects.Count > 0)
                {
                    foreach (object row in e.SelectedObjects)
                        myList.Add((MarksEntry)ObjectSpace.GetObject(row));
                }
                else
                    myList = (System.Collections.ArrayList)e.SelectedObjects;
                try
                {
                    // One unit of work serves the whole loop and is committed after each record.
                    // If a later record throws, the recomputed statuses of the records already
                    // handled have been written.
                    using (UnitOfWork uow = new UnitOfWork(mySession.DataLayer))
                    {
                        foreach (MarksEntry obj in myList)
                        {
                            if (obj.Status == TaskStatus.Completed)
                                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Please Wait Mark Entry InProcess  ..........");
                            else
                                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Please Wait Mark Entry Completed  ..........");
                            // Shows the subject and skill area of the record in progress.
                            DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Subject : " + obj.SubjectName.SubjectName.SubjectName + " & Skill Name : " + obj.ScholasticArea.ScholasticArea.Description);
                            // This toggle is a two-way switch. Completed becomes InProgress, and every
                            // other status, including Assigned, becomes Completed.
                            if (obj.Status == TaskStatus.Completed)
                                obj.Status = TaskStatus.InProgress;
                            else
                                obj.Status = TaskStatus.Completed;

                            obj.Save();

                            // The setting detail is looked up with the Oid of the record's
                            // ScholasticArea.
                            MarkEntrySettingDetail updateAreaEntrySetting = uow.FindObject<MarkEntrySettingDetail>(CriteriaOperator.Parse("Oid =?", obj.ScholasticArea.Oid));

                            // If no detail is found, this step is skipped and the lookups below
                            // still run.
                            if (updateAreaEntrySetting != null)
                            {
                                // A record that has grades and is Assigned pushes InProgress to the
                                // detail. Any other state is copied across as it stands.
                                if (obj.MarksEntryAreaGrade.Count > 0 && obj.Status == TaskStatus.Assigned)
                                { updateAreaEntrySetting.Status = TaskStatus.InProgress; }
                                else
                                { updateAreaEntrySetting.Status = obj.Status; }
                                updateAreaEntrySetting.Save();
                            }

                            // The parent setting is found through the area's MasterId, and its
                            // Status is recomputed by EntryStatus after the detail change above.
                            MarkEntrySetting updateEntrySetting = uow.FindObject<MarkEntrySetting>(CriteriaOperator.Parse("Oid =?", obj.ScholasticArea.MasterId.Oid));
                            if (updateEntrySetting != null)
                            {
                                updateEntrySetting.Status = updateEntrySetting.EntryStatus();
                                updateEntrySetting.Save();
                                // The section reads its settings through a unit of work of its own:
                                // this one is committed first, as the detail view's roll-up does.
                                uow.CommitChanges();
                            }

                            // Next comes the record's section plan, and then its exam plan through
                            // MasterId. Each is found in the unit of work and its MarkEntryStatus
                            // recomputed by EntryStatus.
                            SectionExamPlanning updateSection = uow.FindObject<SectionExamPlanning>(CriteriaOperator.Parse("Oid =?", obj.PlanningName.Oid));
                            if (updateSection != null)
                            {
                                updateSection.MarkEntryStatus = updateSection.EntryStatus();
                                updateSection.Save();
                            }

                            ExamPlanning updateExam = uow.FindObject<ExamPlanning>(CriteriaOperator.Parse("Oid =?", obj.PlanningName.MasterId.Oid));
                            if (updateExam != null)
                            {
                                updateExam.MarkEntryStatus = updateExam.EntryStatus();
                                updateExam.Save();
                            }
                            // Commits this record's section and exam updates before the next
                            // record is handled.
                            uow.CommitChanges();
                        }
                    }
                }
                catch (Exception ex) { error = ex; }
                finally { }
            }
            catch { DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm(); }
            finally
            { DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm(); }

            // The status changes on the records themselves only reach the database here, after the
            // progress window has closed. If the loop above failed partway through, the changes
            // are rolled back and the error is shown instead.
            if (error != null)
            {
                // Discards the status flips held in the view's object space before the stored
                // message is raised.
                View.ObjectSpace.Rollback();
                throw new UserFriendlyException(error.Message);
            }
            // On success all flips are written at once and the list is reloaded.
            View.ObjectSpace.CommitChanges();
            View.Refresh();
        }

        /// <summary>
        /// Works like UpdateView for plans: the action is disabled by default, and the caption is
        /// InProcess when the plan is Completed and Completed otherwise.
        /// </summary>
        private void UpdateViewPlan()
        {
            PlanStatus.Enabled.SetItemValue("ObjectType", false);
            if (View.ObjectTypeInfo.Type == typeof(SectionExamPlanning))
            {

                CurrentobjPlan = (SectionExamPlanning)View.CurrentObject;
                if (CurrentobjPlan != null)

                {
                    // A plan can be toggled only while its rolled-up mark-entry status is Completed.
                    if (CurrentobjPlan.MarkEntryStatus == TaskStatus.Completed)
                        PlanStatus.Enabled.SetItemValue("ObjectType", true);
                    if (((SectionExamPlanning)View.CurrentObject).InchargeStatus == TaskStatus.Completed)
                        PlanStatus.Caption = "InProcess";
                    else
                        PlanStatus.Caption = "Completed";

                }
            }
        }

        /// <summary>
        /// Flips InchargeStatus on each selected plan. Each plan has its own try block, so a plan
        /// that throws is skipped without a message and the rest go on.
        /// </summary>
        private void PlanStatus_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            try
            {
                SplashScreenManager.ShowForm(typeof(WaitForm1));
                ArrayList myList = new ArrayList();
                if (e.SelectedObjects.Count > 0)
                {
                    foreach (object row in e.SelectedObjects)
                        myList.Add((SectionExamPlanning)ObjectSpace.GetObject(row));
                }
                else
                    myList = (System.Collections.ArrayList)e.SelectedObjects;
                foreach (SectionExamPlanning obj in myList)
                {
                    try
                    {
                        if (obj.InchargeStatus == TaskStatus.Completed)
                            DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Please Wait Mark Entry InProcess  ..........");
                        else
                            DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Please Wait Mark Entry Completed  ..........");
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Section : " + obj.SectionName);
                        // The session is read per plan, and a new unit of work is opened for each
                        // one.
                        mySession = ((XPObjectSpace)ObjectSpace).Session;
                        using (UnitOfWork uow = new UnitOfWork(mySession.DataLayer))
                        {

                            // Moving a plan to InProgress also clears ProcessCompleted. That
                            // re-enables the mark-entry action for its records, because UpdateView
                            // checks for a null value there.
                            if (obj.InchargeStatus == TaskStatus.Completed)
                            { obj.InchargeStatus = TaskStatus.InProgress; obj.ProcessCompleted = null; }

                            else
                                obj.InchargeStatus = TaskStatus.Completed;

                            // The plan belongs to the view's object space, so this edit is written
                            // by the CommitChanges at the end of the method.
                            obj.Save();

                            uow.CommitChanges();
                        }
                    }
                    catch { }
                    finally { }
                }
            }

            catch { DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm(); }
            finally
            { DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm(); }
            // Writes all flipped plans at once after the wait form has closed, then reloads the
            // list.
            View.ObjectSpace.CommitChanges();
            View.Refresh();
        }

        /// <summary>
        /// Disposes the component container only when disposing and when it exists.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires activation to GenStatus_Activated, which sets up both actions.
        /// </summary>
        private void InitializeComponent()
        {
            this.Activated += new EventHandler(GenStatus_Activated);
        }

    }
}
