/*
 * Seeds day-wise period settings for every class of the current user's school in the current
 * academic year, through a list-view Import action on DaySettings. For each class the handler
 * finds or creates a DaySettings header, then finds or creates one DaySettingsDetail per week day.
 * A rerun therefore only fills in missing rows and never duplicates existing ones. Saturday and
 * Sunday default to zero periods and other days to eight, and changes are committed once per
 * class.
 */
using System;
using System.Collections.Generic;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Win;
using System.ComponentModel;
using System.Windows.Forms;
using ZalroTor.Module.BusinessObjects.TimeTable;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.XtraSplashScreen;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Win.Core;

namespace ZalroTor.Module.Win.TT
{
    public class TTDaySetting : ViewController
    {
        private SimpleAction SA_DaySetting;
        private IContainer components = null;

        public TTDaySetting()
        {
            InitializeComponent();
            RegisterActions(components);
            TargetObjectType = typeof(DaySettings);

            SA_DaySetting = new SimpleAction(this, "TTDaySetting", DevExpress.Persistent.Base.PredefinedCategory.Tools);
            SA_DaySetting.Caption = "Import";
            SA_DaySetting.ImageName = "ModelEditor_Alphabetic";
            SA_DaySetting.TargetObjectType = typeof(DaySettings);
            SA_DaySetting.TargetViewType = ViewType.ListView;
            SA_DaySetting.Execute += new SimpleActionExecuteEventHandler(SA_DaySetting_Execute);

        }

        protected override void OnActivated()
        {
            base.OnActivated();
            // Shows the action on DaySettings views and hides it for any other object type.
            if (View.ObjectTypeInfo.Type == typeof(DaySettings))
                SA_DaySetting.Active.SetItemValue("ObjectType", View.ObjectTypeInfo.Type == typeof(DaySettings));
            else
                SA_DaySetting.Active.SetItemValue("ObjectType", false);
        }



        private void SA_DaySetting_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            try
            {

                SplashScreenManager.ShowForm(typeof(WaitForm1));
                AcademicYearMaster AcaYearid = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                School SchID = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));

                // Classes are filtered by school only; the academic year is applied through the
                // header lookup below.
                IList<ClassMaster> class_in_school = ObjectSpace.GetObjects<ClassMaster>(CriteriaOperator.Parse("SchoolId=?", SchID));
                foreach (ClassMaster cls in class_in_school)
                {
                    // Reuses an existing header for class, year and school, so a second import
                    // adds details to it instead of creating another.
                    DaySettings oDaySettings = ObjectSpace.FindObject<DaySettings>(CriteriaOperator.Parse("ClassName=? and AcademicYearId=? and SchoolId=?", cls, AcaYearid, SchID));
                    if (oDaySettings == null)
                    {
                        oDaySettings = ObjectSpace.CreateObject<DaySettings>();
                        oDaySettings.ClassName = cls;
                        oDaySettings.AcademicYearId = AcaYearid;
                        oDaySettings.SchoolId = SchID;
                        oDaySettings.Save();
                    }
                    // The week-day list is reloaded for each class, and each returned day gets a
                    // detail under the current header.
                    IList<WeekDays> weeks = ObjectSpace.GetObjects<WeekDays>(CriteriaOperator.Parse("WeekName != ''"));
                    foreach (WeekDays day in weeks)
                    {
                        // A detail is matched by header and day, so days already configured keep
                        // their period counts.
                        DaySettingsDetail oDaySettingsDetail = ObjectSpace.FindObject<DaySettingsDetail>(CriteriaOperator.Parse("DaySetting=? and WeekDays=?", oDaySettings, day));
                        if (oDaySettingsDetail == null)
                        {
                            oDaySettingsDetail = ObjectSpace.CreateObject<DaySettingsDetail>();
                            oDaySettingsDetail.DaySetting = oDaySettings;
                            // DayNo copies the WeekDays ID, so the detail's day number follows
                            // that master's ids.
                            oDaySettingsDetail.DayNo = day.ID;
                            oDaySettingsDetail.WeekDays = day;
                            // Short names are compared upper-cased, so "Sat" or "sun" get 0
                            // periods while "Mon" gets 8; a null short name throws and ends the
                            // import.
                            if (day.WeekShortName.ToUpper() == "SAT" || day.WeekShortName.ToUpper() == "SUN")
                                oDaySettingsDetail.NoOfPeriods = 0;
                            else
                                oDaySettingsDetail.NoOfPeriods = 8;
                            // The detail gets DaySetting set and is also added to the header's
                            // collection.
                            oDaySettings.DaySettingDetails.Add(oDaySettingsDetail);
                        }
                    }
                    // Commits per class, so classes finished before an exception keep their saved
                    // settings; the catch only shows the message.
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
