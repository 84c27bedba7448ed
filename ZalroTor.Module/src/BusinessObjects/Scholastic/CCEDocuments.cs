/*
 * Defines a numbered document record that holds a title, an optional description and an attached
 * file, with Title as its display property. DocNo is read from SequentialNumber through a
 * persistent alias, and save rules require the number, the title and the file.
 */
using System;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using System.ComponentModel;
using DevExpress.Xpo.DB;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.Utils;
using DevExpress.ExpressApp.Security;
using DevExpress.Persistent.BaseImpl;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using MySql.Data.MySqlClient;
using DevExpress.Persistent.Validation;

namespace ZalroTor.Module.BusinessObjects.Scholastic
{
    [DefaultClassOptions]
    [NavigationItem("Continuous and Comprehensive Evaluation")]
    [System.ComponentModel.DisplayName("CCE Documents")]
    [DefaultProperty("Title")]
    public class CCEDocuments : BasePersistentObject
    {
        public CCEDocuments(Session session)
            : base(session)
        {
        }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// The alias result is turned into text and then parsed as an integer, so a stored sequence
        /// of 42 comes back as 42.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for DocNo", DefaultContexts.Save)]
        [PersistentAlias("SequentialNumber")]
        public int DocNo
        {
            get
            {
                string sequence = Convert.ToString(EvaluateAlias("DocNo"));
                if (sequence != null)
                {
                    return Convert.ToInt32(sequence);
                }
                else
                {
                    return 0;
                }
            }
        }
        [RuleRequiredField("RuleRequiredField for Title", DefaultContexts.Save)]
        public string Title { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// FileData holds the uploaded file itself, not only its name.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for DocumentFileName", DefaultContexts.Save)]
        public FileData DocumentFileName { get; set; }
    }
}
