/*
 * Adds a "Book Reader" popup action to LendingBooks list views. The action renumbers lending
 * records in SQL and then opens the BarcodeReader dialog. OnActivated shows the action only when
 * the view's type matches and Captions.EditBookReader is true. Barcode_Execute resolves the school
 * and academic year through the shared Captions.myObjectSpace and sends two SQL batches to
 * Func.ExecuteQuery before showing the modal form. The numbering batch must run first, because the
 * Sequence batch reads the maximum that it leaves behind.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Reports;
using DevExpress.ExpressApp.Templates;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Win;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraPrinting;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Library;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.Win.Library;
using DevExpress.Persistent.Validation;
using System.Data.Sql;
using System.Data.SqlClient;

namespace ZalroTor.Module.Win.Controllers.Library
{
    public class LibBarcode : ViewController
    {
        private SimpleAction Barcode;
        public LibBarcode()
        {
            TargetViewType = ViewType.ListView;
            TargetObjectType = typeof(LendingBooks);

            Barcode = new SimpleAction(this, "Barcode", DevExpress.Persistent.Base.PredefinedCategory.PopupActions);
            Barcode.ImageName = "Action_ParametrizedAction";
            Barcode.Caption = "Book Reader";
            Barcode.PaintStyle = ActionItemPaintStyle.Caption;
            Barcode.Execute += new SimpleActionExecuteEventHandler(Barcode_Execute);
            
        }
        Session mySession;
        protected override void OnActivated()
        {
            base.OnActivated();
            // The exact type is compared, so a view of a type derived from LendingBooks hides the
            // action even though TargetObjectType admits descendants.
            if ((View.ObjectTypeInfo.Type == typeof(LendingBooks)) && (Captions.EditBookReader))
            {
                Barcode.Active.SetItemValue("ObjectType", ((View.ObjectTypeInfo.Type == typeof(LendingBooks))));
            }
            else
            {
                Barcode.Active.SetItemValue("ObjectType", false);
            }
        }
        void Barcode_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            IObjectSpace os = Captions.myObjectSpace;
            Session session = ((XPObjectSpace)os).Session;


            // Both lookups match Oid against the criteria functions CurrentUserSchoolId() and
            // CurrentAcademicYearId(). Their Oids scope every WHERE clause below, so the SQL
            // relies on both objects being found.
            School schl = os.FindObject<School>(CriteriaOperator.Parse("Oid=CurrentUserSchoolId()"));
            AcademicYearMaster acdYear = os.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid=CurrentAcademicYearId()"));
            // Gives each unnumbered row (SequentialNumber = 0) of this school and year the numbers
            // after the current maximum, in lendingDate order. With a maximum of 5 and three
            // unnumbered rows, those rows become 6, 7 and 8.
            Func.ExecuteQuery("Declare @Max as int " +
            "select @Max=ISNULL(MAX(sequentialNumber),0) from LendingBooks " +
            "where AcademicYearId = '" + acdYear.Oid + "' and SchoolId = '" + schl.Oid + "' " +
            "Update LendingBooks set SequentialNumber=b.Row " +
            "from LendingBooks a " +
            "join (select @Max + ROW_NUMBER() OVER(ORDER BY lendingDate) AS Row,Oid from LendingBooks where SequentialNumber=0 " +
            "and AcademicYearId = '" + acdYear.Oid + "' and SchoolId = '" + schl.Oid + "')b " +
            " on a.oid=b.oid where SequentialNumber=0 " +
            "and AcademicYearId = '" + acdYear.Oid + "' and SchoolId = '" + schl.Oid + "'");

            // Stores the maximum plus one as NextSequence in the Sequence row for LendingBooks of
            // this school and year, so after the example above it holds 9.
            Func.ExecuteQuery("Declare @Max as int " +
                    "select @Max=ISNULL(MAX(sequentialNumber),0)+1 from LendingBooks " +
                    "where AcademicYearId = '" + acdYear.Oid + "' and SchoolId = '" + schl.Oid + "' " +
                    "update Sequence set NextSequence = @Max " +
                    "where School = '"+ schl.Oid + "' and AcademicYear = '"+ acdYear.Oid +"' and ModelName= 'LendingBooks'");
            BarcodeReader frm = new BarcodeReader();
            frm.ShowDialog();
        }
    }
}
