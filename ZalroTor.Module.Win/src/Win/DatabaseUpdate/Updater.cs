/*
 * After each schema update, finds three Analysis records by exact name and passes each to its own
 * layout updater object. The base update runs first, then each lookup-and-update pair runs in
 * turn.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Updating;
using DevExpress.Persistent.BaseImpl;

namespace ZalroTor.Module.Win.DatabaseUpdate
{
	public class Updater : ModuleUpdater
	{
		public Updater(IObjectSpace objectSpace, Version currentDBVersion)
			: base(objectSpace, currentDBVersion)
		{
		}

		public override void UpdateDatabaseAfterUpdateSchema()
		{
			base.UpdateDatabaseAfterUpdateSchema();
			EnquiryAnalysisLayoutUpdater enquiryAnalysisLayoutUpdater = new EnquiryAnalysisLayoutUpdater();
			// The criteria match Name exactly, so a renamed record is not found; FindObject then
			// returns null, and that null goes to Update unchanged.
			Analysis analysis = ObjectSpace.FindObject<Analysis>(CriteriaOperator.Parse("Name='Student Enquiry'"));
			enquiryAnalysisLayoutUpdater.Update(analysis);
			StudentMarksAnalysisLayoutUpdater studentMarksAnalysisLayoutUpdater = new StudentMarksAnalysisLayoutUpdater();
			// Each analysis has its own updater type, so every lookup name must stay paired with
			// its matching updater.
			Analysis studentmarsanalysis = ObjectSpace.FindObject<Analysis>(CriteriaOperator.Parse("Name='Student Exam Mark'"));
			studentMarksAnalysisLayoutUpdater.Update(studentmarsanalysis);
			StudentListForMarksLayoutUpdater studentListForMarksLayoutUpdater = new StudentListForMarksLayoutUpdater();
			Analysis studentListanalysis = ObjectSpace.FindObject<Analysis>(CriteriaOperator.Parse("Name='Student List For Exam Mark'"));
			studentListForMarksLayoutUpdater.Update(studentListanalysis);
		}
	}
}
