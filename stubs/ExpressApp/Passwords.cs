// Stand-in for the DevExpress library: the security system's passwords (a user by name and password, Reset Password on a user's
// views, the parameters of the password dialogs).
using System.ComponentModel;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.Base;

namespace DevExpress.ExpressApp.Security
{
    /// <summary>A user who logs on by name and password.</summary>
    public interface IAuthenticationStandardUser
    {
        string UserName { get; }
        bool ChangePasswordOnFirstLogon { get; set; }
        bool ComparePassword(string password);
        void SetPassword(string password);
    }

    /// <summary>The Reset Password dialog's object (ResetPasswordParameters_DetailView): the user's new password.</summary>
    public class ResetPasswordParameters
    {
        [PasswordPropertyText(true)]
        public string Password { get; set; }
    }

    /// <summary>The object of the dialog at logon (ChangePasswordOnLogonParameters_DetailView) that asks a user whose
    /// ChangePasswordOnFirstLogon is set for a new password.</summary>
    public class ChangePasswordOnLogonParameters
    {
        [PasswordPropertyText(true)]
        public string NewPassword { get; set; }
        [PasswordPropertyText(true)]
        public string ConfirmPassword { get; set; }
    }

    /// <summary>Reset Password on a user's views: a popup of its parameters; OK gives the user the new password through SetPassword
    /// (a list saves it at once, a detail view with its Save).</summary>
    public class ResetPasswordController : ObjectViewController
    {
        public ResetPasswordController()
        {
            TargetObjectType = typeof(IAuthenticationStandardUser);
            ResetPasswordAction = new PopupWindowShowAction(this, "ResetPassword", PredefinedCategory.Edit) { Caption = "Reset Password", SelectionDependencyType = SelectionDependencyType.RequireSingleObject };
            ResetPasswordAction.CustomizePopupWindowParams += (s, e) => e.View = Application.CreateDetailView(Application.CreateObjectSpace(), new ResetPasswordParameters());
            ResetPasswordAction.Execute += (s, e) =>
            {
                ((IAuthenticationStandardUser)e.CurrentObject).SetPassword(((ResetPasswordParameters)e.PopupWindowViewCurrentObject).Password);
                if (View is ListView) ObjectSpace.CommitChanges();
            };
        }
        public PopupWindowShowAction ResetPasswordAction { get; }
    }
}
