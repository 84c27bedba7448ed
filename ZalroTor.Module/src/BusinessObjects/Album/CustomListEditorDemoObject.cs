using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.BusinessObjects.Album
{
    /// <summary>
    /// One photo of the school album, filed under a category (its folder name) for a school and year.
    /// </summary>
    [DefaultClassOptions]
    [DefaultProperty("Title")]
    public class CustomListEditorDemoObject : BaseObject, IPictureItem
    {
        private string strTitle;
        private string strCategories;
        public CustomListEditorDemoObject(Session session) : base(session) { }

        public string Title
        {
            get { return strTitle; }
            set { SetPropertyValue("Title", ref strTitle, value); }
        }
        [ValueConverter(typeof(ImageValueConverter))]
        public Image Photo
        {
            get { return GetPropertyValue<Image>("Photo"); }
            set { SetPropertyValue<Image>("Photo", value); }
        }
        public string Categories
        {
            get { return strCategories; }
            set { SetPropertyValue("Categories", ref strCategories, value); }
        }
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        }
        public AcademicYearMaster AcademicYearId
        {
            get { return GetPropertyValue<AcademicYearMaster>("AcademicYearId"); }
            set { SetPropertyValue<AcademicYearMaster>("AcademicYearId", value); }
        }
        Image IPictureItem.Image { get { return Photo; } }
        string IPictureItem.Text { get { return Title; } }
        string IPictureItem.ID { get { return Oid.ToString(); } }
    }
}
