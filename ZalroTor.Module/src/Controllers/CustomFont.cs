/*
 * Lets a string property be edited through a DevExpress button editor whose button opens a Windows
 * font dialog. The chosen font is written into the text as name, style and size separated by
 * pipes.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Editors;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.ExpressApp.Win.Editors;
using System.Windows.Forms;
using DevExpress.ExpressApp.Model;

namespace ZalroTor.Module.Controllers
{
    /// <summary>
    /// The false argument keeps this editor from being the default for strings, so a model entry
    /// must select it by the name CustomFont.
    /// </summary>
    [PropertyEditor(typeof(String), "CustomFont", false)]
    public class CustomFont : DXPropertyEditor
    {
        public CustomFont(Type objectType, IModelMemberViewItem model) : base(objectType, model) { }
        private void buttonEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {

            using (FontDialog dlg = new FontDialog())
            {

                // Any result except Cancel is applied; for example, Arial Bold Italic at 8.25pt
                // gives "Arial|Bold, Italic|8.25".
                if (dlg.ShowDialog() != DialogResult.Cancel)
                {
                    ((ButtonEdit)sender).Text = dlg.Font.Name + "|" + dlg.Font.Style + "|" + Convert.ToDouble(dlg.Font.Size);
                }
            }
        }
        protected override object CreateControlCore()
        {
            return new ButtonEdit();
        }
        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemButtonEdit();
        }
        protected override void SetupRepositoryItem(RepositoryItem item)
        {
            base.SetupRepositoryItem(item);
            ((RepositoryItemButtonEdit)item).ButtonClick += new ButtonPressedEventHandler(buttonEdit_ButtonClick);
        }
        /// <summary>
        /// Disabling the first button stops a read-only view from opening the dialog.
        /// </summary>
        protected override void SetRepositoryItemReadOnly(RepositoryItem item, bool readOnly)
        {
            base.SetRepositoryItemReadOnly(item, readOnly);
            ((RepositoryItemButtonEdit)item).Buttons[0].Enabled = !readOnly;
        }
    }
}
