// Stand-in for the DevExpress library: the model nodes of the views the application creates (list view, detail view, member, property editor).
using System;
using System.Linq;
using DevExpress.ExpressApp.DC;

namespace DevExpress.ExpressApp.Model.Core
{
    public class ModelListViewNode : ModelNode, IModelListView
    {
        public ModelListViewNode(ModelNodeInfo nodeInfo, string id) : base(nodeInfo, id) { }
        public string Caption { get => GetValue<string>("Caption"); set => SetValue("Caption", value); }
        public bool AllowEdit { get => GetValue<bool>("AllowEdit"); set => SetValue("AllowEdit", value); }
        public bool AllowNew { get => GetValue<bool>("AllowNew"); set => SetValue("AllowNew", value); }
        public bool AllowDelete { get => GetValue<bool>("AllowDelete"); set => SetValue("AllowDelete", value); }
        public string ImageName { get => GetValue<string>("ImageName"); set => SetValue("ImageName", value); }
        public IModelClass ModelClass { get => GetValue<IModelClass>("ModelClass"); set => SetValue("ModelClass", value); }
        public bool IsFooterVisible { get => GetValue<bool>("IsFooterVisible"); set => SetValue("IsFooterVisible", value); }
        public string Filter { get => GetValue<string>("Filter"); set => SetValue("Filter", value); }
        public bool FilterEnabled { get => GetValue<bool>("FilterEnabled"); set => SetValue("FilterEnabled", value); }
        public string Criteria { get => GetValue<string>("Criteria"); set => SetValue("Criteria", value); }
        public NewItemRowPosition NewItemRowPosition { get => GetValue<NewItemRowPosition>("NewItemRowPosition"); set => SetValue("NewItemRowPosition", value); }
    }

    public class ModelDetailViewNode : ModelNode, IModelDetailView
    {
        public ModelDetailViewNode(ModelNodeInfo nodeInfo, string id) : base(nodeInfo, id) { }
        public string Caption { get => GetValue<string>("Caption"); set => SetValue("Caption", value); }
        public bool AllowEdit { get => GetValue<bool>("AllowEdit"); set => SetValue("AllowEdit", value); }
        public bool AllowNew { get => GetValue<bool>("AllowNew"); set => SetValue("AllowNew", value); }
        public bool AllowDelete { get => GetValue<bool>("AllowDelete"); set => SetValue("AllowDelete", value); }
        public string ImageName { get => GetValue<string>("ImageName"); set => SetValue("ImageName", value); }
        public IModelClass ModelClass { get => GetValue<IModelClass>("ModelClass"); set => SetValue("ModelClass", value); }
    }

    /// <summary>A member of a business class: its name, caption and type.</summary>
    public class ModelMemberNode : ModelNode, IModelMember
    {
        public ModelMemberNode(ModelNodeInfo nodeInfo, string id) : base(nodeInfo, id) { }
        public string Name { get => Id; set => Id = value; }
        public string Caption { get => GetValue<string>("Caption"); set => SetValue("Caption", value); }
        public Type Type { get => GetValue<Type>("Type"); set => SetValue("Type", value); }
        public IModelClass ModelClass => Parent?.Parent as IModelClass;
        public IMemberInfo MemberInfo { get => GetValue<IMemberInfo>("MemberInfo"); set => SetValue("MemberInfo", value); }
        internal static ModelMemberNode Create(IMemberInfo member)
        {
            var node = new ModelMemberNode(ModelNodeInfo.Get(typeof(ModelMemberNode)), member.Name) { Caption = member.DisplayName, Type = member.MemberType };
            node.MemberInfo = member;
            return node;
        }
    }

    public class ModelPropertyEditorNode : ModelNode, IModelPropertyEditor
    {
        public ModelPropertyEditorNode(ModelNodeInfo nodeInfo, string id) : base(nodeInfo, id) { }
        public string PropertyName { get => GetValue<string>("PropertyName"); set => SetValue("PropertyName", value); }
        public string Caption { get => GetValue<string>("Caption"); set => SetValue("Caption", value); }
        public bool ImmediatePostData { get => GetValue<bool>("ImmediatePostData"); set => SetValue("ImmediatePostData", value); }
        public IModelMember ModelMember { get => GetValue<IModelMember>("ModelMember"); set => SetValue("ModelMember", value); }
        public bool AllowEdit { get => GetValue<bool>("AllowEdit"); set => SetValue("AllowEdit", value); }
        /// <summary>The node of a property editor for a member of a class.</summary>
        public static ModelPropertyEditorNode Create(IMemberInfo member)
        {
            var node = new ModelPropertyEditorNode(ModelNodeInfo.Get(typeof(ModelPropertyEditorNode)), member.Name)
            {
                PropertyName = member.Name, Caption = member.DisplayName,
                AllowEdit = !member.IsReadOnly && !((member as DC.MemberInfo)?.Property.GetCustomAttributes(typeof(ModelDefaultAttribute), true).Cast<ModelDefaultAttribute>()
                    .Any(d => d.PropertyName == "AllowEdit" && string.Equals(d.PropertyValue, "False", StringComparison.OrdinalIgnoreCase)) ?? false),
                ImmediatePostData = member.FindAttribute<DevExpress.Persistent.Base.ImmediatePostDataAttribute>()?.Value ?? false
            };
            node.ModelMember = ModelMemberNode.Create(member);
            return node;
        }
    }
}
