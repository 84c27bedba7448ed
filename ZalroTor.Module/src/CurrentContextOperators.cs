using System;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects.Payroll;

namespace ZalroTor.Module
{
    /// <summary>
    /// Criteria functions such as "CurrentAcademicYearId()" that return the Oid of what the
    /// logon chose (see CustomAuthentication), in the manner of CurrentUserSchoolIdOperator.
    /// Each returns null when the session holds no such value, so comparisons match nothing.
    /// </summary>
    public abstract class CurrentContextOperator : ICustomFunctionOperator
    {
        public abstract string Name { get; }
        public abstract object Evaluate(params object[] operands);

        public Type ResultType(params Type[] operands)
        {
            return typeof(Object);
        }

        /// <summary>
        /// Registers every function below. Must be called before criteria using them are parsed
        /// or evaluated.
        /// </summary>
        public static void RegisterAll()
        {
            CustomFunctionOperatorHelper.Register(new CurrentAcademicYearIdOperator());
            CustomFunctionOperatorHelper.Register(new CurrentFinanceYearIdOperator());
            CustomFunctionOperatorHelper.Register(new CurrentDataInputOperator());
            CustomFunctionOperatorHelper.Register(new CurrentYearIdOperator());
            CustomFunctionOperatorHelper.Register(new CurrentDepartmentOperator());
            CustomFunctionOperatorHelper.Register(new CurrentCompanyIdOperator());
        }

        /// <summary>
        /// Key of the first object the shared object space finds, or null.
        /// </summary>
        protected static object FindKey<T>(CriteriaOperator criteria)
        {
            if (Captions.myObjectSpace == null) return null;
            T found = Captions.myObjectSpace.FindObject<T>(criteria);
            return found != null ? Captions.myObjectSpace.GetKeyValue(found) : null;
        }
    }

    /// <summary>The academic year chosen at logon (Captions.Ayear).</summary>
    public class CurrentAcademicYearIdOperator : CurrentContextOperator
    {
        public override string Name { get { return "CurrentAcademicYearId"; } }
        public override object Evaluate(params object[] operands)
        {
            return Captions.Ayear != null ? (object)Captions.Ayear.Oid : null;
        }
    }

    /// <summary>The finance year found or created at logon (Captions.GlobalFinanceYear).</summary>
    public class CurrentFinanceYearIdOperator : CurrentContextOperator
    {
        public override string Name { get { return "CurrentFinanceYearId"; } }
        public override object Evaluate(params object[] operands)
        {
            return FindKey<FinanceYearMaster>(new BinaryOperator("FinanceYear", Captions.GlobalFinanceYear));
        }
    }

    /// <summary>This machine's DataLocation, recorded at logon by system name and IP.</summary>
    public class CurrentDataInputOperator : CurrentContextOperator
    {
        public override string Name { get { return "CurrentDataInput"; } }
        public override object Evaluate(params object[] operands)
        {
            return FindKey<DataLocation>(CriteriaOperator.Parse("SystemName = ? and IP = ?", Captions.SystemName, Captions.IPAdd));
        }
    }

    /// <summary>The payroll year found or created at logon (Captions.GlobalYear).</summary>
    public class CurrentYearIdOperator : CurrentContextOperator
    {
        public override string Name { get { return "CurrentYearId"; } }
        public override object Evaluate(params object[] operands)
        {
            return FindKey<IGenericYear>(new BinaryOperator("PayYear", Captions.GlobalYear));
        }
    }

    /// <summary>The signed-in user's working department (UserRightDept.WorkingDept).</summary>
    public class CurrentDepartmentOperator : CurrentContextOperator
    {
        public override string Name { get { return "CurrentDepartment"; } }
        public override object Evaluate(params object[] operands)
        {
            UserAccess user = SecuritySystem.CurrentUser as UserAccess;
            if (user == null) return null;
            foreach (UserRightDept dept in user.UserDepts)
            {
                if (dept.WorkingDept && dept.Department != null) return dept.Department.Oid;
            }
            return null;
        }
    }

    /// <summary>The school chosen at logon (Captions.School); payroll calls it the company.</summary>
    public class CurrentCompanyIdOperator : CurrentContextOperator
    {
        public override string Name { get { return "CurrentCompanyId"; } }
        public override object Evaluate(params object[] operands)
        {
            return Captions.School != null ? (object)Captions.School.Oid : null;
        }
    }
}
