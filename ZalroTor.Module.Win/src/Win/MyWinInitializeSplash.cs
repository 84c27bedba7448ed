using System;
using DevExpress.XtraWaitForm;

namespace ZalroTor.Module.Win
{
    /// <summary>
    /// The splash form shown while the payroll actions prepare their data.
    /// </summary>
    public partial class MyWinInitializeSplash : WaitForm
    {
        public MyWinInitializeSplash()
        {
            InitializeComponent();
        }

        #region Overrides

        public override void SetCaption(string caption)
        {
            base.SetCaption(caption);
            this.progressPanel1.Caption = caption;
        }
        public override void SetDescription(string description)
        {
            base.SetDescription(description);
            this.progressPanel1.Description = description;
        }
        public override void ProcessCommand(Enum cmd, object arg)
        {
            base.ProcessCommand(cmd, arg);
        }

        #endregion
    }
}
