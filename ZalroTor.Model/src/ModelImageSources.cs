/*
 * Two node types for image sources. ModelImageSources is a list of IModelImageSource entries.
 * ModelAssemblyResourceImageSource is a single source that stores an assembly name and a folder as
 * strings under keys matching the property names. Each type has a static _CreateNode factory that
 * calls its constructor with the given node info and id.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;

public class ModelImageSources : ModelNodeList<IModelImageSource>, IModelImageSources {
    public ModelImageSources(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
    public static ModelNode ModelImageSources_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelImageSources(nodeInfo, nodeId);
    }
}

public class ModelAssemblyResourceImageSource : ModelNode, IModelAssemblyResourceImageSource {
    public ModelAssemblyResourceImageSource(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }

    /// <summary>
    /// Stored as plain text, with no check here that it names a loadable assembly or that Folder
    /// exists.
    /// </summary>
    [Category("Data")]
    public string AssemblyName {
        get { return GetValue<string>("AssemblyName"); }
        set { SetValue<string>("AssemblyName", value); }
    }
    [Category("Data")]
    public string Folder {
        get { return GetValue<string>("Folder"); }
        set { SetValue<string>("Folder", value); }
    }

    public static ModelNode ModelAssemblyResourceImageSource_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelAssemblyResourceImageSource(nodeInfo, nodeId);
    }
}
