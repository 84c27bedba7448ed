/*
 * Persists a help entry as an XPO object holding a type, a title and text of unlimited length;
 * DefaultClassOptions makes it available in the application's navigation and lists.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp.DC;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Utils;
using DevExpress.Persistent.BaseImpl;

namespace ZalroTor.Module.BusinessObjects.Help
{
    [DefaultClassOptions]
    [ImageName("BO_Report")]
    public class TaskHelp : BaseObject
    {
    public TaskHelp(Session session) : base(session) { }
    

     /// <summary>
     /// Type cannot be stored as a column value, so the converter saves it as a string and turns it
     /// back into a Type on load.
     /// </summary>
     [ValueConverter(typeof(TypeToStringConverter))]
       public Type ObjectType
        {
            get { return GetPropertyValue<Type>("ObjectType"); }
            set { SetPropertyValue<Type>("ObjectType", value); }
        }
        public String Title {
          get { return GetPropertyValue<String>("Title"); }
            set { SetPropertyValue<String>("Title", value); }
        } 
      
      /// <summary>
      /// Unlimited size gives a large text column, so long help text is not cut at the default
      /// string length.
      /// </summary>
      [Size(SizeAttribute.Unlimited)]
      public String Text { 
       get { return GetPropertyValue<String>("Text"); }
            set { SetPropertyValue<String>("Text", value); }
        } 
    }
}
