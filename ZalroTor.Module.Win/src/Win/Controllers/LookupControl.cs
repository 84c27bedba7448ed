/*
 * Tracks, in static Captions properties, which screen and which master-data category the user is
 * working in. When a detail view's controls are created, it sets the account, item, requisition
 * and fee-receipt ids from the view id and attaches an Enter handler to every editor whose member
 * type is ERPMaster. When one of those lookup editors takes focus, the handler maps its property
 * name to an ERPMasterName member and stores that member's integer value in Captions.ERPMAsterID.
 * The handlers exist only after OnViewControlsCreated has run, so focus events always follow the
 * id reset for the same view.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Model;
using DevExpress.XtraReports.UI;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.ExpressApp.Win.SystemModule;
using DevExpress.ExpressApp.Editors;
using DevExpress.Xpo.DB;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.Win.Controllers
{
    /// <summary>
    /// Works on nested detail views. It records which master-data category the focused ERPMaster
    /// lookup refers to in Captions.ERPMAsterID, and sets the other Captions ids from the view id.
    /// </summary>
    public class LookupControl : ViewController<DetailView>
    {
        /// <summary>
        /// Created by InitializeComponent in the constructor and released in Dispose; no component
        /// is added to it here.
        /// </summary>
        private IContainer components = null;
        public LookupControl()
        {
            // InitializeComponent has to run first, because RegisterActions receives the
            // components field, which is null until the container is created.
            this.InitializeComponent();
            this.RegisterActions(this.components);
        }
        protected override void OnActivated()
        {
            base.OnActivated();
            // Set during OnActivated, so this only affects later activation checks and not the one
            // already running.
            this.TargetViewNesting = Nesting.Nested;
        }
        /// <summary>
        /// Only defers to the base class; the Enter handlers attached in OnViewControlsCreated stay
        /// on the controls being destroyed with the view.
        /// </summary>
        protected override void OnViewControlsDestroying()
        {
            base.OnViewControlsDestroying();
        }
        protected override void OnViewControlsCreated()
        {
            // The base call runs first so that View.GetItems returns editors whose controls
            // already exist.
            base.OnViewControlsCreated();
            // Resets the ids on every control creation so values from a view opened earlier do not
            // carry over; -1 or 0 means none of the views below.
            Captions.AccountsID = -1;
            Captions.ItemMasterID = -1;
            Captions.ItemReqID = -1;
            Captions.FeeReceiptID = 0;
            // These are independent ifs rather than an else-if chain, but each compares against a
            // different view id, so at most one of them matches. For example, for
            // "ItemMaster_DetailView_Mess" the result is ItemMasterID = 2, AccountsID = -1,
            // ItemReqID = -1 and FeeReceiptID = 0.
            if (View.Id == "AccountLedger_DetailView_Supplier")
            {
                Captions.AccountsID = 1;
            }
            if (View.Id == "ItemMaster_DetailView_Lib")
            {
                Captions.ItemMasterID = 1;
            }
            if (View.Id == "ItemMaster_DetailView_Mess")
            {
                Captions.ItemMasterID = 2;
            }
            if (View.Id == "ItemRequisitionMaster_DetailView_Lib")
            {
                Captions.ItemReqID = 1;
            }
            // FeeReceiptID takes 1 for the hostel view and 3 for the transport view; no view id
            // handled here produces 2.
            if (View.Id == "FeeReceipt_DetailView_Hostel")
            {
                Captions.FeeReceiptID = 1;
            }
            if (View.Id == "FeeReceipt_DetailView_Transport")
            {
                Captions.FeeReceiptID = 3;
            }
            // Wires an Enter handler onto each ERPMaster-typed editor. Within an ERPMaster object
            // itself, the Description editor gets focus and the loop stops there.
            foreach (PropertyEditor pe in View.GetItems<PropertyEditor>())
            {
                // A null Control passes this cast and is skipped by the next check. A non-null
                // control that is not a WinForms Control would throw InvalidCastException.
                Control control = (Control)pe.Control;
                if (control != null)
                {
                    // The check compares only the type's simple name, so any member type named
                    // ERPMaster matches, whatever its namespace.
                    if (pe.MemberInfo.MemberTypeInfo.Name == "ERPMaster")
                        control.Enter += new EventHandler(c_Enter);
                    else
                    {
                        // Owner is the type that declares the member, so this branch applies when
                        // the view shows an ERPMaster object itself rather than an object that
                        // refers to one.
                        if (pe.MemberInfo.Owner.Name == "ERPMaster" && pe.Caption == "Description")
                        {
                            // Focus is attempted while the controls are still being set up. It
                            // returns false without throwing if the control cannot take focus yet,
                            // and because Description is not ERPMaster-typed, no c_Enter runs for
                            // it.
                            control.Focus();
                            // The break skips all editors that come after Description, so none of
                            // them get an Enter handler.
                            break;
                        }
                        // Reached for every non-ERPMaster editor before Description, so the
                        // category id is reset to 0 again and again until an ERPMaster editor is
                        // entered.
                        Captions.ERPMAsterID = 0;
                    }
                }
            }
        }
        /// <summary>
        /// When a lookup editor bound to an ERPMaster property gets focus, maps the property name
        /// to a category name and stores that enum's value as the current ERPMAsterID.
        /// </summary>
        private void c_Enter(object sender, EventArgs e)
        {
            // Both locals are filled only when the focused control belongs to an ERPMaster-typed
            // editor. Otherwise they stay false and empty, and the else branch below resets the id
            // to 0.
            bool blnEnterFlag = false;
            string strNew = "";
            // When View is null, nothing is written, so Captions.ERPMAsterID keeps whatever value
            // it already had.
            if (View != null)
            {
                // The sender is always one of the controls that received this handler in
                // OnViewControlsCreated, so the cast holds.
                Control c = (Control)sender;
                foreach (PropertyEditor pe in View.GetItems<PropertyEditor>())
                {
                    // The match is by reference: the focused control must be the exact control
                    // instance that the editor owns.
                    Control cItem = (Control)pe.Control;
                    // Finds the editor that owns the focused control; only ERPMaster-typed members
                    // count.
                    if (cItem == c)
                        if (pe.MemberInfo.MemberType.Name == "ERPMaster")
                        {
                            // PropertyName is taken as the lookup key for the switch below; the
                            // first matching editor ends the search.
                            blnEnterFlag = true; strNew = pe.PropertyName;
                            break;
                        }
                }
                // Uses the non-short-circuit & on bools; all three conditions are evaluated, and
                // the result is the same as with &&.
                if ((c.GetType().Name == "LookupEdit") & blnEnterFlag & strNew != "")
                {
                    // Starts at 0, so a property name with no case label leaves the numeric id at
                    // 0 until the enum value replaces it.
                    int iERPMAsterID = 0;
                    // Several property names map to one category, e.g. "PickupPoint" and
                    // "DropPoint" both become "BusStop" with id 36. strNew must end up as a name
                    // that exists in ERPMasterName.
                    switch (strNew)
                    {
                        // Worked example: an ERPMaster property named "Activity" sets 19 and
                        // renames strNew to "Activities". Enum.Parse then yields
                        // ERPMasterName.Activities, and its integer value becomes
                        // Captions.ERPMAsterID.
                        case "Activity":
                        case "Activities":
                            iERPMAsterID = 19;
                            strNew = "Activities";
                            break;
                        case "AttendedBy":
                            iERPMAsterID = 43;
                            strNew = "AttendedBy";
                            break;
                        case "CoAuthor":
                        case "Author":
                            iERPMAsterID = 61;
                            strNew = "Author";
                            break;
                        case "Award":
                            iERPMAsterID = 18;
                            strNew = "Award";
                            break;
                        case "Bank":
                            iERPMAsterID = 17;
                            strNew = "Bank";
                            break;
                        // These case labels are joined names with an "_erpmaster" suffix, so they
                        // must match the PropertyName these editors report.
                        case "StudentName_BusStopName_erpmaster":
                        case "ReceiptNo_StudentName_BusStopName_erpmaster":
                        case "BusStopName":
                        case "PickupPoint":
                        case "DropPoint":
                        case "Source":
                        case "Destination":
                        case "BoardingPoint":
                        case "BusStop":
                        case "MainBusStop":
                        case "DropBusStopName":
                            iERPMAsterID = 36;
                            strNew = "BusStop";
                            break;
                        case "Caste":
                            iERPMAsterID = 7;
                            strNew = "Caste";
                            break;
                        case "City":
                            iERPMAsterID = 4;
                            strNew = "City";
                            break;
                        case "Club":
                            iERPMAsterID = 46;
                            strNew = "Club";
                            break;
                        case "Community":
                            iERPMAsterID = 3;
                            strNew = "Community";
                            break;
                        case "CompetitionName":
                            iERPMAsterID = 49;
                            strNew = "CompetitionName";
                            break;
                        // "Type" is a generic property name, so an ERPMaster property with that
                        // name on any object is treated as a competition type.
                        case "Type":
                        case "CompetitionType":
                            iERPMAsterID = 48;
                            strNew = "CompetitionType";
                            break;
                        case "CulturalName":
                            iERPMAsterID = 51;
                            strNew = "CulturalName";
                            break;
                        // The same applies to "Category": every ERPMaster property named Category
                        // resolves to StudentActivityCategory.
                        case "Category":
                        case "StudentActivityCategory":
                            iERPMAsterID = 81;
                            strNew = "StudentActivityCategory";
                            break;
                        case "Degree":
                            iERPMAsterID = 12;
                            strNew = "Degree";
                            break;
                        case "DocumentTitle":
                        case "StaffDocument":
                            iERPMAsterID = 75;
                            strNew = "StaffDocument";
                            break;
                        // All the department-style names, including LibraryName, share the
                        // Department category, so their lookups draw on the same list of master
                        // records.
                        case "ReceivedDept":
                        case "IssueDept":
                        case "RequisitionDept":
                        case "RequisitionByDept":
                        case "RequisitionToDept":
                        case "FromDepartment":
                        case "DepartmentName":
                        case "ReturnToDept":
                        case "ReturnFromDept":
                        case "ReturnDepartment":
                        case "LibraryName":
                        case "TransferDepartment":
                        case "Department":
                            iERPMAsterID = 14;
                            strNew = "Department";
                            break;
                        case "EventName":
                        case "EventMaster":
                            iERPMAsterID = 82;
                            strNew = "EventMaster";
                            break;
                        case "AppliedFor":
                        case "PostingFor":
                        case "Designation":
                        case "PromotedFrom":
                        case "PromotedTo":
                            iERPMAsterID = 11;
                            strNew = "Designation";
                            break;
                        case "EducationGrade":
                            iERPMAsterID = 15;
                            strNew = "EducationGrade";
                            break;
                        case "FuelType":
                            iERPMAsterID = 31;
                            strNew = "FuelType";
                            break;
                        case "HouseGroup":
                            iERPMAsterID = 10;
                            strNew = "HouseGroup";
                            break;
                        // Here the target name differs from the property name: ExpensesType
                        // resolves to the enum member HostelExpenses.
                        case "ExpensesType":
                            iERPMAsterID = 79;
                            strNew = "HostelExpenses";
                            break;
                        case "InsuranceCompanyName":
                            iERPMAsterID = 40;
                            strNew = "InsuranceCompanyName";
                            break;
                        case "InterviewTest":
                        case "TestName":
                            iERPMAsterID = 60;
                            strNew = "InterviewTest";
                            break;
                        case "LoanName":
                            iERPMAsterID = 22;
                            strNew = "LoanName";
                            break;
                        // Language resolves to MotherTongue, so the language lookup reads
                        // mother-tongue master data.
                        case "Language":
                            iERPMAsterID = 9;
                            strNew = "MotherTongue";
                            break;
                        case "Nationality":
                            iERPMAsterID = 1;
                            strNew = "Nationality";
                            break;
                        case "NatureOfDefaulter":
                            iERPMAsterID = 50;
                            strNew = "NatureOfDefaulter";
                            break;
                        case "Publisher":
                            iERPMAsterID = 62;
                            strNew = "Publisher";
                            break;
                        case "Level":
                        case "QuestionLevel":
                            iERPMAsterID = 24;
                            strNew = "QuestionLevel";
                            break;
                        case "QuestionType":
                            iERPMAsterID = 23;
                            strNew = "QuestionType";
                            break;
                        case "Relation":
                            iERPMAsterID = 6;
                            strNew = "Relation";
                            break;
                        case "Religion":
                            iERPMAsterID = 2;
                            strNew = "Religion";
                            break;
                        case "Reward":
                            iERPMAsterID = 21;
                            strNew = "Reward";
                            break;
                        case "RouteType":
                            iERPMAsterID = 37;
                            strNew = "RouteType";
                            break;
                        case "Scout":
                            iERPMAsterID = 47;
                            strNew = "Scout";
                            break;
                        case "ScholasticArea":
                            iERPMAsterID = 68;
                            strNew = "ScholasticArea";
                            break;
                        // PreferredGroup resolves to the enum member SectionGroup, not to a member
                        // named after the property.
                        case "PreferredGroup":
                            iERPMAsterID = 8;
                            strNew = "SectionGroup";
                            break;
                        case "SerialName":
                        case "Serials":
                            iERPMAsterID = 66;
                            strNew = "Serials";
                            break;
                        // Enum.Parse is case-sensitive by default, so strNew must match the
                        // member's exact spelling, here "SMPTName", for both SMTP and SMPTName.
                        case "SMTP":
                        case "SMPTName":
                            iERPMAsterID = 65;
                            strNew = "SMPTName";
                            break;
                        // Both spellings of speciality, as well as ActivityType, resolve to the
                        // single member Speciality.
                        case "Specialty":
                        case "Speciality":
                        case "ActivityType":
                            iERPMAsterID = 16;
                            strNew = "Speciality";
                            break;
                        case "Sports":
                            iERPMAsterID = 45;
                            strNew = "Sports";
                            break;
                        case "StaffCategories":
                            iERPMAsterID = 13;
                            strNew = "StaffCategories";
                            break;
                        case "State":
                            iERPMAsterID = 5;
                            strNew = "State";
                            break;
                        case "StopTransportationStatus":
                            iERPMAsterID = 38;
                            strNew = "StopTransportationStatus";
                            break;
                        case "StudentActivity":
                            iERPMAsterID = 44;
                            strNew = "StudentActivity";
                            break;
                        case "SyllabusName":
                        case "Syllabus":
                            iERPMAsterID = 26;
                            strNew = "Syllabus";
                            break;
                        case "SubjectTypeGroup":
                        case "SubjectType":
                            iERPMAsterID = 20;
                            strNew = "SubjectType";
                            break;
                        case "GradedSubjectName":
                            iERPMAsterID = 80;
                            strNew = "GradedSubjectName";
                            break;
                        case "StudentConduct":
                            iERPMAsterID = 76;
                            strNew = "StudentConduct";
                            break;
                        case "TaxName":
                            iERPMAsterID = 41;
                            strNew = "TaxName";
                            break;
                        case "ModeOfTransport":
                        case "TransportMode":
                            iERPMAsterID = 63;
                            strNew = "TransportMode";
                            break;
                        case "Unit":
                        case "UnitOfMeasurement":
                            iERPMAsterID = 25;
                            strNew = "UnitOfMeasurement";
                            break;
                        // ProcessedAt resolves to the member spelled "VechileServiceProcess"; this
                        // string must keep that exact spelling to parse.
                        case "ProcessedAt":
                        case "VechileServiceProcess":
                            iERPMAsterID = 35;
                            strNew = "VechileServiceProcess";
                            break;
                        case "VehicleCondition":
                            iERPMAsterID = 32;
                            strNew = "VehicleCondition";
                            break;
                        case "VehicleType":
                            iERPMAsterID = 30;
                            strNew = "VehicleType";
                            break;
                        case "VehicleUsed":
                            iERPMAsterID = 39;
                            strNew = "VehicleUsed";
                            break;
                        case "VehicleUsedFor":
                            iERPMAsterID = 33;
                            strNew = "VehicleUsedFor";
                            break;
                        // WarrantyFor gets a "Vehicle" prefix so that it matches the member
                        // VehicleWarrantyFor.
                        case "WarrantyFor":
                            iERPMAsterID = 34;
                            strNew = "VehicleWarrantyFor";
                            break;
                        case "RoomCategory":
                            iERPMAsterID = 67;
                            strNew = "RoomCategory";
                            break;
                        // The joined "_erpmaster" form and the plain InputLocation name both
                        // resolve to one category, covering both ways the property name can be
                        // reported.
                        case "DataInput_InputLocation_erpmaster":
                        case "InputLocation":
                            iERPMAsterID = 71;
                            strNew = "InputLocation";
                            break;
                    }
                    // This numeric value is overwritten two lines later; only the enum value
                    // decides the final id.
                    Captions.ERPMAsterID = iERPMAsterID;
                    // Enum.Parse throws ArgumentException if strNew is not a member name. A
                    // property name not listed above passes through unchanged, so it must itself
                    // be an ERPMasterName member.
                    ERPMaster.ERPMasterName name = (ERPMaster.ERPMasterName)Enum.Parse(typeof(ERPMaster.ERPMasterName), strNew);
                    // The stored id is the enum's underlying value, so the enum's numbering, not
                    // the literal in the switch, must match the categories in the data.
                    Captions.ERPMAsterID = (int)name;
                }
                else
                    Captions.ERPMAsterID = 0;
            }
        }
        /// <summary>
        /// The container is disposed only on an explicit Dispose (disposing is true); the base
        /// Dispose runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Runs once, from the constructor, before RegisterActions reads the container.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
