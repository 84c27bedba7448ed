/*
 * View variants as model nodes. ModelVariants lists IModelVariant entries and keeps a Current
 * reference to one of them. Each ModelVariant holds a chosen View, a read-only Views list and a
 * localizable Caption. The Views and Caption calculators delegate to ModelVariantLogic, and each
 * has a static twin that casts a plain ModelNode to ModelVariant. Both types have a static
 * _CreateNode factory.
 */
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.ViewVariantsModule;
using System.ComponentModel;

public class ModelVariants : ModelNodeList<IModelVariant>, IModelVariants {
    public ModelVariants(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
    }
    public static ModelNode ModelVariants_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelVariants(nodeInfo, nodeId);
    }
    /// <summary>
    /// Current is stored as a separate value; this code does not check that it points into this
    /// same list.
    /// </summary>
    [Category("Behavior")]
    public IModelVariant Current {
        get { return GetValue<IModelVariant>("Current"); }
        set { SetValue<IModelVariant>("Current", value); }
    }
}
public class ModelVariant : ModelNode, IModelVariant {
    /// <summary>
    /// There is no setter, so Views can only be read from the node.
    /// </summary>
    public IModelList<IModelView> Views {
        get { return GetValue<IModelList<IModelView>>("Views"); }
    }
    [Category("Appearance")]
    public IModelView View {
        get { return GetValue<IModelView>("View"); }
        set { SetValue<IModelView>("View", value); }
    }
    [Localizable(true)]
    public string Caption {
        get { return GetValue<string>("Caption"); }
        set { SetValue<string>("Caption", value); }
    }
    public ModelVariant(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
    }
    public static ModelNode ModelVariant_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelVariant(nodeInfo, nodeId);
    }
    #region Implementation of IModelVariant
    /// <summary>
    /// Explicit implementation that reads and writes the base node's Id, so setting Id through
    /// IModelVariant renames the node itself.
    /// </summary>
    string IModelVariant.Id {
        get { return base.Id; }
        set { base.Id = value; }
    }

    public IModelList<IModelView> GetViewsCalculator() {
        return ModelVariantLogic.Get_Views(this);
    }
    /// <summary>
    /// Casts the node to ModelVariant; any other node type makes the cast throw
    /// InvalidCastException.
    /// </summary>
    public static object GetStaticViewsCalculator(ModelNode node) {
        return ((ModelVariant)node).GetViewsCalculator();
    }
    public string GetCaptionCalculator() {
        return ModelVariantLogic.Get_Caption(this);
    }
    public static object GetStaticCaptionCalculator(ModelNode node) {
        return ((ModelVariant)node).GetCaptionCalculator();
    }
    #endregion
}
