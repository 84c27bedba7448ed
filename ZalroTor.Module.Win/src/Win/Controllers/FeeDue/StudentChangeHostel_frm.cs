using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Data.Filtering;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.Win.Controllers.FeeDue
{
    public partial class StudentChangeHostel_frm : DevExpress.XtraEditors.XtraForm
    {
        public StudentChangeTransport_frm.eActionType ActionType;
        public StudentChangeHostel_frm()
        {
            InitializeComponent();
        }

        private void StudentChangeHostel_frm_Load(object sender, EventArgs e)
        {
            foreach (var vEnum in Enum.GetValues(typeof(StudentChangeTransport_frm.eActionType)))
                cboType.Properties.Items.Add(vEnum);
            foreach (var vEnum in Enum.GetValues(typeof(eFeeType)))
                cboFeeType.Properties.Items.Add(vEnum);
        }

        private void cboType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ActionType = (StudentChangeTransport_frm.eActionType)cboType.SelectedItem;
        }

        private void cboFeeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The fee index choices are the constants of the chosen fee type, by description.
            cboFeeIndexFrom.Properties.Items.Clear();
            foreach (ConstantInfo objIndex in Captions.myObjectSpace.GetObjects<ConstantInfo>(CriteriaOperator.Parse("constantName=?", cboFeeType.SelectedItem)))
                cboFeeIndexFrom.Properties.Items.Add(objIndex.Description);
        }
    }
}
