using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.Win.Controllers.CBSE
{
    public partial class ShowCBSEMark : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>Board, year, term, assessment, class, section, subject and area, named for the mark import file.</summary>
        public string Class_Section;
        public ShowCBSEMark()
        {
            InitializeComponent();
        }
    }
}
