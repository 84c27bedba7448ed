using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Win;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.XtraEditors;
using Xunit;
using ZalroTor.Module.BusinessObjects.Accounts;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Payroll;
using ZalroTor.Module.Win.Controllers.Payroll;
using ZalroTor.Module.Win.Editors;
using ListView = DevExpress.ExpressApp.ListView;

namespace ZalroTor.Tests
{
    public class HostTests
    {
        // xunit's assertion exceptions do not cross application domains; their text does.
        static void Reported(Action test)
        {
            try { test(); }
            catch (Exception e) { throw new Exception(e.ToString()); }
        }

        // The main window's list of a class with the row of the given object opened, as a click on the row and Open do.
        static DetailView Open(XafApplication app, Window main, string listId, Func<object, bool> row)
        {
            ProgramTests.ShowNavigationItem(main, listId);
            var list = (ListView)main.View;
            list.CurrentObject = list.CollectionSource.List.Cast<object>().Single(row);
            main.GetController<ListViewProcessCurrentObjectController>().ProcessCurrentObjectAction.DoExecute();
            return (DetailView)app.Windows.Last().View;
        }

        // The DA head (paid by formula) opened from the Allowance / Deduction list: its grade rows are a nested list with the
        // view controllers made for it. New there adds a row to DA in DA's object space and opens it in a nested detail view,
        // where the grade is picked; the row's ExpressionEditor (a controller of grade-row lists) enters its formula; DA's Save
        // stores the row. Delete in the nested list takes the row out, and the next Save deletes it.
        [Fact]
        public void GradeRowAddedInTheHeadsNestedListIsSavedWithTheHead()
        {
            ProgramTests.RunInOwnDomain(AddGradeRow, "admin");
        }
        static void AddGradeRow()
        {
            Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    IObjectSpace setup = app.CreateObjectSpace();
                    var school = setup.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
                    var grade = setup.CreateObject<IEMPGrade>();
                    grade.SchoolId = school; grade.Name = "Teaching"; grade.Level = "1"; grade.BasicSalary = 10000;
                    var head = setup.CreateObject<IAllowanceDeduction>();
                    head.SchoolId = school; head.Name = "Dearness Allowance"; head.ShortName = "DA"; head.Type = eAllowDeductType.Earning; head.CalculateOn = eCalculateOn.Formula;
                    setup.CommitChanges();

                    Window main = app.ShowMainWindow();
                    DetailView da = Open(app, main, "IAllowanceDeduction_ListView", o => ((IAllowanceDeduction)o).ShortName == "DA");
                    Window daWindow = (Window)da.Frame;
                    var rows = (ListPropertyEditor)da.FindItem("AllowanceDeductionGradeDetails");
                    Frame nested = rows.Frame;
                    var list = (ListView)nested.View;
                    Assert.False(list.IsRoot);
                    Assert.Same(da.ObjectSpace, list.ObjectSpace);
                    Assert.IsType<NestedFrameTemplate>(rows.Control);
                    var formulaEditor = nested.GetController<WinShowFormulaEditor>().Actions["ExpressionEditor"];
                    Assert.False(formulaEditor.Active);

                    var newAction = nested.GetController<NewObjectViewController>().NewObjectAction;
                    newAction.DoExecute(newAction.Items.Single());
                    var row = (DetailView)app.Windows.Last().View;
                    Assert.False(row.IsRoot);
                    Assert.Same(da.ObjectSpace, row.ObjectSpace);
                    Assert.Same(row.CurrentObject, list.CurrentObject);
                    ((LookupEdit)row.FindItem("Grade").Control).ItemIndex = 0;
                    ((Window)row.Frame).Close();

                    Assert.True(formulaEditor.Active);
                    using (var timer = new Timer { Interval = 50 })
                    {
                        timer.Tick += (s, e) =>
                        {
                            var form = Application.OpenForms.OfType<frmFormulaEditor>().SingleOrDefault(f => f.Visible);
                            if (form == null) return;
                            timer.Stop();
                            form.txtEditor.Text = "[BASIC] * 0.1";
                            form.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                        };
                        timer.Start();
                        ((NestedFrameTemplate)rows.Control).Toolbar.Controls.OfType<Button>().Single(b => b.Text == "ExpressionEditor").PerformClick();
                    }
                    daWindow.GetController<ModificationsController>().SaveAction.DoExecute();

                    IAllowanceDeductionGradeDetails saved = app.CreateObjectSpace().FindObject<IAllowanceDeduction>(CriteriaOperator.Parse("ShortName = 'DA'")).AllowanceDeductionGradeDetails.Single();
                    Assert.Equal("Teaching", saved.Grade.Name);
                    Assert.Equal("[BASIC] * 0.1", saved.Formula);
                    Assert.Equal(DateTime.Today, saved.EffectiveDate);

                    list.CurrentObject = list.CollectionSource.List[0];
                    nested.GetController<DeleteObjectsViewController>().DeleteAction.DoExecute();
                    Assert.Empty(list.CollectionSource.List);
                    daWindow.GetController<ModificationsController>().SaveAction.DoExecute();
                    Assert.Empty(app.CreateObjectSpace().GetObjects<IAllowanceDeductionGradeDetails>());
                }
            });
        }

        // Ledger Book → New: the voucher date's DateEdit shows the empty date blank; a date typed into it as the view shows
        // dates, and the ledger picked, are stored by Save (the date is required).
        [Fact]
        public void DateTypedIntoTheLedgerBooksDetailViewIsSaved()
        {
            ProgramTests.RunInOwnDomain(TypeVoucherDate, "admin");
        }
        static void TypeVoucherDate()
        {
            Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    IObjectSpace setup = app.CreateObjectSpace();
                    var group = setup.CreateObject<AccountGroup>();
                    group.GroupName = "Cash-in-Hand";
                    var ledger = setup.CreateObject<AccountLedger>();
                    ledger.LedgerName = "Cash"; ledger.GroupName = group;
                    setup.CommitChanges();

                    Window main = app.ShowMainWindow();
                    ProgramTests.ShowNavigationItem(main, "LedgerBook_ListView");
                    var newAction = main.GetController<NewObjectViewController>().NewObjectAction;
                    newAction.DoExecute(newAction.Items.Single());
                    Window window = app.Windows.Last();
                    var view = (DetailView)window.View;
                    var date = (DateEdit)view.FindItem("VoucherDate").Control;
                    Assert.Equal("", date.Text);
                    Assert.Equal("dd/MM/yyyy", date.Properties.DisplayFormat.FormatString);
                    date.Text = "15/01/2027";
                    ((LookupEdit)view.FindItem("LedgerName").Control).ItemIndex = 0;
                    window.GetController<ModificationsController>().SaveAction.DoExecute();

                    LedgerBook saved = app.CreateObjectSpace().GetObjects<LedgerBook>().Single();
                    Assert.Equal(new DateTime(2027, 1, 15), saved.VoucherDate);
                    Assert.Equal("Cash", saved.LedgerName.LedgerName);
                }
            });
        }
    }
}
