/*
 * Holds a list of IModelClass nodes. GetClass passes this list and a CLR Type to
 * ModelBOModelLogic.GetClass and returns its result, and ModelBOModel_CreateNode builds the list.
 */
using System;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Model.DomainLogics;

public class ModelBOModel : ModelNodeList<IModelClass>, IModelBOModel {
    public ModelBOModel(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }

    public IModelClass GetClass(Type type) {
        return ModelBOModelLogic.GetClass(this, type);
    }

    public static ModelNode ModelBOModel_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelBOModel(nodeInfo, nodeId);
    }
}
