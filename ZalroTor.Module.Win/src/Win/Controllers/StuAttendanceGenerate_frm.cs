using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.Win.Controllers
{
    public partial class StuAttendanceGenerate_frm : DevExpress.XtraEditors.XtraForm
    {
        public StuAttendanceGenerate_frm()
        {
            InitializeComponent();
        }

        private void StuAttendanceGenerate_frm_Load(object sender, EventArgs e)
        {
            // "A" all classes of the school, "C" one class with all its sections, "S" one section.
            radioGroup1.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem("A", "All Classes"));
            radioGroup1.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem("C", "Class"));
            radioGroup1.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem("S", "Section"));
            radioGroup1.SelectedIndex = 0;
        }
    }
}
