/*
 * Keeps two ribbon settings on a model node: the RibbonControlStyle enum and the MinimizeRibbon
 * flag. Both are stored under keys that match their property names, and
 * ModelOptionsRibbon_CreateNode builds the node.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Win.SystemModule;
using DevExpress.XtraBars.Ribbon;

public class ModelOptionsRibbon : ModelNode, IModelOptionsRibbon {
    public ModelOptionsRibbon(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }

    /// <summary>
    /// The property shares its name with its enum type, so the DefaultValue argument
    /// RibbonControlStyle.Office2010 refers to the enum member.
    /// </summary>
    [Category("Appearance"), DefaultValue(RibbonControlStyle.Office2010)]
    public RibbonControlStyle RibbonControlStyle {
        get { return GetValue<RibbonControlStyle>("RibbonControlStyle"); }
        set { SetValue<RibbonControlStyle>("RibbonControlStyle", value); }
    }
    [Category("Appearance"), DefaultValue(false)]
    public bool MinimizeRibbon {
        get { return GetValue<bool>("MinimizeRibbon"); }
        set { SetValue<bool>("MinimizeRibbon", value); }
    }

    public static ModelNode ModelOptionsRibbon_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelOptionsRibbon(nodeInfo, nodeId);
    }
}
