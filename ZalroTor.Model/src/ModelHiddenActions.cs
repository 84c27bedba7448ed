/*
 * A list node of IModelActionLink entries with no members of its own;
 * ModelHiddenActions_CreateNode constructs it from node info and an id.
 */
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.SystemModule;

public class ModelHiddenActions : ModelNodeList<IModelActionLink>, IModelHiddenActions {
    public ModelHiddenActions(ModelNodeInfo nodeInfo, string nodeId)
        : base(nodeInfo, nodeId) {
    }
    public static ModelNode ModelHiddenActions_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelHiddenActions(nodeInfo, nodeId);
    }
}
