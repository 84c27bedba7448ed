/*
 * Seeds per-class subject period limits for the current school and academic year through a
 * list-view Import action on SubjectPeriodSetting. For each class it finds or creates a
 * SubjectPeriodSetting header and collects the distinct subjects taught in that class's sections
 * this year. It then adds one SubjectPeriodSettingDetail for each subject not yet listed. Existing
 * headers and details are left unchanged, so a rerun only adds new subjects. Changes are committed
 * class by class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Actions;
using System.ComponentModel;
using System.Windows.Forms;
using ZalroTor.Module.BusinessObjects.TimeTable;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.XtraSplashScreen;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Win.Core;
using DevExpress.ExpressApp.Xpo;

namespace ZalroTor.Module.Win.TT
{
    public class TTSubjectPeriod : ViewController
    {
        private SimpleAction SA_TTSubjectPeriod;
        private IContainer components = null;

        public TTSubjectPeriod()
        {
            InitializeComponent();
            RegisterActions(components);
            TargetObjectType = typeof(SubjectPeriodSetting);

            SA_TTSubjectPeriod = new SimpleAction(this, "SubjectPeriodSetting", DevExpress.Persistent.Base.PredefinedCategory.Tools);
            SA_TTSubjectPeriod.Caption = "Import";
            SA_TTSubjectPeriod.TargetObjectType = typeof(SubjectPeriodSetting);
            SA_TTSubjectPeriod.ImageName = "BO_Category";
            SA_TTSubjectPeriod.TargetViewType = ViewType.ListView;

            SA_TTSubjectPeriod.Execute += new SimpleActionExecuteEventHandler(SA_TTSubjectPeriod_Execute);

        }
        protected override void OnActivated()
        {
            base.OnActivated();
            // Shows the action on SubjectPeriodSetting views and hides it for any other object
            // type.
            if (View.ObjectTypeInfo.Type == typeof(SubjectPeriodSetting))
                SA_TTSubjectPeriod.Active.SetItemValue("ObjectType", View.ObjectTypeInfo.Type == typeof(SubjectPeriodSetting));
            else
                SA_TTSubjectPeriod.Active.SetItemValue("ObjectType", false);
        }

        private void SA_TTSubjectPeriod_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            try
            {
                SplashScreenManager.ShowForm(typeof(WaitForm1));

                // The XPO Session is needed for the XPCollection below; the cast throws if the
                // object space is not an XPObjectSpace, and the catch then shows the message.
                Session oSession = ((XPObjectSpace)ObjectSpace).Session;
                AcademicYearMaster AcaYearid = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                School SchID = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));

                // Classes are filtered by school only.
                IList<ClassMaster> class_in_school = ObjectSpace.GetObjects<ClassMaster>(CriteriaOperator.Parse("SchoolId=?", SchID));
                foreach (ClassMaster cls in class_in_school)
                {
                    // Reuses an existing header for class, year and school so reruns add to it.
                    SubjectPeriodSetting oPeriodSetting = ObjectSpace.FindObject<SubjectPeriodSetting>(CriteriaOperator.Parse("ClassName=? and AcademicYearId=? and SchoolId=? ", cls, AcaYearid, SchID));
                    if (oPeriodSetting == null)
                    {
                        oPeriodSetting = ObjectSpace.CreateObject<SubjectPeriodSetting>();
                        oPeriodSetting.ClassName = cls;
                        oPeriodSetting.AcademicYearId = AcaYearid;
                        oPeriodSetting.SchoolId = SchID;
                        oPeriodSetting.Save();
                    }
                    // Section subjects are selected by year and by the class reached through
                    // SectionName.ClassID; the school is not in this filter and comes in only
                    // through the class.
                    XPCollection<SectionSubject> oSectionSubject = new XPCollection<SectionSubject>(oSession, CriteriaOperator.Parse("AcademicYearId = ? and SectionName.ClassID=?  ", AcaYearid, cls));
                    // Distinct collapses repeats across sections. For example, Maths set for
                    // sections A, B and C of one class yields a single Maths detail.
                    SubjectMaster[] dist_subject = oSectionSubject.AsEnumerable().Select(row => row.SubjectName).Distinct().ToArray();
                    foreach (SubjectMaster subj in dist_subject)
                    {
                        // ClassName on the detail holds the header, not a ClassMaster, so the
                        // lookup is per header and subject, and a matched detail keeps its
                        // MaxNoOfPeriods.
                        SubjectPeriodSettingDetail oSubDetail = ObjectSpace.FindObject<SubjectPeriodSettingDetail>(CriteriaOperator.Parse("ClassName=? and SubjectName=?", oPeriodSetting, subj));
                        if (oSubDetail == null)
                        {
                            oSubDetail = ObjectSpace.CreateObject<SubjectPeriodSettingDetail>();
                            oSubDetail.ClassName = oPeriodSetting;
                            oSubDetail.SubjectName = subj;
                            oSubDetail.MaxNoOfPeriods = 5; // Default To 5 Periods
                            oSubDetail.Save();
                            // The new detail is also added to the header's collection.
                            oPeriodSetting.SubjectPeriodSettingDetails.Add(oSubDetail);
                        }
                    }
                    // One commit per class: classes done before an exception stay saved, since the
                    // catch does not roll back.
                    ObjectSpace.CommitChanges();
                }
            }
            catch (Exception ex)
            {
                Messaging.DefaultMessaging.Show("Information", ex.Message);
            }
            finally
            {
                // Closes the wait form whether the import finished or failed.
                SplashScreenManager.CloseForm();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the container that the constructor passes to RegisterActions, so it must run
        /// first.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
