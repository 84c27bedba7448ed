/*
 * Defines the application's core XAF module and three application-model extension interfaces.
 * Loading the module class first runs its static constructor, which registers the custom criteria
 * functions once. XAF then asks GetModuleUpdaters for the database updater to run against the
 * stored version. The interfaces only declare model settings: a ShowDetailView flag, a
 * DefaultShowDetailViewFromListView flag defaulting to true, and a string setting named
 * XPQueryMethod.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;

using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Updating;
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

using DevExpress.ExpressApp.Model.Core;
using DevExpress.Persistent.Validation;
using System.Windows.Forms;
using DevExpress.ExpressApp.PivotChart;

using DevExpress.ExpressApp.Win;
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp.Win.Layout;
using DevExpress.ExpressApp.Win.Controls;
using DevExpress.ExpressApp.Win.Templates;

using DevExpress.Persistent.BaseImpl.PermissionPolicy;

using Microsoft.VisualBasic.FileIO;

using System.Security.Cryptography;
using System.Data.OleDb;
using System.Data.Common;

using Newtonsoft.Json;
using System.Runtime.Remoting;
using System.Security.Principal;
using DevExpress.Xpo.Logger;

namespace ZalroTor.Module
{
    /// <summary>
    /// The core module: registers the project's criteria functions and gives the database
    /// updater.
    /// </summary>
    public sealed class ZalroTorModule : ModuleBase
    {
        /// <summary>
        /// Runs once, before the first use of the type, so the registrations happen once however
        /// many module instances are made.
        /// </summary>
        static ZalroTorModule()
        {
            // Before any criteria using the functions are parsed or evaluated.
            CurrentUserSchoolIdOperator.Register();
            ZalroTor.Module.Controllers.CurrentReceiptOperator.Register();
            CurrentContextOperator.RegisterAll();
        }

        public override IEnumerable<ModuleUpdater> GetModuleUpdaters(IObjectSpace objectSpace, Version versionFromDB)
        {
            // XAF calls this when checking the database against the application version; the
            // single Updater receives the object space and the version stored in the database.
            return new ModuleUpdater[] { new ZalroTor.Module.DatabaseUpdate.Updater(objectSpace, versionFromDB) };
        }
    }

    public interface IModelShowDetailView : IModelNode
    {
        bool ShowDetailView { get; set; }
    }

     public interface IModelDefaultShowDetailView : IModelNode
    {
        /// <summary>
        /// An unset node reads true, so this setting stays on until a model turns it off.
        /// </summary>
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
