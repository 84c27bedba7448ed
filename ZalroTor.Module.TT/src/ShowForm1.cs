/*
 * Defines an invisible form: the designer sets zero opacity, no border and no taskbar entry, and
 * its Load handler does nothing.
 */
using System;
using System.Windows.Forms;


namespace ZalroTor.Module.TT
{
    public partial class ShowForm1 : DevExpress.XtraEditors.XtraForm
    {
        public ShowForm1()
        {
            InitializeComponent();
        }

        private void XtraForm1_Load(object sender, EventArgs e)
        {

        }
        
    }
}
