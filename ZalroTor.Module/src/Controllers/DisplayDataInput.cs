/*
 * Attaches to views of objects implementing IDataInputDependent and, on each activation, enables
 * its action and executes it straight away. The execute handler has an empty body, so running it
 * leaves the view and its criteria unchanged. Any logic placed in ClassAction_Execute will run
 * automatically whenever such a view activates.
 */
using System;
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Templates;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.Controllers
{
    public class DisplayDataInput : ViewController
    {
        private SimpleAction ClassAction;
        private System.ComponentModel.IContainer components = null;
        
        public DisplayDataInput()
        {
            InitializeComponent();
            base.RegisterActions(components);
            // Activation is limited to views whose object type implements IDataInputDependent.
            base.TargetObjectType = typeof(ZalroTor.Module.Utils.IDataInputDependent);

            ClassAction = new SimpleAction();
            ClassAction.Execute += new SimpleActionExecuteEventHandler(ClassAction_Execute);
        }

        protected override void OnActivated()
        {
                base.OnActivated();
            
            ClassAction.Enabled.SetItemValue("EditMode", true);
            // Raises Execute at once, so whatever the handler does takes effect as the view
            // activates.
            ClassAction.DoExecute();
        }

        private void ClassAction_Execute(Object sender, SimpleActionExecuteEventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
