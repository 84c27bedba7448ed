/*
 * Defines one entry in the school's subject catalogue: a unique code, name, short name, ordering
 * hierarchy, optional-group flag and display settings for a language description. New subjects
 * record the current user's school name. The language font setting is kept as one string, which
 * the LanguageFontName getter splits into name, style and size.
 */
using System;
using DevExpress.Xpo;
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Web;
using DevExpress.ExpressApp.Web.Controls;
using DevExpress.ExpressApp.Web.Editors.ASPx;
using DevExpress.ExpressApp.Web.Editors.ASPx.TreeList;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Win;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.ReportsV2;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.PivotChart;
using System.Drawing;


namespace ZalroTor.Module.BusinessObjects.Master
{
    [DefaultClassOptions, NavigationItem("School Master"), System.ComponentModel.DisplayName("Subject Master"), DefaultProperty("SubjectName")]
    public class SubjectMaster : BaseObject
    {
        string strSubjectCode, strSubjectName;
        int intHierarchy;
        string strShortName;
        bool boolIsOptional;
        string strLangDescription;
        string Fname; string LanguageFname;
        protected IObjectSpace ObjectSpace { get; set; }
        public SubjectMaster(Session session)
            : base(session) { }

        /// <summary>
        /// Runs only for new objects. It looks up the current user's school through the object
        /// space and copies the school's FullName into schoolNamelanguagein, and does nothing when
        /// there is no object space or no school.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null) return;
            School School_ = ObjectSpace.FindObject<School>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
            if (School_ != null)
                schoolNamelanguagein = School_.FullName;
        }

        /// <summary>
        /// Required and unique across all subjects on save.
        /// </summary>
        [RuleRequiredField("RuleRequired for SubjectMaster: SubjectCode", DefaultContexts.Save), Size(25)]
        [RuleUniqueValue("RuleUniqueValue for SubjectMaster: SubjectCode", DefaultContexts.Save)]
        public string SubjectCode
        {
            get { return strSubjectCode; }
            set { SetPropertyValue("SubjectCode", ref strSubjectCode, value); }
        }

        public SubjectCategory SubjectCategory { get; set; }

        [Size(255), RuleRequiredField("RuleRequired for SubjectMaster:SubjectName", DefaultContexts.Save)]
        public string SubjectName
        {
            get { return strSubjectName; }
            set { SetPropertyValue("SubjectName", ref strSubjectName, value); }
        }

        [Size(255)]
        public string LanguageDescription
        {
            get { return strLangDescription; }
            set { SetPropertyValue("LanguageDescription", ref strLangDescription, value); }
        }

        [Size(2), RuleRequiredField("RuleRequired for SubjectMaster:Hierarchy", DefaultContexts.Save)]
        public int Hierarchy
        {
            get { return intHierarchy; }
            set { SetPropertyValue("Hierarchy", ref intHierarchy, value); }
        }
        [Size(4), RuleRequiredField("RuleRequired for SubjectMaster:ShortName", DefaultContexts.Save)]
        public string ShortName
        {
            get { return strShortName; }
            set { SetPropertyValue("ShortName", ref strShortName, value); }
        }

        /// <summary>
        /// Marks the subject as an optional group; SectionSubjectOptionalFor offers only subjects
        /// with this flag set.
        /// </summary>
        [RuleRequiredField("RuleRequired for SubjectMaster:OptionalGroup", DefaultContexts.Save)]
        public bool OptionalGroup
        {
            get { return boolIsOptional; }
            set { SetPropertyValue("IsOptional", ref boolIsOptional, value); }
        }

        public string Priority { get; set; }

        public string ColourCode { get; set; }

        public string Description { get; set; }

        public string schoolNamelanguagein { get; set; }

        [DevExpress.Xpo.DisplayName("Language Font Name")]
        public string LanguageFontName
        {
            get
            {
                if (LanguageFname != null)
                {

                    // The stored value is read as name|style|size, so "F|Bold|12" gives name F,
                    // LanguageBold Bold and LanguageFontSize 12. The name part replaces the stored
                    // string, so later reads return just the name. Missing or unparsable parts
                    // throw, and the empty catch drops the error, which leaves the earlier values
                    // in place.
                    string[] langvalues = LanguageFname.Split('|');
                    try
                    {
                        LanguageFname = langvalues[0];
                        LanguageBold = (System.Drawing.FontStyle)Enum.Parse(typeof(System.Drawing.FontStyle), langvalues[1], true);
                        LanguageFontSize = Convert.ToDouble(langvalues[2]);
                    }
                    catch
                    {
                    }
                }
                return LanguageFname;
            }
            set { SetPropertyValue("LanguageFontName", ref LanguageFname, value); }
        }

        /// <summary>
        /// Filled only by the LanguageFontName getter from the second part of the font string;
        /// hidden and read-only in views.
        /// </summary>
        [DevExpress.Xpo.DisplayName("Language Font Bold")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [ModelDefault("AllowEdit", "false")]
        public FontStyle LanguageBold { get; set; }

        /// <summary>
        /// Filled only by the LanguageFontName getter from the third part of the font string;
        /// hidden and read-only in views.
        /// </summary>
        [DevExpress.Xpo.DisplayName("Language Font Size")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [ModelDefault("AllowEdit", "false")]
        public double LanguageFontSize { get; set; }
    }
}
