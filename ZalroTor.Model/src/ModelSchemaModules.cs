/*
 * ModelSchemaModules is a list of IModelSchemaModule nodes. Each ModelSchemaModule stores a Name
 * and a Version, both as plain strings. Each type has a static _CreateNode factory.
 */
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using System;
using System.ComponentModel;

public class ModelSchemaModules : ModelNodeList<IModelSchemaModule>, IModelSchemaModules {
    public ModelSchemaModules(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
    public static ModelNode ModelSchemaModules_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelSchemaModules(nodeInfo, nodeId);
    }
}

public class ModelSchemaModule : ModelNode, IModelSchemaModule {
    public ModelSchemaModule(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }

    [Category("Data")]
    public string Name {
        get { return GetValue<string>("Name"); }
        set { SetValue<string>("Name", value); }
    }
    /// <summary>
    /// Version is kept as free text, so nothing here parses or compares it as a version number.
    /// </summary>
    [Category("Data")]
    public string Version {
        get { return GetValue<string>("Version"); }
        set { SetValue<string>("Version", value); }
    }
    public static ModelNode ModelSchemaModule_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelSchemaModule(nodeInfo, nodeId);
    }
}
