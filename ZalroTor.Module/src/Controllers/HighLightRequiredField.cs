/*
 * Colors the editors of validated properties in WinForms detail views with a light gray background
 * and black text. On activation, each DXPropertyEditor's member is checked against the rules of
 * the "Save" validation context for the view's object type. If a required-field,
 * string-maximum-length or range rule uses that member, a handler is attached that styles the
 * control once it exists, and the handler then removes itself.
 */
using System;
using System.Linq;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Editors;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model; 
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;

namespace ZalroTor.Module.Controllers
{
    public class HighLightRequiredField : ViewController<DetailView>
    {
        IContainer components = null;

        public HighLightRequiredField()
        {
            InitializeComponent();
            RegisterActions(components);
        }
        protected override void OnActivated()
        {
            base.OnActivated();

            // Only WinForms DXPropertyEditor items are visited, so other view items are never
            // styled.
            foreach (DevExpress.ExpressApp.Win.Editors.DXPropertyEditor propertyEditor in View.GetItems<DevExpress.ExpressApp.Win.Editors.DXPropertyEditor>())
            {
                IMemberInfo mi = View.ObjectTypeInfo.FindMember(propertyEditor.Model.ModelMember.Name);
                if (mi != null)
                {
                    // Rules are fetched for the "Save" context only, so a rule bound solely to
                    // another context does not mark a field.
                    ReadOnlyCollection<IRule> rules = DevExpress.Persistent.Validation.Validator.RuleSet.GetRules(View.ObjectTypeInfo.Type, "Save");
                    if (rules.Count > 0)
                    {
                        bool isRequired = false;
                        // Rules are tested concurrently; every match writes the same true value,
                        // and state.Stop ends further iterations once a match is found.
                        Parallel.ForEach(rules, (rule, state) =>
                        {
                            if (rule is IRuleBaseProperties && rule.UsedProperties.Contains(mi.Name) &&
                                (rule is IRuleRequiredField || rule is IRuleStringMaximumLength || rule is IRuleRangeBase))
                            {
                                isRequired = true;
                                state.Stop();
                            }
                        });
                        if (isRequired)
                        {
                            // Styling waits for ControlCreated because the editor's control may
                            // not exist yet while the controller activates.
                            propertyEditor.ControlCreated += pe_ControlCreated;
                        } 
                    }
                }
            }
        }
        void pe_ControlCreated(object sender, EventArgs e)
        {
            DevExpress.ExpressApp.Win.Editors.DXPropertyEditor pe = (DevExpress.ExpressApp.Win.Editors.DXPropertyEditor)sender;
            // Unsubscribing here means a control created again later is not restyled by this
            // handler.
            pe.ControlCreated -= pe_ControlCreated;
            pe.Control.Properties.Appearance.BackColor = System.Drawing.Color.LightGray;
            pe.Control.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
        }
        protected override void OnDeactivated()
        {
            base.OnDeactivated();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
