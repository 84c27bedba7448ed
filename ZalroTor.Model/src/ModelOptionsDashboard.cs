/*
 * Stores two dashboard switches on a model node, EnableCreation and EnableCustomization, keyed by
 * their property names; ModelOptionsDashboard_CreateNode builds the node.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.SystemModule;

public class ModelOptionsDashboard : ModelNode, IModelOptionsDashboard {
    public ModelOptionsDashboard(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }

    /// <summary>
    /// DefaultValue is component-model metadata and does not by itself seed the stored value; the
    /// getter returns whatever bool the node holds.
    /// </summary>
    [DefaultValue(false)]
    public bool EnableCreation {
        get { return GetValue<bool>("EnableCreation"); }
        set { SetValue<bool>("EnableCreation", value); }
    }
    [DefaultValue(true)]
    public bool EnableCustomization {
        get { return GetValue<bool>("EnableCustomization"); }
        set { SetValue<bool>("EnableCustomization", value); }
    }

    public static ModelNode ModelOptionsDashboard_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelOptionsDashboard(nodeInfo, nodeId);
    }
}
