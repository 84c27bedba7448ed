/*
 * Three node types form a localization tree. ModelLocalization lists IModelLocalizationGroup
 * nodes. Each ModelLocalizationGroup lists IModelLocalizationItemBase children and also carries
 * its own Name and Value, so a group can hold text as well as children. ModelLocalizationItem is a
 * leaf with the same Name and Value pair. Each type has a static _CreateNode factory.
 */
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using System.ComponentModel;

public class ModelLocalization : ModelNodeList<IModelLocalizationGroup>, IModelLocalization {
    public ModelLocalization(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
    public static ModelNode ModelLocalization_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelLocalization(nodeInfo, nodeId);
    }
}

public class ModelLocalizationGroup : ModelNodeList<IModelLocalizationItemBase>, IModelLocalizationGroup {
    public ModelLocalizationGroup(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }

    /// <summary>
    /// Localizable(true) is only metadata; the getter still returns whatever string the node holds,
    /// or null if it is unset.
    /// </summary>
    [Category("Data"), Localizable(true)]
    public string Value {
        get { return GetValue<string>("Value"); }
        set { SetValue<string>("Value", value); }
    }

    /// <summary>
    /// Unlike Value, Name has no Category or Localizable attribute.
    /// </summary>
    public string Name {
        get { return GetValue<string>("Name"); }
        set { SetValue<string>("Name", value); }
    }

    public static ModelNode ModelLocalizationGroup_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelLocalizationGroup(nodeInfo, nodeId);
    }
}

public class ModelLocalizationItem : ModelNode, IModelLocalizationItem {
    public ModelLocalizationItem(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }

    [Category("Data"), Localizable(true)]
    public string Value {
        get { return GetValue<string>("Value"); }
        set { SetValue<string>("Value", value); }
    }
    public string Name {
        get { return GetValue<string>("Name"); }
        set { SetValue<string>("Name", value); }
    }

    public static ModelNode ModelLocalizationItem_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelLocalizationItem(nodeInfo, nodeId);
    }
}
