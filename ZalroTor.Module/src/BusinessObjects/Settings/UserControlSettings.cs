/*
 * Persistent XPO setting that holds display options for one control in one view: its kind, its
 * font name and size, and whether it is active. Saving runs validation, which requires the view
 * ID, control ID, control type, font name and font size. It also rejects a second record with the
 * same ViewID and ControlID pair. The construction and saving hooks only defer to the base class.
 */
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp;

namespace ZalroTor.Module.BusinessObjects.Settings
{
    [DefaultClassOptions]
    [NavigationItem("Settings")]
    [RuleCombinationOfPropertiesIsUnique("ViewID+ControlID.RuleCombinationOfPropertiesIsUnique", DefaultContexts.Save, "ViewID, ControlID", SkipNullOrEmptyValues = false)]
    [System.ComponentModel.DisplayName("User Control Setting")]
    public class UserControlSettings : Utils.BasePersistentObject
    {

        public UserControlSettings(Session session)
            : base(session)
        {      }

        /// <summary>
        /// XPO calls this once for a newly created object and not for one loaded from storage, so
        /// it is where defaults for new records belong.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();            
        }
        /// <summary>
        /// XPO stores enum values as their underlying integers by default, so reordering these
        /// members would change the meaning of rows already saved.
        /// </summary>
        public enum UserControlType
        {
            TextControl,
            ListControl,
            LookupControl,
        }

        /// <summary>
        /// Runs just before the object is written, after validation has passed.
        /// </summary>
        protected override void OnSaving()
        {
            base.OnSaving();
        }


        [RuleRequiredField("RuleRequiredField for UserControlSettings.ViewID", DefaultContexts.Save)]
        public string ViewID { get; set; }

        [RuleRequiredField("RuleRequiredField for UserControlSettings.ControlID", DefaultContexts.Save)]
        public string ControlID { get; set; }

        [RuleRequiredField("RuleRequiredField for UserControlSettings.ControlType", DefaultContexts.Save)]
        public UserControlType ControlType { get; set; }

        [RuleRequiredField("RuleRequiredField for UserControlSettings.FontName", DefaultContexts.Save)]
        public string FontName { get; set; }

        [RuleRequiredField("RuleRequiredField for UserControlSettings.FontSize", DefaultContexts.Save)]
        public decimal FontSize { get; set; }

        /// <summary>
        /// IsActive has no rule and starts false, so a new setting is inactive until someone sets
        /// it.
        /// </summary>
        public bool IsActive { get; set; }
    }
}
