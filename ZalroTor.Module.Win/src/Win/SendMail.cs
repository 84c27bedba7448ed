/*
 * Adds a "Send E-Mail" action to purchase order detail views. The action renders the order's PDF
 * report and mails it over SMTP to the supplier and to a copy address, then records the outcome on
 * the order. The constructor creates the action and limits it with a criteria on mail and approval
 * status. The Execute handler reloads the current order, copies the sender settings from the
 * current user into the shared Captions fields, and builds the message and its attachment. After
 * sending, it stores the PDF on the order and marks it successful; if a step inside the try block
 * throws, it marks the order as failed instead. Both paths then commit the object space.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using System.ComponentModel;
using DevExpress.ExpressApp.Actions;
using DevExpress.Data.Filtering;
using System.IO;
using DevExpress.Xpo.DB;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.Utils;
using DevExpress.XtraReports.Wizard;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraReports.Native.ExtensionsProviders;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using ListView = DevExpress.ExpressApp.ListView;
using DevExpress.XtraReports.UI;
using DevExpress.ExpressApp.Reports;
using System.Net.Mail;
using DevExpress.Xpo.DB.Helpers;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using System.Net;
using ZalroTor.Module.BusinessObjects.Stock;

namespace ZalroTor.Module.Win
{
    public class SendMail : ViewController
    {
        /// <summary>
        /// Created in the constructor; its Active state is also set under the "ObjectType" key in
        /// OnActivated.
        /// </summary>
        SimpleAction actionSendSMS;
        private System.ComponentModel.IContainer components = null;
        public SendMail()
        {
            InitializeComponent();
            RegisterActions(components);

            TargetObjectType = typeof(PurchaseOrderMaster);
            TargetViewType = ViewType.DetailView;

            actionSendSMS = new SimpleAction(this, "Send E-Mail", DevExpress.Persistent.Base.PredefinedCategory.View);
            // The action is enabled per object, only for objects that match this criteria string.
            actionSendSMS.TargetObjectsCriteria = @"MailStatus == 0 and ApprovalStatus == 1";
            actionSendSMS.ImageName = "Email";
            actionSendSMS.Execute += actionSendSMS_Execute;
        }
        protected override void OnActivated()
        {
            base.OnActivated();
            if (View is ListView)
            {
                // With an empty list the action is switched off under the "ObjectType" key;
                // otherwise that key follows whether the view's type is PurchaseOrderMaster.
                var objects = ((ListView)View).CollectionSource.GetCount();
                if (objects > 0)
                    actionSendSMS.Active.SetItemValue("ObjectType", View.ObjectTypeInfo.Type == typeof(PurchaseOrderMaster));
                else
                    actionSendSMS.Active.SetItemValue("ObjectType", false);
            }
        }

        void actionSendSMS_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            if (ObjectSpace == null) return;

            // Reloads the order by Oid in this controller's ObjectSpace, so the later edits
            // (document, mail status) go to an object tracked by the space that is committed at
            // the end.
            var selectedObject = ObjectSpace.FindObject<PurchaseOrderMaster>(CriteriaOperator.Parse("Oid = ?", ((PurchaseOrderMaster)e.CurrentObject).Oid));
            if (selectedObject != null)
            {
                var sMaster = SecuritySystem.CurrentUser as UserAccess;
                // Sender settings are taken from the current user only when all four fields are
                // set; otherwise whatever the shared Captions fields already hold is used.
                if (sMaster.EMailID != null && sMaster.PassWord != null && sMaster.SMTP != null && sMaster.PortNo != null)
                {
                    Captions.FromEmailID = sMaster.EMailID;
                    Captions.FromPassword = sMaster.PassWord;
                    Captions.SMPTName = sMaster.SMTP.Description;
                    Captions.SMPTPort = sMaster.PortNo;
                }

                MailMessage m = new MailMessage();
                m.IsBodyHtml = true;
                m.Subject = "Purchase Order";

                m.From = new MailAddress(Captions.FromEmailID);
                if (selectedObject.SupplierName.EMailId != null)
                    m.To.Add(selectedObject.SupplierName.EMailId);

                // The Captions.CCEmail address goes in as a second To recipient, not as CC, and it
                // is added whether or not the supplier has an address.
                m.To.Add(Captions.CCEmail);
                try
                {
                    XtraReport reportDesign = new XtraReport();

                    // Picks the report template by name: "PurchaseOrder" by default, or
                    // "PurchaseOrder_Qty" when the order's report type is OnlyQty.
                    var report = ObjectSpace.FindObject<ReportData>(new BinaryOperator("Name", "PurchaseOrder"));
                    if (selectedObject.POReportType == PurchaseOrderMaster.ReportType.OnlyQty)
                        report = ObjectSpace.FindObject<ReportData>(new BinaryOperator("Name", "PurchaseOrder_Qty"));

                    reportDesign = report.LoadReport(ObjectSpace);
                    // The report is bound to the action's selected objects, not to the reloaded
                    // order.
                    reportDesign.DataSource = e.SelectedObjects;

                    MemoryStream stream = new MemoryStream();

                    // When a copy folder is set, the PDF is also written to its POPdf subfolder
                    // and to the temp directory before it goes to the stream. For example, POCode
                    // PO12 gives PurchaseOrder_PO12.pdf. In both branches the stream is rewound so
                    // the attachment reads it from the start.
                    if ( Captions.CopyFolder != "")
                    {
                        var getTempPath = Environment.GetEnvironmentVariable("temp");
                        reportDesign.ExportToPdf(Captions.CopyFolder + @"\POPdf\PurchaseOrder_" + selectedObject.POCode + ".pdf");
                        reportDesign.ExportToPdf(getTempPath + @"\PurchaseOrder_" + selectedObject.POCode + ".pdf");
                        reportDesign.ExportToPdf(stream);
                        stream.Seek(0, System.IO.SeekOrigin.Begin);
                        // In this branch the attachment name is the full temp-path string; the
                        // else branch uses the bare file name.
                        var attach = new System.Net.Mail.Attachment(stream, getTempPath + @"\PurchaseOrder_" + selectedObject.POCode + ".pdf", "application/pdf");
                        
                        m.Attachments.Add(attach);
                    }
                    else
                    {
                        reportDesign.ExportToPdf(stream);
                        stream.Seek(0, System.IO.SeekOrigin.Begin);
                        var attach = new System.Net.Mail.Attachment(stream, @"PurchaseOrder_" + selectedObject.POCode + ".pdf", "application/pdf");
                        m.Attachments.Add(attach);


                    }


                    SmtpClient smtp = new SmtpClient();
                    m.IsBodyHtml = true;

                    m.Subject = "Purchase Order No : " + selectedObject.POCode;
                    if (selectedObject.MailBodyMessage == null)
                        m.Body = "This is an Automatically Generated Email Message Sent By an Application.";
                    else
                        m.Body = selectedObject.MailBodyMessage;


                    smtp.Host = Captions.SMPTName;
                    // Convert.ToInt32 turns the stored port into an int; a value it cannot convert
                    // throws inside the try, so the order is marked as failed.
                    smtp.Port = Convert.ToInt32(Captions.SMPTPort);

                    smtp.EnableSsl = true;
                    smtp.UseDefaultCredentials = true;
                    smtp.Credentials = new NetworkCredential(Captions.FromEmailID, Captions.FromPassword);
                    // Timeout is in milliseconds, so the send waits at most 20 seconds.
                    smtp.Timeout = 20000;
                    smtp.Send(m);

                    XtraMessageBox.Show("             Mail sent successfully !............           ", "Success Mail Send!", MessageBoxButtons.OK);

                    // Sending leaves the attached stream's position moved, so it is rewound before
                    // the same PDF bytes are copied into a new FileData on the order. The stream
                    // is closed only after that copy.
                    stream.Position = 0;
                    selectedObject.POCopyDocument = new FileData(selectedObject.Session);
                    selectedObject.POCopyDocument.LoadFromStream(@"PurchaseOrder_" + selectedObject.POCode + ".pdf", stream);
                    selectedObject.MailStatus = EmailStatus.Success;
                    selectedObject.Save();

                    stream.Close();
                }
                catch (Exception ex)
                {
                    // In the format string, {0} is a newline, {1} the supplier's ledger name, {2}
                    // the PO code and {3} the exception message.
                    XtraMessageBox.Show(String.Format("Mail sent failed. {3}{0}{0} Error No : {1}{0}{0} Error Msg : {2} \n Error Details : \n {3}",
                        Environment.NewLine, selectedObject.SupplierName.LedgerName, selectedObject.POCode, ex.Message, ex.Source), "Error Mail Send !", MessageBoxButtons.OK);

                    selectedObject.MailStatus = EmailStatus.Failuer;
                    selectedObject.Save();
                }


                // Commits whichever mail status was set above, success or failure.
                View.ObjectSpace.CommitChanges();
                if (View is ListView)
                    View.Refresh();
            }
            else
                XtraMessageBox.Show("SMS send failed. Please check the records / internet connection and resend it", "Warning!", MessageBoxButtons.OK);
        }


        public void Export(string reportPath)
        {

        }

        public void StartProcess(string path)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

    }
}
