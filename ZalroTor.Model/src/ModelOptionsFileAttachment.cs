/*
 * Holds the file attachment DefaultDirectory setting as a string on a model node. Its calculator
 * returns ModelOptionsFileAttachmentLogic.Get_DefaultDirectory(), which takes no node argument, so
 * the computed value is the same for every instance.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.FileAttachments.Win;
using DevExpress.ExpressApp.Model.Core;

public class ModelOptionsFileAttachment : ModelNode, IModelOptionsFileAttachment {
    public ModelOptionsFileAttachment(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }

    [Category("Data")]
    public string DefaultDirectory {
        get { return GetValue<string>("DefaultDirectory"); }
        set { SetValue<string>("DefaultDirectory", value); }
    }

    public static ModelNode ModelOptionsFileAttachment_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelOptionsFileAttachment(nodeInfo, nodeId);
    }
    /// <summary>
    /// The static twin below casts the node to ModelOptionsFileAttachment first, even though the
    /// instance is not used by this call.
    /// </summary>
    public string GetDefaultDirectoryCalculator() {
        return ModelOptionsFileAttachmentLogic.Get_DefaultDirectory();
    }
    public static object GetStaticDefaultDirectoryCalculator(ModelNode node) {
        return ((ModelOptionsFileAttachment)node).GetDefaultDirectoryCalculator();
    }
}
