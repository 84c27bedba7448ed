/*
 * Holds a committed-object handler for a ProgressEntry detail view. The handler takes the entry's
 * class, section, academic year, school and assessment, then loads every StudentSection whose
 * class, section, year and school Oids match and whose Status.ShortDesc is 'A'. The query uses the
 * same object space that raised the event. The activation and deactivation overrides only call
 * their base implementations.
 */
using System;
using System.Collections.Generic;
using DevExpress.ExpressApp;
using DevExpress.Xpo;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.ExpressApp.Editors;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using DevExpress.Xpo.DB.Helpers;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Persistent.Base;
using DevExpress.Data.Filtering;
using ZalroTor.Module.Controllers;

namespace ZalroTor.Module.BusinessObjects.Scholastic
{
    public class DetailViewProgressEntry : ObjectViewController
    {

        
        protected override void OnActivated()
        {
            base.OnActivated();
        }
        protected override void OnDeactivated()
        {
            base.OnDeactivated();
        }
        private void ObjectSpace_Committed(object sender, EventArgs e)
        {
            IObjectSpace objectspace = (IObjectSpace)sender;
            if (objectspace == null)
                return;
            // The current object is cast to ProgressEntry, so the handler assumes the view shows
            // that type.
            ProgressEntry ProgressEntryObject = (ProgressEntry)View.CurrentObject;

            ClassMaster ClassName = ProgressEntryObject.ClassName;
            SectionMaster SectionName = ProgressEntryObject.SectionName;
            AcademicYearMaster AcademicYearId = ProgressEntryObject.AcademicYearId;
            School SchoolId = ProgressEntryObject.SchoolId;
            ConstantInfo Assessments = ProgressEntryObject.Assessments;
            try
            {
                // The four criteria parameters are Oids taken from the entry's references, in the
                // same order as the placeholders. Status is matched through its ShortDesc text
                // rather than by reference.
                IList <StudentSection> studentlist = objectspace.GetObjects<StudentSection>(CriteriaOperator.Parse("ClassName=? and SectionName=? and AcademicYearId=? and SchoolId=? and  Status.ShortDesc='A'", ClassName.Oid, SectionName.Oid, AcademicYearId.Oid, SchoolId.Oid));

                if (studentlist == null)
                    return;

                foreach (StudentSection objStudent in studentlist)
                {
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
