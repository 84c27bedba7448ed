// Stand-in for the DevExpress library: the application model (model nodes with a value store, IModel* interfaces).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.ExpressApp.Model
{
    public interface IModelNode
    {
        IModelNode Parent { get; }
        IModelApplication Application { get; }
        int NodeCount { get; }
        int? Index { get; set; }
        IModelNode GetNode(int index);
        IModelNode GetNode(string id);
        T GetValue<T>(string name);
        void SetValue<T>(string name, T value);
        bool HasValue(string name);
        void ClearValue(string name);
        T AddNode<T>(string id) where T : IModelNode;
        T AddNode<T>() where T : IModelNode;
        void Remove();
    }
    public interface IModelList<T> : IList<T>, IModelNode where T : IModelNode
    {
        T this[string id] { get; }
    }
    public interface IModelApplication : IModelNode
    {
        string Title { get; set; }
        IModelBOModel BOModel { get; }
        IModelViews Views { get; }
    }
    public interface IModelView : IModelNode
    {
        string Id { get; set; }
        string Caption { get; set; }
        bool AllowEdit { get; set; }
        bool AllowNew { get; set; }
        bool AllowDelete { get; set; }
        string ImageName { get; set; }
    }
    public interface IModelObjectView : IModelView
    {
        IModelClass ModelClass { get; set; }
    }
    public interface IModelListView : IModelObjectView
    {
        bool IsFooterVisible { get; set; }
        string Filter { get; set; }
        bool FilterEnabled { get; set; }
        string Criteria { get; set; }
        NewItemRowPosition NewItemRowPosition { get; set; }
    }
    public interface IModelDetailView : IModelObjectView { }
    public interface IModelViewItem : IModelNode
    {
        string Id { get; set; }
    }
    public interface IModelMemberViewItem : IModelViewItem
    {
        string PropertyName { get; set; }
        string Caption { get; set; }
        bool ImmediatePostData { get; set; }
        IModelMember ModelMember { get; set; }
        bool AllowEdit { get; set; }
    }
    public interface IModelPropertyEditor : IModelMemberViewItem { }
    public interface IModelClass : IModelNode
    {
        string Name { get; }
        string Caption { get; set; }
        DC.ITypeInfo TypeInfo { get; }
        string KeyProperty { get; set; }
        string DefaultProperty { get; set; }
        string ImageName { get; set; }
        IModelClass BaseClass { get; }
        IModelList<IModelMember> AllMembers { get; }
        IModelBOModelClassMembers OwnMembers { get; }
    }
    public interface IModelMember : IModelNode
    {
        string Name { get; set; }
        string Caption { get; set; }
        Type Type { get; set; }
        IModelClass ModelClass { get; }
        DC.IMemberInfo MemberInfo { get; }
    }

    public enum NewItemRowPosition { None, Top, Bottom }

    /// <summary>The model extensions that modules declare (interfaces added to model nodes).</summary>
    public class ModelInterfaceExtenders
    {
        readonly List<KeyValuePair<Type, Type>> list = new List<KeyValuePair<Type, Type>>();
        public void Add<TNode, TExtension>() => Add(typeof(TNode), typeof(TExtension));
        public void Add(Type node, Type extension) => list.Add(new KeyValuePair<Type, Type>(node, extension));
        public IEnumerable<Type> GetExtensions(Type node) => list.Where(p => p.Key == node).Select(p => p.Value);
    }
}
