/*
 * Defines a navigation-root node for the application model whose settings are not held in fields
 * but read and written by string key through the inherited GetValue and SetValue store. The child
 * list of items is looked up through the base indexer. The AllItems and StartupNavigationItem
 * values also have calculator methods that pass this node to ModelNavigationItemsDomainLogic.
 * Static wrappers accept any ModelNode and cast it before calling those calculators. A static
 * factory builds instances from a node info and an id.
 */
namespace WorkflowCore {
    using System;
    using System.ComponentModel;
    using System.Drawing.Design;
    using DevExpress.ExpressApp.Win.Templates.Navigation;
    using DevExpress.ExpressApp.Model;
    using DevExpress.ExpressApp.Model.Core;
    using DevExpress.ExpressApp.Templates.ActionContainers;
    using DevExpress.ExpressApp.Win.Core.ModelEditor;
    using DevExpress.ExpressApp.SystemModule;
    using DevExpress.ExpressApp.Utils;
    
    
    /// <summary>
    /// Represents ModelRootNavigationItems Node.
    /// </summary>
    public class ModelRootNavigationItems : ModelNode, DevExpress.ExpressApp.SystemModule.IModelRootNavigationItems, DevExpress.ExpressApp.PivotChart.IModelPivotChartNavigation, DevExpress.ExpressApp.Reports.IModelNavigationItemsForReports, DevExpress.ExpressApp.ReportsV2.IModelNavigationItemsForReports, DevExpress.ExpressApp.Win.SystemModule.IModelRootGroupsStyle, DevExpress.ExpressApp.ViewVariantsModule.IModelNavigationItemsVariantSettings {
        
        /// <summary>
        /// Only forwards the node info and id to ModelNode, so every property below depends on the
        /// base store set up here.
        /// </summary>
        public ModelRootNavigationItems(ModelNodeInfo nodeInfo, string nodeId) : 
                base(nodeInfo, nodeId) {
        }
        
        /// <summary>
        /// Takes the same two parameters as the constructor and returns the new node typed as
        /// ModelNode, adding no setup of its own.
        /// </summary>
        public static ModelNode ModelRootNavigationItems_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return (new ModelRootNavigationItems(nodeInfo, nodeId));
        }
        #pragma warning disable 1591
        
        /// <summary>
        /// The getter has no cached field, so each read goes back to the base for the current
        /// child.
        /// </summary>
        public DevExpress.ExpressApp.SystemModule.IModelNavigationItems Items {
            get {
                // Looks up the child whose id is "Items" and casts it to IModelNavigationItems. A
                // null result stays null through the cast, but a child of another type throws
                // InvalidCastException.
                return ((DevExpress.ExpressApp.SystemModule.IModelNavigationItems)(this["Items"]));
            }
        }
        
        /// <summary>
        /// Read-only, unlike the other value properties. GetAllItemsCalculator below builds the
        /// same list type through the domain logic.
        /// </summary>
        public IModelList<DevExpress.ExpressApp.SystemModule.IModelNavigationItem> AllItems {
            get {
                return GetValue<IModelList<DevExpress.ExpressApp.SystemModule.IModelNavigationItem>>("AllItems");
            }
        }
        
        /// <summary>
        /// The getter and setter must use the same "StartupNavigationItem" key, or a stored value
        /// would not be read back. The same pairing holds for every property below.
        /// </summary>
        [Category("Behavior")]
        public DevExpress.ExpressApp.SystemModule.IModelNavigationItem StartupNavigationItem {
            get {
                return GetValue<DevExpress.ExpressApp.SystemModule.IModelNavigationItem>("StartupNavigationItem");
            }
            set {
                SetValue<DevExpress.ExpressApp.SystemModule.IModelNavigationItem>("StartupNavigationItem", value);
            }
        }
        
        /// <summary>
        /// The Editor attribute names the gallery editor control and the UITypeEditor base by
        /// assembly-qualified type strings, so the image name is picked through that editor rather
        /// than typed by hand.
        /// </summary>
        [Category("Appearance")]
        [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.ImageGalleryModelEditorControl, DevExpress.ExpressAp" +
            "p.Win.v17.2, Version=17.2.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a" +
            "", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral" +
            ", PublicKeyToken=b03f5f7f11d50a3a")]
        public string DefaultParentImageName {
            get {
                return GetValue<string>("DefaultParentImageName");
            }
            set {
                SetValue<string>("DefaultParentImageName", value);
            }
        }
        
        /// <summary>
        /// Shares the same editor and category as DefaultParentImageName, but is stored under its
        /// own key.
        /// </summary>
        [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.ImageGalleryModelEditorControl, DevExpress.ExpressAp" +
            "p.Win.v17.2, Version=17.2.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a" +
            "", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral" +
            ", PublicKeyToken=b03f5f7f11d50a3a")]
        [Category("Appearance")]
        public string DefaultLeafImageName {
            get {
                return GetValue<string>("DefaultLeafImageName");
            }
            set {
                SetValue<string>("DefaultLeafImageName", value);
            }
        }
        
        /// <summary>
        /// The DefaultValue attribute states Accordion as the default for designers and
        /// serializers. The getter itself only returns whatever the base store holds for
        /// "NavigationStyle".
        /// </summary>
        [DefaultValue(NavigationStyle.Accordion)]
        [Category("Appearance")]
        public NavigationStyle NavigationStyle {
            get {
                return GetValue<NavigationStyle>("NavigationStyle");
            }
            set {
                SetValue<NavigationStyle>("NavigationStyle", value);
            }
        }
        
        /// <summary>
        /// LargeIcons is declared as the default display style for child items.
        /// </summary>
        [DefaultValue(DevExpress.ExpressApp.Templates.ActionContainers.ItemsDisplayStyle.LargeIcons)]
        [Category("Appearance")]
        public DevExpress.ExpressApp.Templates.ActionContainers.ItemsDisplayStyle DefaultChildItemsDisplayStyle {
            get {
                return GetValue<DevExpress.ExpressApp.Templates.ActionContainers.ItemsDisplayStyle>("DefaultChildItemsDisplayStyle");
            }
            set {
                SetValue<DevExpress.ExpressApp.Templates.ActionContainers.ItemsDisplayStyle>("DefaultChildItemsDisplayStyle", value);
            }
        }
        
        /// <summary>
        /// This flag and RelatedAnalysisGroupCaption are stored under separate keys, so the caption
        /// keeps its value while the flag is false.
        /// </summary>
        [Category("Behavior")]
        public bool GenerateRelatedAnalysisGroup {
            get {
                return GetValue<bool>("GenerateRelatedAnalysisGroup");
            }
            set {
                SetValue<bool>("GenerateRelatedAnalysisGroup", value);
            }
        }
        
        /// <summary>
        /// Localizable(true) marks the caption as text to be translated.
        /// </summary>
        [Localizable(true)]
        public string RelatedAnalysisGroupCaption {
            get {
                return GetValue<string>("RelatedAnalysisGroupCaption");
            }
            set {
                SetValue<string>("RelatedAnalysisGroupCaption", value);
            }
        }
        
        /// <summary>
        /// Flag for the related reports group, stored apart from its caption just like the analysis
        /// pair.
        /// </summary>
        [Category("Behavior")]
        public bool GenerateRelatedReportsGroup {
            get {
                return GetValue<bool>("GenerateRelatedReportsGroup");
            }
            set {
                SetValue<bool>("GenerateRelatedReportsGroup", value);
            }
        }
        
        [Localizable(true)]
        public string RelatedReportsGroupCaption {
            get {
                return GetValue<string>("RelatedReportsGroupCaption");
            }
            set {
                SetValue<string>("RelatedReportsGroupCaption", value);
            }
        }
        
        /// <summary>
        /// Its type comes from the Win system module through the IModelRootGroupsStyle interface
        /// this class implements.
        /// </summary>
        [Category("Appearance")]
        public RootGroupsStyle RootGroupsStyle {
            get {
                return GetValue<RootGroupsStyle>("RootGroupsStyle");
            }
            set {
                SetValue<RootGroupsStyle>("RootGroupsStyle", value);
            }
        }
        
        [Category("Behavior")]
        public bool GenerateRelatedViewVariantsGroup {
            get {
                return GetValue<bool>("GenerateRelatedViewVariantsGroup");
            }
            set {
                SetValue<bool>("GenerateRelatedViewVariantsGroup", value);
            }
        }
        
        /// <summary>
        /// "View Variants" is the declared default caption for the view variants group.
        /// </summary>
        [DefaultValue("View Variants")]
        [Localizable(true)]
        public string RelatedViewVariantsGroupCaption {
            get {
                return GetValue<string>("RelatedViewVariantsGroupCaption");
            }
            set {
                SetValue<string>("RelatedViewVariantsGroupCaption", value);
            }
        }
        
        /// <summary>
        /// Returns the list built by ModelNavigationItemsDomainLogic.Get_AllItems, given this node
        /// as its only input.
        /// </summary>
        public IModelList<DevExpress.ExpressApp.SystemModule.IModelNavigationItem> GetAllItemsCalculator() {
            return ModelNavigationItemsDomainLogic.Get_AllItems(this);
        }
        
        /// <summary>
        /// Casts the given node to ModelRootNavigationItems and returns the list as object. A node
        /// of any other type throws InvalidCastException.
        /// </summary>
        public static object GetStaticAllItemsCalculator(ModelNode node) {
            return ((ModelRootNavigationItems)(node)).GetAllItemsCalculator();
        }
        
        /// <summary>
        /// Returns the startup item chosen by
        /// ModelNavigationItemsDomainLogic.Get_StartupNavigationItem for this node.
        /// </summary>
        public DevExpress.ExpressApp.SystemModule.IModelNavigationItem GetStartupNavigationItemCalculator() {
            return ModelNavigationItemsDomainLogic.Get_StartupNavigationItem(this);
        }
        
        /// <summary>
        /// Same cast-then-call pattern as GetStaticAllItemsCalculator, with the same
        /// InvalidCastException for a node of another type.
        /// </summary>
        public static object GetStaticStartupNavigationItemCalculator(ModelNode node) {
            return ((ModelRootNavigationItems)(node)).GetStartupNavigationItemCalculator();
        }
        #pragma warning restore 1591
    }
}
