using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.Utils
{
    [DomainLogic(typeof(IUserDependent))]
    public class UserDependentLogic
    {

        /// <summary>
        /// Stamps new records with the current user's UserAccess.
        /// </summary>
        public static void AfterConstruction( IUserDependent User,IObjectSpace os)
        {
            User.UserInput =os.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"));
        }
        /// <summary>
        /// Fills the user only on loaded records that have none, and leaves an existing value
        /// unchanged.
        /// </summary>
        public static void OnLoaded(IUserDependent User, IObjectSpace os)
        {
            if (User != null && User.UserInput == null)
                User.UserInput = os.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"));
        }
    }
}
