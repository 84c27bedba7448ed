/*
 * Seeds the database after each schema update: it makes sure three named roles, four analysis
 * records and a fixed list of report layouts exist, creating only those not found by name, then
 * commits everything in one call. All work goes through the updater's shared ObjectSpace, so new
 * objects stay pending until that final CommitChanges. A second group of helpers copies users,
 * roles and their type, object and member permissions from SecuritySystem* objects into
 * PermissionPolicy* objects, flattening parent roles and mapping security types through a
 * dictionary. Two static helpers give the start date of the academic year (1 May) and of the
 * financial year (1 April) that contain a given date.
 */
using System;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Updating;
using DevExpress.ExpressApp.ReportsV2;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.Security.Strategy;
using DevExpress.Persistent.BaseImpl.PermissionPolicy;
using System.Collections.Generic;
using DevExpress.ExpressApp.Layout;
using DevExpress.Xpo.DB;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StudentExam;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using DevExpress.XtraReports.UI;
using System.Windows.Forms;
using ZalroTor.Module.BusinessObjects.Transport;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.BusinessObjects.Library;
using ZalroTor.Module.BusinessObjects.Stock;

namespace ZalroTor.Module.DatabaseUpdate
{
    public partial class Updater : ModuleUpdater
    {
        /// <summary>
        /// Maps each SecuritySystem security class to its PermissionPolicy counterpart.
        /// GetTargetType uses it so that a copied type permission aimed at an old security class
        /// targets the matching new class instead.
        /// </summary>
        private static Dictionary<Type, Type> SecurityAssociationClassDictionary = new Dictionary<Type, Type> {
            {typeof(SecuritySystemUser), typeof(PermissionPolicyUser)},
            {typeof(SecuritySystemRole), typeof(PermissionPolicyRole)},
            {typeof(SecuritySystemTypePermissionObject), typeof(PermissionPolicyTypePermissionObject)},
            {typeof(SecuritySystemObjectPermissionsObject), typeof(PermissionPolicyObjectPermissionsObject)},
            {typeof(SecuritySystemMemberPermissionsObject), typeof(PermissionPolicyMemberPermissionsObject)}
        };

        public Updater(IObjectSpace objectSpace, Version currentDBVersion)
            : base(objectSpace, currentDBVersion)
        {
        }

        /// <summary>
        /// Seeds the default roles, the analyses and the bundled reports once the schema is in place.
        /// </summary>
        public override void UpdateDatabaseAfterUpdateSchema()
        {
            base.UpdateDatabaseAfterUpdateSchema();
            UpdateAnalysisCriteriaColumn();
            CreateDefaultRole();
            CreateDataToBeAnalysed();
            // Each name must match an embedded .repx resource exactly. Names already stored,
            // either as given or with a leading underscore, are skipped, so running the update
            // again adds only missing reports.
            foreach (string report in new[] { "FeeReceipt_RPrint", "Challan_RPrint", "FeeGrpReceipt_RPrint", "ApplicationFee_RPrint", "RegistrationFee_RPrint",
                "MiscellaneousFee_RPrint", "ActivityReceipt_RPrint", "FeeRefund_RPrint", "SalesBill_RPrint" })
                CreateReportV2(report);
            // Roles, analyses and report records created above exist only in the object space
            // until this single commit persists them together.
            ObjectSpace.CommitChanges();
        }

        private void UpdateAnalysisCriteriaColumn()
        {
        }

        

        private void CreateDoc(string FileName)
        {
        }

        private void CreateReport(string reportName)
        {
        }


        /// <summary>
        /// Any exception from the lookup, the layout load or the save is caught here. A failure on
        /// one report therefore does not stop the caller's loop over the remaining names.
        /// </summary>
        private void CreateReportV2(string reportName)
        {
            try
            {
                var reportData = ObjectSpace.FindObject<ReportDataV2>(new BinaryOperator("DisplayName", reportName));
                // A record named with a leading underscore also blocks creation. For example, an
                // existing "_Challan_RPrint" stops "Challan_RPrint" from being added, even if
                // "Challan_RPrint" itself is absent.
                var reportDataTest = ObjectSpace.FindObject<ReportDataV2>(new BinaryOperator("DisplayName", "_" + reportName));

                if (reportData == null && reportDataTest == null)
                {
                    reportData = ObjectSpace.CreateObject<ReportDataV2>();
                    var layout = new XtraReport();
                    // The resource name must match a .repx embedded under
                    // ZalroTor.Module.EmbeddedV2Reports exactly, including case.
                    // GetManifestResourceStream returns null when no such resource exists.
                    layout.LoadLayout(GetType().Assembly.GetManifestResourceStream(string.Format("ZalroTor.Module.EmbeddedV2Reports.{0}.repx", reportName)));
                    // Setting DisplayName to the plain report name is what lets the lookup above
                    // find this record on the next run, so the report is not added twice.
                    layout.DisplayName = reportName;
                    // Serializes the loaded layout into the new ReportDataV2 record through the
                    // application's report storage.
                    ReportDataProvider.ReportsStorage.SaveReport(reportData, layout);
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Each of the three roles is looked up by Name and built only when absent. An existing
        /// role keeps whatever permissions it already has, so editing the grants below affects only
        /// databases where that role does not exist yet. The AllRead role is returned.
        /// </summary>
        private PermissionPolicyRole CreateDefaultRole()
        {
            PermissionPolicyRole defaultRole = ObjectSpace.FindObject<PermissionPolicyRole>(new BinaryOperator("Name", "Default"));
            if (defaultRole == null)
            {
                defaultRole = ObjectSpace.CreateObject<PermissionPolicyRole>();
                defaultRole.Name = "Default";

                // Restricts the Default role to the signed-in user's own UserAccess record through
                // the CurrentUserId() criterion. On that record the user may read and navigate,
                // and may write only ChangePasswordOnFirstLogon and StoredPassword.
                defaultRole.AddObjectPermission<UserAccess>("Read;Navigate", "[Oid] = CurrentUserId()", SecurityPermissionState.Allow);
                defaultRole.AddMemberPermission<UserAccess>("Write", "ChangePasswordOnFirstLogon", "[Oid] = CurrentUserId()", SecurityPermissionState.Allow);
                defaultRole.AddMemberPermission<UserAccess>("Write", "StoredPassword", "[Oid] = CurrentUserId()", SecurityPermissionState.Allow);
                // Default users may also read every role and have full create, read, write and
                // delete rights on audit entries.
                defaultRole.AddTypePermissionsRecursively<PermissionPolicyRole>("Read", SecurityPermissionState.Allow);
                defaultRole.AddTypePermissionsRecursively<AuditDataItemPersistent>("Create;Read;Write;Delete", SecurityPermissionState.Allow);

            }
            PermissionPolicyRole allRead = ObjectSpace.FindObject<PermissionPolicyRole>(new BinaryOperator("Name", "AllRead"));
            if (allRead == null)
            {
                allRead = ObjectSpace.CreateObject<PermissionPolicyRole>();
                allRead.Name = "AllRead";
                // Granting Read on object covers every persistent type. Explicit Deny entries then
                // cover all operations on UserAccess and on roles, and full rights are allowed on
                // audit entries.
                allRead.AddTypePermissionsRecursively<object>("Read", SecurityPermissionState.Allow);
                allRead.AddTypePermissionsRecursively<UserAccess>("Read;Write;Delete;Navigate;Create", SecurityPermissionState.Deny);
                allRead.AddTypePermissionsRecursively<PermissionPolicyRole>("Read;Write;Delete;Navigate;Create", SecurityPermissionState.Deny);
                allRead.AddTypePermissionsRecursively<AuditDataItemPersistent>("Create;Read;Write;Delete", SecurityPermissionState.Allow);
            }
            PermissionPolicyRole allReadWrite = ObjectSpace.FindObject<PermissionPolicyRole>(new BinaryOperator("Name", "AllReadWrite"));
            if (allReadWrite == null)
            {
                allReadWrite = ObjectSpace.CreateObject<PermissionPolicyRole>();
                allReadWrite.Name = "AllReadWrite";
                // Same layout as AllRead, except the general grant on object is Read and Write. No
                // Create, Delete or Navigate grant is given for the general types.
                allReadWrite.AddTypePermissionsRecursively<object>("Read;Write", SecurityPermissionState.Allow);
                allReadWrite.AddTypePermissionsRecursively<UserAccess>("Read;Write;Delete;Navigate;Create", SecurityPermissionState.Deny);
                allReadWrite.AddTypePermissionsRecursively<PermissionPolicyRole>("Read;Write;Delete;Navigate;Create", SecurityPermissionState.Deny);
                allReadWrite.AddTypePermissionsRecursively<AuditDataItemPersistent>("Create;Read;Write;Delete", SecurityPermissionState.Allow);
            }
            return allRead;
        }

        /// <summary>
        /// The academic year starts on 1 May, and the time of day is dropped. For example, 15 Mar
        /// 2024 has month 3 &lt; 5 and gives 1 May 2023. Both 1 May 2024 and 20 Nov 2024 give 1 May
        /// 2024.
        /// </summary>
        public static DateTime GetStartOfAcademicYear(DateTime date)
        {
            {
                return date.Month < 5 ? new DateTime(date.Year, 5, 1).AddYears(-1) : new DateTime(date.Year, 5, 1);
            }
        }
        /// <summary>
        /// The financial year starts on 1 April. For example, 31 Mar 2024 gives 1 Apr 2023, while 1
        /// Apr 2024 and 10 Jan 2025 give 1 Apr 2024 and 1 Apr 2024 respectively.
        /// </summary>
        public static DateTime GetStartOfFinanceYear(DateTime date)
        {
            {
                return date.Month < 4 ? new DateTime(date.Year, 4, 1).AddYears(-1): new DateTime(date.Year, 4, 1);
            }
        }




        /// <summary>
        /// Each Analysis is found by the name in its parsed criterion and created with that same
        /// name when missing. The string in the criterion and the string assigned to Name must stay
        /// identical, or a new duplicate is created on every run. Only Name and ObjectTypeName are
        /// set, and two of the records target ExamMarksEntryDetail.
        /// </summary>
        private void CreateDataToBeAnalysed()
        {
            Analysis analysisEnquiry = ObjectSpace.FindObject<Analysis>(CriteriaOperator.Parse("Name='Student Enquiry'"));
            if (analysisEnquiry == null)
            {
                analysisEnquiry = ObjectSpace.CreateObject<Analysis>();
                analysisEnquiry.Name = "Student Enquiry";
                analysisEnquiry.ObjectTypeName = typeof(StudentEnquiry).FullName;
            }
            Analysis analysisMarkEntry = ObjectSpace.FindObject<Analysis>(CriteriaOperator.Parse("Name='Student Exam Mark'"));
            if (analysisMarkEntry == null)
            {
                analysisMarkEntry = ObjectSpace.CreateObject<Analysis>();
                analysisMarkEntry.Name = "Student Exam Mark";
                analysisMarkEntry.ObjectTypeName = typeof(ExamMarksEntryDetail).FullName;
            }
            Analysis analysisClassWiseStudentList = ObjectSpace.FindObject<Analysis>(CriteriaOperator.Parse("Name='Student List For Exam Mark'"));
            if (analysisClassWiseStudentList == null)
            {
                analysisClassWiseStudentList = ObjectSpace.CreateObject<Analysis>();
                analysisClassWiseStudentList.Name = "Student List For Exam Mark";
                analysisClassWiseStudentList.ObjectTypeName = typeof(ExamMarksEntryDetail).FullName;
            }
            Analysis studentCount = ObjectSpace.FindObject<Analysis>(CriteriaOperator.Parse("Name='Student Count List'"));
            if (studentCount == null)
            {
                studentCount = ObjectSpace.CreateObject<Analysis>();
                studentCount.Name = "Student Count List";
                studentCount.ObjectTypeName = typeof(StudentSection).FullName;
            }
        }

        public static void ConvertToNewSecurityModel(ModuleUpdater updater, IObjectSpace objectSpace)
        {
        }

        /// <summary>
        /// Matches an existing PermissionPolicyUser by UserName. A new user takes over IsActive,
        /// the stored password value and the first-logon flag. An existing user's fields are left
        /// as they are, but it still receives any missing roles through CopyRole.
        /// </summary>
        private void CopyUser(SecuritySystemUser securitySystemUser)
        {

            var permissionPolicyUser = ObjectSpace.FindObject<PermissionPolicyUser>(new BinaryOperator("UserName", securitySystemUser.UserName));
            if (permissionPolicyUser == null)
            {
                permissionPolicyUser = ObjectSpace.CreateObject<PermissionPolicyUser>();
                permissionPolicyUser.UserName = securitySystemUser.UserName;
                permissionPolicyUser.IsActive = securitySystemUser.IsActive;
                // The stored password is read and written through GetMemberValue and
                // SetMemberValue by member name, so the value is transferred as stored rather than
                // set as plain text.
                permissionPolicyUser.SetMemberValue("StoredPassword", securitySystemUser.GetMemberValue("StoredPassword"));
                permissionPolicyUser.ChangePasswordOnFirstLogon = securitySystemUser.ChangePasswordOnFirstLogon;
            }
            foreach (SecuritySystemRole securitySystemRole in securitySystemUser.Roles)
            {
                CopyRole(securitySystemRole, permissionPolicyUser);
            }
        }

        /// <summary>
        /// Matches the target role by Name. A newly created role uses DenyAllByDefault, copies the
        /// administrative and model-editing flags, then receives the source role's type permissions
        /// plus those of all its ancestors. An existing role is not changed here; it is only linked
        /// to the user.
        /// </summary>
        private void CopyRole(SecuritySystemRole securitySystemRole, PermissionPolicyUser permissionPolicyUser)
        {
            PermissionPolicyRole permissionPolicyRole = ObjectSpace.FindObject<PermissionPolicyRole>(new BinaryOperator("Name", securitySystemRole.Name));
            if (permissionPolicyRole == null)
            {
                permissionPolicyRole = ObjectSpace.CreateObject<PermissionPolicyRole>();
                permissionPolicyRole.Name = securitySystemRole.Name;
                permissionPolicyRole.PermissionPolicy = SecurityPermissionPolicy.DenyAllByDefault;
                permissionPolicyRole.IsAdministrative = securitySystemRole.IsAdministrative;
                permissionPolicyRole.CanEditModel = securitySystemRole.CanEditModel;
                foreach (SecuritySystemTypePermissionObject securitySystemTypePermissionObject in securitySystemRole.TypePermissions)
                {
                    CopyTypePermissions(securitySystemTypePermissionObject, securitySystemRole, permissionPolicyRole);
                }
                foreach (SecuritySystemRole parentRole in securitySystemRole.ParentRoles)
                {
                    CopyParentRole(parentRole, permissionPolicyRole);
                }
            }
            // The user may be null, in which case only the role is created. The name check keeps a
            // role from being added to the same user twice.
            if (permissionPolicyUser != null && !permissionPolicyUser.Roles.Any<PermissionPolicyRole>(x => x.Name == permissionPolicyRole.Name))
            {
                permissionPolicyUser.Roles.Add(permissionPolicyRole);
            }
        }

        /// <summary>
        /// Merges the parent's rights straight into the child role rather than keeping a hierarchy.
        /// The administrative and model-editing flags are only ever switched on, never off. The
        /// parent's type permissions are added to the child, and the method then recurses into the
        /// parent's own parents.
        /// </summary>
        private void CopyParentRole(SecuritySystemRole parentRole, PermissionPolicyRole permissionPolicyRole)
        {
            if (parentRole.IsAdministrative)
            {
                permissionPolicyRole.IsAdministrative = true;
            }
            if (parentRole.CanEditModel)
            {
                permissionPolicyRole.CanEditModel = true;
            }
            foreach (SecuritySystemTypePermissionObject securitySystemTypePermissionObject in parentRole.TypePermissions)
            {
                CopyTypePermissions(securitySystemTypePermissionObject, parentRole, permissionPolicyRole);
            }
            foreach (SecuritySystemRole newParentRole in parentRole.ParentRoles)
            {
                CopyParentRole(newParentRole, permissionPolicyRole);
            }
        }

        /// <summary>
        /// Every call adds a new type permission to the role. A type that appears in both a role
        /// and one of its parents therefore ends up with two entries. The target type passes
        /// through GetTargetType, and only true Allow flags are carried over; any other state keeps
        /// the new object's default.
        /// </summary>
        private void CopyTypePermissions(SecuritySystemTypePermissionObject securitySystemTypePermissionObject, SecuritySystemRole securitySystemRole, PermissionPolicyRole permissionPolicyRole)
        {
            PermissionPolicyTypePermissionObject permissionPolicyTypePermissionObject = ObjectSpace.FindObject<PermissionPolicyTypePermissionObject>(new BinaryOperator("TargetType", securitySystemTypePermissionObject.TargetType));
            permissionPolicyTypePermissionObject = ObjectSpace.CreateObject<PermissionPolicyTypePermissionObject>();
            permissionPolicyTypePermissionObject.TargetType = GetTargetType(securitySystemTypePermissionObject.TargetType);
            permissionPolicyTypePermissionObject.Role = permissionPolicyRole;
            if (securitySystemTypePermissionObject.AllowRead)
            {
                permissionPolicyTypePermissionObject.ReadState = SecurityPermissionState.Allow;
            }
            if (securitySystemTypePermissionObject.AllowWrite)
            {
                permissionPolicyTypePermissionObject.WriteState = SecurityPermissionState.Allow;
            }
            if (securitySystemTypePermissionObject.AllowCreate)
            {
                permissionPolicyTypePermissionObject.CreateState = SecurityPermissionState.Allow;
            }
            if (securitySystemTypePermissionObject.AllowDelete)
            {
                permissionPolicyTypePermissionObject.DeleteState = SecurityPermissionState.Allow;
            }
            if (securitySystemTypePermissionObject.AllowNavigate)
            {
                permissionPolicyTypePermissionObject.NavigateState = SecurityPermissionState.Allow;
            }
            foreach (SecuritySystemObjectPermissionsObject securitySystemObjectPermissionsObject in securitySystemTypePermissionObject.ObjectPermissions)
            {
                CopyObjectPermissions(securitySystemObjectPermissionsObject, permissionPolicyTypePermissionObject);
            }
            foreach (SecuritySystemMemberPermissionsObject securitySystemMemberPermissionsObject in securitySystemTypePermissionObject.MemberPermissions)
            {
                CopyMemberPermission(securitySystemMemberPermissionsObject, permissionPolicyTypePermissionObject);
            }
            permissionPolicyRole.TypePermissions.Add(permissionPolicyTypePermissionObject);
        }

        /// <summary>
        /// Carries over only the read and write grants. The Members list and the Criteria strings
        /// are copied unchanged and then attached to the new type permission.
        /// </summary>
        private void CopyMemberPermission(SecuritySystemMemberPermissionsObject securitySystemMemberPermissionsObject, PermissionPolicyTypePermissionObject permissionPolicyTypePermissionObject)
        {
            PermissionPolicyMemberPermissionsObject permissionPolicyMemberPermissionsObject = ObjectSpace.CreateObject<PermissionPolicyMemberPermissionsObject>();
            permissionPolicyMemberPermissionsObject.TypePermissionObject = permissionPolicyTypePermissionObject;
            if (securitySystemMemberPermissionsObject.AllowRead)
            {
                permissionPolicyMemberPermissionsObject.ReadState = SecurityPermissionState.Allow;
            }
            if (securitySystemMemberPermissionsObject.AllowWrite)
            {
                permissionPolicyMemberPermissionsObject.WriteState = SecurityPermissionState.Allow;
            }
            permissionPolicyMemberPermissionsObject.Members = securitySystemMemberPermissionsObject.Members;
            permissionPolicyMemberPermissionsObject.Criteria = securitySystemMemberPermissionsObject.Criteria;
            permissionPolicyTypePermissionObject.MemberPermissions.Add(permissionPolicyMemberPermissionsObject);
        }

        /// <summary>
        /// Carries over the read, write, delete and navigate grants and copies the Criteria string
        /// unchanged.
        /// </summary>
        private void CopyObjectPermissions(SecuritySystemObjectPermissionsObject securitySystemObjectPermissionsObject, PermissionPolicyTypePermissionObject permissionPolicyTypePermissionObject)
        {
            PermissionPolicyObjectPermissionsObject permissionPolicyObjectPermissionsObject = ObjectSpace.CreateObject<PermissionPolicyObjectPermissionsObject>();
            permissionPolicyObjectPermissionsObject.TypePermissionObject = permissionPolicyTypePermissionObject;
            if (securitySystemObjectPermissionsObject.AllowRead)
            {
                permissionPolicyObjectPermissionsObject.ReadState = SecurityPermissionState.Allow;
            }

            if (securitySystemObjectPermissionsObject.AllowWrite)
            {
                permissionPolicyObjectPermissionsObject.WriteState = SecurityPermissionState.Allow;
            }

            if (securitySystemObjectPermissionsObject.AllowDelete)
            {
                permissionPolicyObjectPermissionsObject.DeleteState = SecurityPermissionState.Allow;
            }
            if (securitySystemObjectPermissionsObject.AllowNavigate)
            {
                permissionPolicyObjectPermissionsObject.NavigateState = SecurityPermissionState.Allow;
            }
            permissionPolicyObjectPermissionsObject.Criteria = securitySystemObjectPermissionsObject.Criteria;
            permissionPolicyTypePermissionObject.ObjectPermissions.Add(permissionPolicyObjectPermissionsObject);
        }

        /// <summary>
        /// Null returns null. For example, typeof(SecuritySystemRole) becomes
        /// typeof(PermissionPolicyRole), while a type missing from the dictionary, such as
        /// typeof(StudentEnquiry), is returned unchanged.
        /// </summary>
        private Type GetTargetType(Type currentType)
        {
            if (currentType == null)
            {
                return null;
            }
            Type result;
            if (!SecurityAssociationClassDictionary.TryGetValue(currentType, out result))
            {
                result = currentType;
            }
            return result;
        }
    }
}
