/*
 * Keeps an address as free text for street and zip, references to ERPMaster entries (each list
 * limited by a MasterName criterion) and a Country. FullAddress joins whichever parts are set into
 * one display string, and that string is also the object's default display property. City is the
 * only part required on save. Each reference posts its value at once, so the joined text can
 * refresh in the editor.
 */
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Data;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Base.General;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo.DB;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp;
using DevExpress.Data;
using DevExpress.Xpo.DB.Helpers;
using DevExpress.Xpo.Metadata;
using DevExpress.Xpo.Metadata.Helpers;
using DevExpress.Xpo.Helpers;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.Model.NodeGenerators;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Utils;
using DevExpress.Xpo.Exceptions;
using ZalroTor.Module.Utils;
using DevExpress.Xpo.Generators;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.ExpressApp.Actions;
using System.Linq.Expressions;
using System.Reflection;
using System.Xml.Serialization;
using Newtonsoft.Json;
using DevExpress.ExpressApp.ConditionalAppearance;
using System.Collections.Concurrent;

namespace ZalroTor.Module.BusinessObjects.Master
{
    /// <summary>
    /// Base object to add Addresses within your application
    /// </summary>
    [DefaultClassOptions, NavigationItem(false)]
    [CalculatedPersistentAlias("FullAddress", "FullAddressPersistentAlias")]
    [DefaultProperty("FullAddress")]
    public class BaseAddress : BaseObject
    {
        public BaseAddress(Session session) : base(session) { }
        /// <summary>
        /// Street Part of Address
        /// </summary>
        /// 
        [ImmediatePostData]
        public string Street { get; set; }
        /// <summary>
        ///  Area Part of Address
        /// </summary>
        /// 
        [ImmediatePostData]
        [DataSourceCriteria("MasterName=73")]
        public ERPMaster Area { get; set; }

        [ImmediatePostData]
        [DataSourceCriteria("MasterName=74")]
        public ERPMaster Taluk { get; set; }
        /// <summary>
        ///  City Part of Address
        /// </summary>
        [RuleRequiredField("RuleRequiredField for BaseAddress.City", DefaultContexts.Save)]
        [ImmediatePostData]
        [DataSourceCriteria("MasterName=4")]
        public ERPMaster City { get; set; }

        [ImmediatePostData]
        [DataSourceCriteria("MasterName=72")]
        public ERPMaster District { get; set; }


        [ImmediatePostData]
        [DataSourceCriteria("MasterName=5")]
        public ERPMaster State { get; set; }

        [ImmediatePostData]
        public DevExpress.Persistent.BaseImpl.Country Country { get; set; }
        /// <summary>
        /// Zip Part of Address
        /// </summary>
        public string ZipPostal { get; set; }
        /// <summary>
        /// Parts are appended in a fixed order: Street, Area, Taluk, City, ZipPostal, District,
        /// State, Country, with each reference added through its ToString text. A part is skipped
        /// only when it is null, so an empty Street still adds a comma.
        /// </summary>
        public string FullAddress
        {
            get
            {
                string addressValue = string.Empty;

                if (Street != null)
                    addressValue = Street + ",";
                if (Area != null)
                    addressValue = addressValue + Area + ",";
                if (Taluk != null)
                    addressValue = addressValue + Taluk + ",";
                if (City != null)
                    addressValue = addressValue + City + ",";
                // ZipPostal is followed by a space instead of a comma, and Country gets no
                // separator. With only Street "S", City "C" and ZipPostal "Z" set, the result is
                // "S,C,Z "; with nothing set, it is an empty string.
                if (ZipPostal != null)
                    addressValue = addressValue + ZipPostal + " ";
                if (District != null)
                    addressValue = addressValue + District + ",";
                if (State != null)
                    addressValue = addressValue + State + ",";
                if (Country != null)
                    addressValue = addressValue + Country;
                return addressValue;
            }
        }
    }
}
