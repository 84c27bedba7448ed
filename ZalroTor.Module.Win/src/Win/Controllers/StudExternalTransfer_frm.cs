using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Data;
using System.Data.SqlClient;
using DevExpress.Data.Filtering;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.Win.Controllers
{
    public partial class StudExternalTransfer_frm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>The branch chosen in cboExDB; set on OK.</summary>
        public SchoolBranch objSchoolBranch;
        public StudExternalTransfer_frm()
        {
            InitializeComponent();
        }

        private void StudExternalTransfer_frm_Load(object sender, EventArgs e)
        {
            foreach (SchoolBranch objBranch in Captions.myObjectSpace.GetObjects<SchoolBranch>())
                cboExDB.Properties.Items.Add(objBranch.SchoolName);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            objSchoolBranch = Captions.myObjectSpace.FindObject<SchoolBranch>(CriteriaOperator.Parse("SchoolName = ?", cboExDB.SelectedItem));
        }

        /// <summary>Runs the query on the branch connection and returns its rows.</summary>
        public DataView OpenView(string strSql, SqlConnection conn)
        {
            DataTable dt = new DataTable();
            using (SqlDataAdapter da = new SqlDataAdapter(strSql, conn))
                da.Fill(dt);
            return dt.DefaultView;
        }
    }
}
