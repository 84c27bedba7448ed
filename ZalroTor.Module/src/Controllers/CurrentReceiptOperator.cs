/*
 * Provides a custom criteria function that, once registered, reports which fee-receipt screen
 * types apply to the signed-in user. Evaluate reads the static DefaultDataLayer on every call, so
 * that property must be set before any evaluation.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.BusinessObjects;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.DB;
using DevExpress.ExpressApp;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.Controllers
{
    public class CurrentReceiptOperator : ICustomFunctionOperator
    {
        /// <summary>
        /// This is the name that criteria strings use to call this function.
        /// </summary>
        public const string OperatorName = "CurrentShowReceipt";
        static CurrentReceiptOperator instance = new CurrentReceiptOperator();
        private ExplicitUnitOfWork euow;
        public static void Register()
        {
            CustomFunctionOperatorHelper.Register(instance);
        }
        static volatile IDataLayer defaultDataLayer;
        public Object Evaluate(params Object[] operands)
        {
            ExplicitUnitOfWork unitOfWork = new ExplicitUnitOfWork(DefaultDataLayer);
            unitOfWork.Dispose();
            UserAccess currentUser = SecuritySystem.CurrentUser as UserAccess;

            if (currentUser != null)
            {
                // A user whose receipt type is None gets this fixed comma-separated list back as a
                // plain string, without parsing.
                if (currentUser.Receipt == FeeReceiptScreenType.None)
                    return "1,2,4,8,16,32,64,128,256,512,1024";
                else
                {
                    foreach (object o in operands)
                    {
                        // Only the first operand is used, because the loop returns on its first
                        // pass.
                        return Enum.Parse(typeof(FeeReceiptScreenType), o.ToString()).ToString();
                    }

                    // With no operands, both values are parsed together into one combined enum
                    // value.
                    return Enum.Parse(typeof(FeeReceiptScreenType), "1,32").ToString();
                }
            }
            else
            {
                // Returns null when nobody is signed in or the user is not a UserAccess.
                return null;
            }
        }
        public String Name
        {
            get { return OperatorName; }
        }
        public System.Type ResultType(params System.Type[] operands)
        {
            return typeof(FeeReceiptScreenType);
        }
        public static IDataLayer DefaultDataLayer
        {
            get
            {
                // The getter throws here rather than returning null.
                if (defaultDataLayer == null)
                {
                    throw new ArgumentNullException("DefaultDataLayer");
                }

                return defaultDataLayer;
            }
            set { defaultDataLayer = value; }
        }
    }
}
