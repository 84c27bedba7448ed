/*
 * Replaces the standard delete for views of every type and object type. It refuses deletion when
 * other objects reference the current object. For Challan views with the Captions.PermententRemove
 * setting on, the reference check is skipped. Instead, each selected challan gets a direct SQL
 * update that writes its CollectOn value into GCRecord, and the object space is then refreshed.
 * All other cases fall back to the base delete.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Security;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using View = DevExpress.ExpressApp.View;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.Fees;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.Win
{
    public class WinDeleteObjectsViewController : DeleteObjectsViewController
    {
        private System.ComponentModel.IContainer components = null;

        public WinDeleteObjectsViewController()
        {
            InitializeComponent();
            RegisterActions(components);

            TargetViewType = ViewType.Any;
            TargetObjectType = typeof(object);
        }

        protected override void Delete(SimpleActionExecuteEventArgs args)
        {
            bool permenantRemove = false;
            XPObjectSpace objectSpace = (XPObjectSpace)ObjectSpace;
            Session session = objectSpace.Session;
            // The reference check covers only View.CurrentObject, not every selected object, and
            // it includes changes pending in the current transaction.
            System.Collections.ICollection objectsForDelete = session.CollectReferencingObjects(View.CurrentObject, PersistentCriteriaEvaluationBehavior.InTransaction, false);
            permenantRemove = Captions.PermententRemove && (View.ObjectTypeInfo.Type == typeof(Challan));

            // Example: a Challan with referencing objects and PermententRemove true skips the
            // warning and takes the SQL branch; the same challan with the setting off is refused.
            if (objectsForDelete.Count !=0 && !permenantRemove)
            {
                XtraMessageBox.Show("The object cannot be deleted. Other objects have references to it.", "Warning!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (View.ObjectTypeInfo.Type == typeof(Challan) && Captions.PermententRemove) //challan master
            {
                foreach (var obj in View.SelectedObjects)
                {
                    // CollectOn is cast to int, and that number becomes the row's GCRecord value.
                    int value = (int)(obj as Challan).CollectOn;

                    Func.DeleteQuery(@"Update Challan set Gcrecord = '" + value + "' Where Oid = '" + (obj as Challan).Oid + "'");
                }
                // Refresh reloads the objects so the rows changed by SQL outside the session show
                // in the view.
                ObjectSpace.Refresh();
            }
            else
                base.Delete(args);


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
            TypeOfView = typeof(View);
        }
    }

}
