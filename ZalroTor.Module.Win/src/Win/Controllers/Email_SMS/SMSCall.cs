/*
 * Adds a "Bulk SMS" action (shortcut F2) to StudentSMS list views that opens SMSCall_frm filled
 * from the selected record, with every field locked so the dialog only shows what will be sent.
 * Whether the action is available is decided in UpdateView. OnActivated calls it once, and the
 * list view's CurrentObjectChanged event calls it again each time the selection moves. The result
 * is that the action is enabled only when a record is selected and its Send flag is false.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Data.Filtering;
using System.Windows.Forms;
using ListView = DevExpress.ExpressApp.ListView;

namespace ZalroTor.Module.Win.Controllers.Email_SMS
{
    public partial class SMSCall : ViewController
    {
        private SimpleAction actionSMS;
        public SMSCall()
        {
            InitializeComponent();
            RegisterActions(components);            
            
            TargetViewType = ViewType.ListView;
            TargetObjectType = typeof(ZalroTor.Module.BusinessObjects.Settings.StudentSMS);

            // The action is built in code rather than in the designer, so RegisterActions above
            // does not add it; the SimpleAction constructor attaches it to this controller with
            // the id "SendSMS".
            actionSMS = new SimpleAction(this, "SendSMS", PredefinedCategory.RecordEdit);
            actionSMS.Caption = "Bulk SMS";
            actionSMS.Shortcut = "F2";
            actionSMS.ImageName = "Action_StateMachine";
            actionSMS.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.Image;
            actionSMS.Execute += new SimpleActionExecuteEventHandler(actionSMS_Execute);

        }

        private void actionSMS_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            
            // CurrentObject is non-null here because UpdateView keeps the action inactive when no
            // record is selected.
            ZalroTor.Module.BusinessObjects.Settings.StudentSMS objSend = View.CurrentObject as ZalroTor.Module.BusinessObjects.Settings.StudentSMS;

            SMSCall_frm frm = new SMSCall_frm();

                                                   
            // DropDown style lets Text take any string; with DropDownList the Text would have to
            // match an existing list item, which the values below may not.
            frm.CboMType.DropDownStyle = ComboBoxStyle.DropDown;
            frm.cboClass.DropDownStyle = ComboBoxStyle.DropDown;
            frm.cboSection.DropDownStyle = ComboBoxStyle.DropDown;

            frm.CboMType.Text = "Class Wise";            
            // ClassName and SectionName must both be set on the record, otherwise these
            // dereferences throw.
            frm.cboClass.Text = objSend.ClassName.ClassName;
            frm.cboSection.Text = objSend.SectionName.SectionName;
            frm.dtDate.Value = objSend.SMSDate;
            frm.txtMsg.Text = objSend.Message;
            // All inputs are disabled so the form shows the stored message and its target without
            // allowing edits.
            frm.CboMType.Enabled = false;            
            frm.cboClass.Enabled = false;
            frm.cboSection.Enabled = false;
            frm.dtDate.Enabled = false;
            frm.txtMsg.Enabled = false;


            frm.ShowDialog();

        }               

        private void UpdateView()
        {
            // The action is switched off first and re-enabled only when every check below passes,
            // so any failed check leaves it off.
            actionSMS.Active.SetItemValue("ObjectType", false );
            if (View.ObjectTypeInfo.Type == typeof(ZalroTor.Module.BusinessObjects.Settings.StudentSMS))
            {
                if (View.CurrentObject != null)
                {
                    ZalroTor.Module.BusinessObjects.Settings.StudentSMS objSend = View.CurrentObject as ZalroTor.Module.BusinessObjects.Settings.StudentSMS;
                    if (!((ZalroTor.Module.BusinessObjects.Settings.StudentSMS)View.CurrentObject).Send)
                        actionSMS.Active.SetItemValue("ObjectType", true);
                }
            }
        }

        protected override void OnActivated()
        {
            base.OnActivated();
            UpdateView();
            // The cast holds because TargetViewType restricts this controller to list views.
            ListView lView = (ListView)View;
            lView.CurrentObjectChanged += new EventHandler(listView_CurrentObjectChanged);
        }

        private void listView_CurrentObjectChanged(object sender, System.EventArgs e)
        {
            UpdateView();
        }

        
        
        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();
        }

        protected override void OnDeactivated()
        {
            base.OnDeactivated();
        }
    }
}
