using System.ComponentModel;
using System.Reflection;

using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;

using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.NodeGenerators;
using DevExpress.ExpressApp.Model.DomainLogics;

using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.Localization;

using DevExpress.Persistent.Base;
using DevExpress.Persistent.Base.Security;
using DevExpress.ExpressApp.Xpo;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.Option;

using DevExpress.ExpressApp.Model.Core;
using DevExpress.Persistent.Validation;
using System.Windows.Forms;
using DevExpress.ExpressApp.PivotChart;

using DevExpress.ExpressApp.Win;
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp.Win.Layout;
using DevExpress.ExpressApp.Win.Controls;
using DevExpress.ExpressApp.Win.Templates;
using ZalroTor.Module.BusinessObjects.GR;

using DevExpress.Persistent.BaseImpl.PermissionPolicy;

using Microsoft.VisualBasic.FileIO;

using System.Security.Cryptography;
using System.Data.OleDb;
using System.Data.Common;

using Newtonsoft.Json;
using System.Runtime.Remoting;
using ZalroTor.Module.BusinessObjects.BriefCase;
using ZalroTor.Module.BusinessObjects.R;
using System.Security.Principal;
using DevExpress.Xpo.Logger;
using ZalroTor.Module.BusinessObjects.EMP;

namespace ZalroTor.Module
{
    /// <summary>
    /// Model extension that lets the application model switch detail views on or off for a node.
    /// </summary>
    public interface IModelShowDetailView : IModelNode
    {
        bool ShowDetailView { get; set; }
    }

     /// <summary>
     /// Model-level default for opening a detail view from a list view. When the model leaves it
     /// unset, it reads as true.
     /// </summary>
     public interface IModelDefaultShowDetailView : IModelNode
    {
        [DefaultValue(true)]
        bool DefaultShowDetailViewFromListView {
            get;
            set;
        }
    }


    //****************************************
    //*       Modify ListView As LINQ        *
    //****************************************
    public interface IModelListViewLinq : IModelNode
    {
        string XPQueryMethod { get; set; }
    }
}
